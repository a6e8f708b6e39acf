/*
 * Plays this object's AudioSource while the player is inside its trigger, but only if the detector
 * is owned.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DetectorBeep : MonoBehaviour 
{
	bool detectorHave;
	
	void Awake ()
	{
		detectorHave = GameControl.control.detectorHave;
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.transform.tag == "Player")
		{
			
			// Read again here because the flag can become true after Awake.
			detectorHave = GameControl.control.detectorHave;
			
			if (detectorHave == true) 
			{
				GetComponent<AudioSource>().Play();
			}
		}
	}
	
	void OnTriggerExit (Collider other)
	{
		if (other.transform.tag == "Player")
		{

			GetComponent<AudioSource>().Stop();

		}
	}
}
