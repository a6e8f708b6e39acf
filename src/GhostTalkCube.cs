/*
 * Runs a ghost conversation whose stage is the shared bell count in GameControl.control.bellHave,
 * read once in Start. When the Player enters the trigger, it opens the text box and pulls the
 * camera in. When the Player leaves, it restores the wider camera offset. Leaving at stage 2 moves
 * the stage to 3, plays a sound, shows the pearl and hides the ghost. Start applies that same
 * pearl and ghost state when a later load finds stage 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class GhostTalkCube : MonoBehaviour {

	public GameObject textBox;
	public GameObject textText;
	public GameObject textNext;
	public GameObject camara;
	public GameObject pearl;
	public GameObject ghost;
	public AudioClip gone;

	public GameObject timeCount;

	private TimeCounter timeCounter;

	private int dayCount;
	private float hourCount;
	private int bell;

	CameraFollow cameraFollow;

	// Use this for initialization
	void Start () {

		timeCounter = timeCount.GetComponent<TimeCounter>();

		bell = GameControl.control.bellHave;

		textText.SetActive (false);

		cameraFollow = camara.GetComponent<CameraFollow>();

		if(bell < 3){
			pearl.gameObject.SetActive(false);
		}
		if(bell == 3){
			pearl.gameObject.SetActive(true);
			ghost.gameObject.SetActive(false);
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if(other.transform.tag == "Player"){
			// Stage 0 or 1 shows the text, and stage 2 shows only the next prompt. At stage 3 or
			// more nothing opens, but exit still resets the camera.
			if(bell <= 1){
				textBox.SetActive (true);
				textText.SetActive (true);
				textNext.SetActive (false);
				cameraFollow.targetOffset = new Vector3 (0f, 0.28f, -0.9f);
			}
			if(bell == 2 ){
				
				textBox.SetActive (true);
				textNext.SetActive (true);
				textText.SetActive (false);
				cameraFollow.targetOffset = new Vector3 (0f, 0.28f, -0.9f);
				

			}



		}


	}

	void OnTriggerExit (Collider other)
	{
		if(other.transform.tag == "Player"){
			if(bell == 2){

				textBox.SetActive (false);
				textText.SetActive (false);
				textNext.SetActive (false);
				cameraFollow.targetOffset = new Vector3 (0f, 0.45f, -1.65f);
				// The shared count and the local copy are both set, so a second exit falls into
				// the else branch and cannot repeat the change.
				GameControl.control.bellHave = 3;
				bell = 3;
				AudioSource.PlayClipAtPoint (gone, transform.position);
				pearl.gameObject.SetActive(true);
				ghost.gameObject.SetActive(false);

				}else{

				textBox.SetActive (false);
				textText.SetActive (false);
				textNext.SetActive (false);
				cameraFollow.targetOffset = new Vector3 (0f, 0.45f, -1.65f);
			}

		}

	}

}
