/*
 * Tapping an Ant or Ant1 collider swaps this object's sprite, plays a slap and adds a point, and
 * half a second after the release a coroutine shows the rest sprite. Start picks the three sprites
 * by scene index, and the pause, resume and restart objects stop or restart game time.
 */
using UnityEngine;
using System.Collections;

public class Move : MonoBehaviour {

private RaycastHit hit;
private Sprite s;
private Sprite s2;
private Sprite s3;
int score = 0;
public AudioClip slap;
		
public GameObject  Pausebutton;
public GameObject Resume;
public GameObject Restart;
public GameObject PauseDailogue;

void Start () {
	
	// Only levels 2, 3 and 4 load sprites; in any other scene s, s2 and s3 stay null.
	if(Application.loadedLevel== 2)
		{
		s = Resources.Load<Sprite>("charcters/444");
		s2 = Resources.Load<Sprite>("charcters/4444");
		s3 = Resources.Load<Sprite>("charcters/44");
		}
		
		if(Application.loadedLevel== 3)
		{
		s = Resources.Load<Sprite>("2DWork/3");
		s2 = Resources.Load<Sprite>("2DWork/2");
		s3 = Resources.Load<Sprite>("2DWork/1");
		}
		
		if(Application.loadedLevel== 4)
		{
		s = Resources.Load<Sprite>("charcters/222");
		s2 = Resources.Load<Sprite>("charcters/2222");
		s3 = Resources.Load<Sprite>("charcters/22");
		}
	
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
		if(hit.collider.gameObject == Pausebutton)
		{
		ShowDailogue();
		}
		
		
		if(hit.collider.gameObject == Resume )
		{
		AdMob.showInterstitial();
		ResumeButton();
		}
		
		if( hit.collider.gameObject== Restart)
		{
		AdMob.showInterstitial();
		RestartButton();
		}
		
	}
	
	if(Input.GetMouseButtonUp(0))
	{
	
	// Each release starts its own coroutine, so quick taps queue several reverts to s3.
	StartCoroutine(Delay(0.5f));
	}
}

void OnGUI()
{	
	GUI.Label(new Rect(Screen.width - 80,10  ,150,100 ),"Score = " + score );
}

void ShowDailogue()
{
	PauseDailogue.SetActive(true);
	// WaitForSeconds runs on scaled time, so a pending revert from Delay waits until ResumeButton
	// sets the scale back to 1.
	Time.timeScale =0;
}

void ResumeButton()
{
	Time.timeScale =1;
	PauseDailogue.SetActive(false);
}

void RestartButton()
{
	// timeScale carries over into the reloaded scene, so it is reset first or the restarted level
	// would stay frozen.
	Time.timeScale =1;
	Application.LoadLevel(Application.loadedLevel);
}
IEnumerator Delay(float f)
{
yield return new WaitForSeconds(f);	
gameObject.GetComponent<SpriteRenderer>().sprite = s3;
}

}
