/*
 * Gives the player the double jump. On contact with the Player it sets the DoubleJump flag, the
 * saved featherHave flag and the inventory icon, hides the pickup, plays a sound and starts the
 * item message.
 */
using UnityEngine;

public class FeatherCollect : MonoBehaviour 
{
	public AudioClip collectSound;
	public GameObject player;

	private DoubleJump doubleJump;

	public GameObject itemGot;

	private ItemMessage itemMessage;

	public GameObject ItemsInv;
	private ItemIcons itemIcons;

	void Start()
	{
		itemMessage = itemGot.gameObject.GetComponent<ItemMessage>();

		itemIcons = ItemsInv.GetComponent<ItemIcons>();

		doubleJump = player.GetComponent<DoubleJump>();

		if (GameControl.control.featherHave)
		{
			// Already collected in this save, so the pickup never appears.
			gameObject.SetActive(false);
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == ("Player"))
		{
			doubleJump.doubleJumpItem = true;
			GameControl.control.featherHave = true;
			
			gameObject.SetActive(false);

			itemIcons.featherHave = true;
			
			AudioSource.PlayClipAtPoint(collectSound, transform.position);

			// Message display time in frames, counted down by ItemMessage.
			itemMessage.featherTime = 400;
		}
		
	}
	
}
