/*
 * A fisherman's dialogue that shows one of ten texts, chosen by the shared goldfish count, when
 * the Player enters, and pulls the camera in. On exit it hides every text and restores the camera.
 * It also shows the pearl if pearls[24] is still false and more than five fish were counted.
 * fishNumber is set only on entry, so the exit check uses the count from that moment.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoldfishFisherman : MonoBehaviour {

	public GameObject textBox;
	public GameObject text0;
	public GameObject text1;
	public GameObject text2;
	public GameObject text3;
	public GameObject text4;
	public GameObject text5;
	public GameObject text6;
	public GameObject text7;
	public GameObject text8;
	public GameObject text9;

	public GameObject camara;
	public GameObject pearl;

	private int fishNumber;

	CameraFollow cameraFollow;

	// Use this for initialization
	void Awake () {

		cameraFollow = camara.GetComponent<CameraFollow>();

	}
	void OnTriggerEnter (Collider other)
	{
		if(other.transform.tag == "Player"){
			fishNumber = GameControl.control.goldfish;

			textBox.SetActive (true);

			if(fishNumber == 0){
				text0.SetActive (true);
			}

			if(fishNumber == 1){
				text1.SetActive (true);
			}

			if(fishNumber == 2){
				text2.SetActive (true);
			}

			if(fishNumber == 3){
				text3.SetActive (true);
			}

			if(fishNumber == 4){
				text4.SetActive (true);
			}

			if(fishNumber == 5){
				text5.SetActive (true);
			}

			if(fishNumber == 6){
				text6.SetActive (true);
			}

			if(fishNumber == 7){
				text7.SetActive (true);
			}

			if(fishNumber == 8){
				text8.SetActive (true);
			}

			// Counts of 9 or more share the last text. A negative count shows none of the texts,
			// only the empty box.
			if(fishNumber >= 9){
				text9.SetActive (true);
			}

			cameraFollow.targetOffset = new Vector3 (0f, 0.28f, -0.9f);


			
		}
	}

	void OnTriggerExit (Collider other)
	{
		if(other.transform.tag == "Player"){
			textBox.SetActive (false);
			text0.SetActive (false);
			text1.SetActive (false);
			text2.SetActive (false);
			text3.SetActive (false);
			text4.SetActive (false);
			text5.SetActive (false);
			text6.SetActive (false);
			text7.SetActive (false);
			text8.SetActive (false);
			text9.SetActive (false);

			cameraFollow.targetOffset = new Vector3 (0f, 0.45f, -1.65f);

			// For example, 6 fish at entry with pearls[24] false shows the pearl, while 5 keeps it
			// hidden.
			if(!GameControl.control.pearls[24] && fishNumber > 5){
				pearl.gameObject.SetActive(true);
			}

		}

	}
}
