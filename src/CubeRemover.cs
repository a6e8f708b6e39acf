/*
 * Hides cube while the Player is inside this trigger and shows it again when the Player leaves.
 */
using UnityEngine;

public class CubeRemover : MonoBehaviour {

	public GameObject cube;

	void OnTriggerEnter(Collider other){
		if(other.transform.tag == "Player"){
			cube.gameObject.SetActive(false);
		}
	}
	
	void OnTriggerExit(Collider other){
		if(other.transform.tag == "Player"){
			cube.gameObject.SetActive(true);
		}
	}

}
