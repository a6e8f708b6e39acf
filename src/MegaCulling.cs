/*
 * Hides six assigned objects while an object tagged Player is inside this trigger and shows them
 * again when it leaves.
 */
using UnityEngine;

public class MegaCulling : MonoBehaviour {

	public GameObject cull01;
	public GameObject cull02;
	public GameObject cull03;
	public GameObject cull04;
	public GameObject cull05;
	public GameObject cull06;

	void OnTriggerEnter(Collider other) {
		if (other.transform.tag == "Player") {
			// Calling gameObject on a GameObject returns the object itself, so this deactivates
			// the assigned object and its children.
			cull01.gameObject.SetActive(false);
			cull02.gameObject.SetActive(false);
			cull03.gameObject.SetActive(false);
			cull04.gameObject.SetActive(false);
			cull05.gameObject.SetActive(false);
			cull06.gameObject.SetActive(false);
		}
	}
	void OnTriggerExit(Collider other){
		if (other.transform.tag == "Player") {
			cull01.gameObject.SetActive(true);
			cull02.gameObject.SetActive(true);
			cull03.gameObject.SetActive(true);
			cull04.gameObject.SetActive(true);
			cull05.gameObject.SetActive(true);
			cull06.gameObject.SetActive(true);
		}
	}
}
