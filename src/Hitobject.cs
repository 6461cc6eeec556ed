using UnityEngine;

public class Hitobject : MonoBehaviour {


public Transform[] objPos;

		int rr;
	void Start () 
	{
	
		Invoke("ChangePos",0.9f );
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
 void ChangePos()
	{
	// The integer Range excludes its upper bound, so rr is 0, 1 or 2. objPos must hold at least
	// three entries.
	rr= Random.Range(0,3);
		
	if(rr== 2)
		{
			objPos[rr].gameObject.SetActive(true);
			objPos[rr-2 ].gameObject.SetActive(false);
			
			
			
			
		}
		else
			{
			 objPos[rr].gameObject.SetActive(true);
			objPos[rr +1 ].gameObject.SetActive(false);
			}
	
		// Rescheduling itself repeats the swap every 0.9 seconds.
		Invoke("ChangePos",0.9f );
	}
}
