/*
 * Acts as a one-time pickup: if the save already records the tomato, it hides itself at start.
 * Otherwise a "Player" touching it enables the tomato on PlayerRanged, records it in GameControl
 * and ItemIcons, plays a sound and sets ItemMessage.tomatoTime to 350.
 */
using UnityEngine;

public class TomatoCollect : MonoBehaviour {
	
	
	public AudioClip collectSound;
	
	public GameObject player;
	private PlayerRanged playerRanged;
	
	public GameObject itemGot;
	private ItemMessage itemMessage;

	public GameObject ItemsInv;
	private ItemIcons itemIcons;

	// Use this for initialization
	void Start () {
		itemMessage = itemGot.gameObject.GetComponent<ItemMessage>();
		itemIcons = ItemsInv.GetComponent<ItemIcons>();
		playerRanged = player.GetComponent<PlayerRanged>();

		if (GameControl.control.tomatoHave){
			gameObject.SetActive(false);
		}
	}
	
	
	void OnTriggerEnter (Collider other){
		if (other.transform.tag == "Player"){
			playerRanged.tomatoItem = true;
			GameControl.control.tomatoHave = true;
			gameObject.SetActive(false);
			itemIcons.tomatoHave = true;
			AudioSource.PlayClipAtPoint(collectSound, transform.position);
			itemMessage.tomatoTime = 350;
		}
	}
}
