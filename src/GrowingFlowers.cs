/*
 * Dialogue for a flower task. Its progress is bloomed, which GrowingFlowersPot raises by one each
 * time a pot grows. Entering shows the before, during or after text for that count and pulls the
 * camera in. Exiting hides all three texts and restores the camera. Once pearls[19] is set, Start
 * jumps straight to the finished state.
 */
using UnityEngine;

public class GrowingFlowers : MonoBehaviour {

	public int bloomed;

	public GameObject talkBefore;
	public GameObject talkWhile;
	public GameObject talkAfter;
	public GameObject textBox;
	public GameObject camara;

	public GameObject box;

	CameraFollow cameraFollow;

	// Use this for initialization
	void Start () {
		

		cameraFollow = camara.GetComponent<CameraFollow>();

		if(GameControl.control.pearls[19]){
			box.gameObject.SetActive(false);
			bloomed = 7;
		}

	}

	void OnTriggerEnter (Collider other)
	{
		if(other.transform.tag == "Player"){

			textBox.SetActive (true);

			// A count of 0 shows the opening line, and 1 to 6 the progress line. A count of 7 or
			// more, or a negative one, shows the closing line and hides box.
			if(bloomed == 0) {
				talkBefore.gameObject.SetActive (true);
			
			}else if(bloomed > 0 && bloomed < 7){
				talkBefore.gameObject.SetActive (false);
				talkWhile.gameObject.SetActive (true);
			
			}else{
				talkWhile.gameObject.SetActive (false);
				talkAfter.gameObject.SetActive (true);
				box.gameObject.SetActive (false);
			}

			cameraFollow.targetOffset = new Vector3 (0f, 0.28f, -0.9f);
		}


	}

	void OnTriggerExit (Collider other)
	{
		if(other.transform.tag == "Player"){

			textBox.SetActive (false);
			talkBefore.gameObject.SetActive (false);
			talkWhile.gameObject.SetActive (false);
			talkAfter.gameObject.SetActive (false);

			cameraFollow.targetOffset = new Vector3 (0f, 0.45f, -1.65f);

		}

	}
}
