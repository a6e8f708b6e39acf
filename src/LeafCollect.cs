/*
 * Handles the leaf pickup: Start caches an ItemMessage, an ItemIcons and five WindTrees components
 * and hides this object if GameControl already records the leaf. On Player contact it sets the
 * leaf flag on all of those and on the global GameControl state.
 */
using UnityEngine;

public class LeafCollect : MonoBehaviour {

	public AudioClip collectSound;
	public GameObject deadTree;
	public GameObject expiredTree;
	public GameObject fellTree;
	public GameObject otherTree;
	public GameObject penTree;
	private WindTrees windTrees;
	private WindTrees blowTrees;
	private WindTrees flyTrees;
	private WindTrees moreTrees;
	private WindTrees hollowTrees;
	public GameObject itemGot;
	private ItemMessage itemMessage;
	public GameObject ItemsInv;
	private ItemIcons itemIcons;

	void Start(){
		// Each GetComponent still runs after the pickup deactivates itself, because
		// SetActive(false) does not stop the rest of Start.
		itemMessage = itemGot.gameObject.GetComponent<ItemMessage> ();
		itemIcons = ItemsInv.GetComponent<ItemIcons> ();
		windTrees = deadTree.GetComponent<WindTrees> ();
		if (GameControl.control.leafHave == true) {
			gameObject.SetActive (false);
		}
		blowTrees = expiredTree.GetComponent<WindTrees> ();
		if (GameControl.control.leafHave == true) {
			gameObject.SetActive (false);
		}
		flyTrees = fellTree.GetComponent<WindTrees> ();
		if (GameControl.control.leafHave == true) {
			gameObject.SetActive (false);
		}
		moreTrees = otherTree.GetComponent<WindTrees> ();
		if (GameControl.control.leafHave == true) {
			gameObject.SetActive (false);
		}
		hollowTrees = penTree.GetComponent<WindTrees> ();
		if (GameControl.control.leafHave == true) {
			gameObject.SetActive (false);
		}
	}
	void OnTriggerEnter(Collider other){
		if (other.transform.tag == "Player") {
			// PlayClipAtPoint plays on its own temporary source at this position, so the sound is
			// not cut off by deactivating this object a few lines later.
			AudioSource.PlayClipAtPoint(collectSound, this.transform.position);
			windTrees.leafItem = true;
			blowTrees.leafItem = true;
			flyTrees.leafItem = true;
			moreTrees.leafItem = true;
			hollowTrees.leafItem = true;
			GameControl.control.leafHave = true;
			gameObject.SetActive(false);
			itemIcons.leafHave = true;
			// ItemMessage shows the leaf message for 350 frames.
			itemMessage.leafTime = 350;
		}
	}
}
