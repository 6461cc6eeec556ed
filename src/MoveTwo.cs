/*
 * Tapping an Ant or Ant1 collider plays a slap, shows the s or s2 sprite and adds a point; each
 * mouse release starts Delay, which shows s3 half a second later.
 */
using UnityEngine;
using System.Collections;

public class MoveTwo : MonoBehaviour {


private RaycastHit hit;
private Sprite s;
private Sprite s2;
private Sprite s3;
int score = 0;
public AudioClip slap;
		
void Start () {
	
	
		// The charcters/444 set is loaded whatever scene is active.
		s = Resources.Load<Sprite>("charcters/444");
		s2 = Resources.Load<Sprite>("charcters/4444");
		s3 = Resources.Load<Sprite>("charcters/44");
	
}

void Update () {		
	
	
	if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit )&& Input.GetMouseButtonDown(0))
	{
		if(hit.collider.tag == "Ant")
		{
		audio.PlayOneShot(slap);
		gameObject.GetComponent<SpriteRenderer>().sprite  = s;
		score += 1;
		}
		
		if(hit.collider.tag == "Ant1")
		{
		audio.PlayOneShot(slap);
		gameObject.GetComponent<SpriteRenderer>().sprite = s2;
		score += 1;

		}
		
	}
	
	if(Input.GetMouseButtonUp(0))
	{
	
	StartCoroutine(Delay(0.5f));
	}
}

void OnGUI()
{	
	// The label sits 80 pixels in from the right edge; score belongs to this instance and starts
	// again at 0 when the scene loads.
	GUI.Label(new Rect(Screen.width - 80,10  ,150,100 ),"Score = " + score );
}

IEnumerator Delay(float f)
{
yield return new WaitForSeconds(f);	
gameObject.GetComponent<SpriteRenderer>().sprite = s3;
}

}
