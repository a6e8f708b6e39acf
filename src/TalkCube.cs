/*
 * Shows a dialogue box and text while a "Player" is inside this trigger and moves the CameraFollow
 * offset closer; on exit it hides them and restores the wider offset.
 */
using UnityEngine;
using UnityEngine.UI;

public class TalkCube : MonoBehaviour {

	public GameObject textBox;
	public GameObject textText;
	public GameObject camara;

	private CameraFollow cameraFollow;
	
	// Use this for initialization
	void Awake () {
	// Only the text is hidden here; textBox keeps whatever state the scene gives it until the
	// first exit.
	textText.SetActive(false);
	cameraFollow = camara.GetComponent<CameraFollow>();
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.GetComponent<Collider>().transform.tag == "Player") {
			textBox.SetActive(true);
			textText.SetActive(true);
			cameraFollow.targetOffset = new Vector3 (0, .28f, -0.9f);
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.GetComponent<Collider>().transform.tag == "Player") {
			textBox.SetActive(false);
			textText.SetActive(false);
			cameraFollow.targetOffset = new Vector3 (0, .45f, -1.65f);
		}
	}

}
