/*
 * Shows a talk box while a "Player" is in this trigger, with the normal text when the saved trial
 * value is at most whatTrial and the bonus text when it is higher. Entry moves the camera offset
 * closer, and exit hides all text and restores the offset.
 */
using UnityEngine;

public class TrialSoldierTalkCube : MonoBehaviour {

	public GameObject textBox;
	public GameObject textText;
	public GameObject bonusText;
	public GameObject camara;

	public int whatTrial;
	public GameObject block;
	
	private int trial;
	private CameraFollow cameraFollow;
	
	// Use this for initialization
	void Start () {
		textText.SetActive(false);
		bonusText.SetActive(false);
		cameraFollow = camara.GetComponent<CameraFollow>();
		trial = GameControl.control.trial;

		// block is destroyed at start once trial exceeds 1, whatever whatTrial is.
		if (trial > 1)
			Destroy(block);
	}
	
	void OnTriggerEnter (Collider other) {

		if (other.GetComponent<Collider>().transform.tag == "Player") {
			trial = 0;
			trial = GameControl.control.trial;
			if (trial <= whatTrial)
			{
				textBox.SetActive(true);
				textText.SetActive(true);
				cameraFollow.targetOffset = new Vector3 (0, .28f, -0.9f);
			}
			
			if (trial > whatTrial)
			{
				textBox.SetActive(true);
				bonusText.SetActive(true);
				cameraFollow.targetOffset = new Vector3 (0, .28f, -0.9f);				
			}
		}
		
	}
	
	void OnTriggerExit (Collider other) {
		if (other.GetComponent<Collider>().transform.tag == "Player") {
		textBox.SetActive(false);
		bonusText.SetActive(false);
		textText.SetActive(false);
		cameraFollow.targetOffset = new Vector3 (0, .45f, -1.65f);

		}
	}

}
