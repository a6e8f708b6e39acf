/*
 * Shows or hides the light bulb pickup and related scene objects from the saved
 * GameControl.control.lightBulb stage, and records stage 1 when the Player touches the pickup.
 */
using UnityEngine;

public class LightBulbCollect : MonoBehaviour {

	public AudioClip collectSound;
	public GameObject bulbIcon;
	public GameObject lightBeams;
	public GameObject boat;
	public GameObject pearl;
	public GameObject giftBox;
	public GameObject nerdTalk1;
	public GameObject nerdTalk2;
	private int lightbulb;

	void Start(){
		// Stage 0 keeps the pickup and hides the later objects. Stage 1 shows the icon, hides the
		// same objects and the pickup. Stage 2 or more hides only nerdTalk1 and the pickup.
		lightbulb = GameControl.control.lightBulb;
		if (lightbulb > 1) {
			nerdTalk1.gameObject.SetActive(false);
		}
		if (lightbulb == 1) {
			bulbIcon.SetActive( true );
		}
		if (lightbulb < 2) {
			nerdTalk2.gameObject.SetActive(false);
			lightBeams.gameObject.SetActive(false);
			boat.gameObject.SetActive(false);
			pearl.gameObject.SetActive(false);
			giftBox.gameObject.SetActive(false);
		}
		if (lightbulb > 0) {
			gameObject.SetActive(false);
		}
	}
	void OnTriggerEnter(Collider other){
		if (other.transform.tag == "Player") {
			GameControl.control.lightBulb = 1;
			AudioSource.PlayClipAtPoint(collectSound, this.transform.position);
			bulbIcon.SetActive( true );
			gameObject.SetActive(false);
		}
	}
}
