/*
 * Gives the player the flashlight. On contact with the Player it sets PlayerRanged's flag, the
 * saved flashlightHave flag and the inventory icon, hides the pickup, plays a sound and sets the
 * message's flashlightTime to 400.
 */
using UnityEngine;

public class FlashlightCollect : MonoBehaviour 
{
	public AudioClip collectSound;
	public GameObject player;

	private PlayerRanged playerRanged;

	public Light flashlightLight;

	public GameObject itemGot;

	private ItemMessage itemMessage;

	public GameObject ItemsInv;
	private ItemIcons itemIcons;

	void Start()
	{
		itemMessage = itemGot.gameObject.GetComponent<ItemMessage>();

		playerRanged = player.GetComponent<PlayerRanged>();

		itemIcons = ItemsInv.GetComponent<ItemIcons>();

		if (GameControl.control.flashlightHave)
		{
			
			gameObject.SetActive(false);
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == ("Player"))
		{
			playerRanged.flashlightItem = true;
			GameControl.control.flashlightHave = true;
			
			// PlayClipAtPoint plays from its own temporary object, so hiding the pickup first does
			// not cut the sound.
			gameObject.SetActive(false);
			
			itemIcons.flashlightHave = true;

			AudioSource.PlayClipAtPoint(collectSound, transform.position);
			
			itemMessage.flashlightTime = 400;
		}
		
	}
	
}
