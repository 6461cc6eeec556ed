/*
 * Plays a click sound and prints a message when a raycast click hits a collider tagged restart,
 * resume or exiit; only restart also loads a scene.
 */
using UnityEngine;

public class Gameover : MonoBehaviour 
{
	public GameObject resume;
	public GameObject restart;
	public GameObject exit;
	
	RaycastHit hit;
	
	public AudioClip click;
	
	void Start () 
	{
	
	}
	
	
	void Update () 
	{
	
		if( Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit) && Input.GetMouseButtonDown(0))
		{
			if( hit.collider.tag == "restart")
			{	
				audio.PlayOneShot(click);
				
				print("resstart");
				// GetInt returns 0 when CurrentLevel was never saved, so in that case this loads
				// scene 0.
				Application.LoadLevel(PlayerPrefs.GetInt("CurrentLevel"));
			}
			
			if(hit.collider.tag == "resume")
			{
				audio.PlayOneShot(click);
				print("resume it");
			
			}
			
			if(hit.collider.tag == "exiit")
			{
				audio.PlayOneShot(click);
				print("exit it ");
			}
		
		}
	}
}
