/*
 * When a Player-tagged collider enters, sets the targetOffset of the camera's CameraFollow to a
 * fixed value and hides the three text objects.
 */
using UnityEngine;

public class NoTalkCube : MonoBehaviour {


	public GameObject textBox;	
	public GameObject textText;	
	public GameObject extraText;	

	public GameObject camara;
	CameraFollow cameraFollow;

	void Awake () {
		cameraFollow = camara.GetComponent <CameraFollow> ();
	}

	void OnTriggerEnter(Collider other){
		if(other.transform.tag == "Player"){

			cameraFollow.targetOffset = new Vector3(0, 0.45f, -1.65f);
			textBox.SetActive (false);
			textText.SetActive (false);
			extraText.SetActive (false);
		}
	}
}
