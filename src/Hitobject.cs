using UnityEngine;

public class Hitobject : MonoBehaviour {


public Transform[] objPos;

		int randomIndex;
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
	// The integer Range excludes its upper bound, so randomIndex is 0, 1 or 2. objPos must
	// hold at least three entries.
	randomIndex= Random.Range(0,3);
		
	if(randomIndex== 2)
		{
			objPos[randomIndex].gameObject.SetActive(true);
			objPos[randomIndex-2 ].gameObject.SetActive(false);
			
			
			
			
		}
		else
			{
			 objPos[randomIndex].gameObject.SetActive(true);
			objPos[randomIndex +1 ].gameObject.SetActive(false);
			}
	
		// Rescheduling itself repeats the swap every 0.9 seconds.
		Invoke("ChangePos",0.9f );
	}
}
