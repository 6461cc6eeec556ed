/*
 * Menu input: Escape asks for an interstitial, and clicks on colliders tagged play, exit or more
 * load scene 1, quit or open a store page.
 */
using UnityEngine;

public class play : MonoBehaviour {

public GameObject player;
RaycastHit hit;
public GameObject exit;
public GameObject more;
public AudioClip click;

	void Start () 
	{
		// Start runs before the first Update, so this call precedes any interstitial request
		// below.
		AdNetworkID_Android.LoadAdNetworks ();
	}
	
	
	void Update () 
	{
		
		if(Input.GetKeyDown(KeyCode.Escape))
			{
				AdMob.showInterstitial();
			}
		
		if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit) && Input.GetMouseButtonDown(0))
		{
			if(hit.collider.tag == "play")
			{
				AdMob.showInterstitial();
				audio.PlayOneShot(click);
				Application.LoadLevel(1);
			}
			
			if( hit.collider.tag == "exit")
			{
				audio.PlayOneShot(click);
				Application.Quit();
			}
			if(hit.collider.tag == "more")
			{
				audio.PlayOneShot(click);
				Application.OpenURL( "https://play.google.com/store/apps/developer?id=Miravia");
			}
		}
	}
}
