/*
 * Character picker: the right and left arrows step change through 0, 1 and 2 with wraparound and
 * show the matching sprite s0, s1 or s2, and the play button loads scene change + 2.
 */
using UnityEngine;

public class slection : MonoBehaviour {

RaycastHit hit;
public Sprite  s0;
public Sprite s1;
public Sprite s2;
public int change;

public  GameObject playButton;

void Start () {
	
	 s0 = Resources.Load<Sprite>("charcters/44");
     s1 = Resources.Load<Sprite>("charcters/1");
	 s2 = Resources.Load<Sprite>("charcters/22");
	
}

void Update () {
	

if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out  hit) && Input.GetMouseButtonDown(0))
	{
		if(hit.collider.tag == "rightarrow")
		{
			print("clicked");
			// Shows the sprite for the next index: with change at 0 this sets s1, and the step
			// below makes change 1.
			switch (change)
			{
				case 0:
				gameObject.GetComponent<SpriteRenderer>().sprite = s1;
				break;
				
				case 1:
				gameObject.GetComponent<SpriteRenderer>().sprite = s2;
				break;
				
				case 2:
				gameObject.GetComponent<SpriteRenderer>().sprite = s0;
				break;
				
			}
			if(change < 2)
				{
				change ++;
				}else 
				{
					change = 0;
				}
			
		}
		
		if(hit.collider.tag == "leftarrow")
		{
			// This arrow steps back: 0 shows s2, 1 shows s0, 2 shows s1, and change then goes down.
			switch (change)
			{
				case 0:
				gameObject.GetComponent<SpriteRenderer>().sprite = s2;
				break;
				
				case 1:
				gameObject.GetComponent<SpriteRenderer>().sprite = s0;
				break;
				
				case 2:
				gameObject.GetComponent<SpriteRenderer>().sprite = s1;
				break;
				
				default:
				break;
				}
			if(change > 0)
				{
				change --;
				}else 
				{
					change = 2;
				}
			
		}
		
		if(hit.collider.gameObject == playButton )
		{
		AdMob.showInterstitial();
		// change 0, 1 and 2 open scenes 2, 3 and 4, the scene indices for which Move loads its
		// sprite sets.
		Application.LoadLevel(change + 2);
		}
	}
	
}
}
