/*
 * When a Tomato hits this gift box, it records box giftName as opened in
 * GameControl.control.giftboxes and plays its effects. Start removes a box that is already
 * recorded.
 */
using UnityEngine;

public class GiftBox : MonoBehaviour {

	public GameObject explode;
	public GameObject confetti;
	public AudioClip yay;

	public int giftName;
	// Use this for initialization
	void Start () {

		// Only indices 0 to 21 are checked. A giftName outside that range is never removed here,
		// and is never recorded when hit.
		for(int i = 0; i < 22; i++){
			if(giftName == i && GameControl.control.giftboxes[i]){
				Destroy (gameObject);
			}
			
		}


	}
	
	void OnCollisionEnter (Collision other) {

		if(other.transform.tag == "Tomato"){
			
			for(int i = 0; i < 22; i++){
			if(giftName == i){
				GameControl.control.giftboxes[i] = true;
				}
			
			}

			Instantiate(explode, transform.position, Quaternion.identity);
			Instantiate(confetti, transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint( yay, transform.position);
			gameObject.SetActive(false);
		}
	}
}
