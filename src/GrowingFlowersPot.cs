/*
 * A pot that grows its flowers the first time a Tomato enters it. It plays a sound and adds one to
 * bloomed on the GrowingFlowers found on talkBox.
 */
using UnityEngine;

public class GrowingFlowersPot : MonoBehaviour {

	public AudioClip growSound;
	public GameObject flowers;

	private bool grew;

	public GameObject talkBox;

	GrowingFlowers growingFlowers;

	// Use this for initialization
	void Start () {
		growingFlowers = talkBox.GetComponent<GrowingFlowers>();

		// When pearls[19] is set the flowers start grown, and grew blocks any further increment.
		if(GameControl.control.pearls[19]){
			flowers.gameObject.SetActive(true);
			grew = true;
		}
	}


	void OnTriggerEnter (Collider other)
	{
		if(other.transform.tag == "Tomato" && !grew){
			AudioSource.PlayClipAtPoint(growSound, transform.position);
			flowers.gameObject.SetActive(true);
			grew = true;
			growingFlowers.bloomed++;
		}
	}
}
