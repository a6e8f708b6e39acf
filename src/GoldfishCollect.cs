/*
 * A goldfish pickup that survives only by chance, and adds one to GameControl.control.goldfish
 * when the Player touches it.
 */
using UnityEngine;

public class GoldfishCollect : MonoBehaviour {

	private int randomNumber;
	public AudioClip collectSound;

	public int fishNumber; 

	// Use this for initialization
	void Start () {
		
		// With ints the upper bound of Random.Range is excluded, so the result is 0 to 8. Only 0
		// keeps the fish, a 1 in 9 chance.
		randomNumber = Random.Range(0, 9);
		if(randomNumber >= 1){
			Destroy (gameObject);
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if(other.transform.tag == "Player"){
			fishNumber = GameControl.control.goldfish + 1;
			AudioSource.PlayClipAtPoint (collectSound, transform.position);
			Debug.Log ("You have collected " + fishNumber + " gold fish");

			GameControl.control.goldfish = fishNumber;

			Destroy (gameObject);

		}
	}
}
