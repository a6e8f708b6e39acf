/*
 * Pickup trigger for the detector. On player contact it marks the detector owned in GameControl,
 * CoinsAndPearls and ItemIcons, plays the pickup sound, shows the item message and hides itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DetectorCollect : MonoBehaviour
{	
	public AudioClip collectSound;
	public GameObject pearlNum;
	CoinsAndPearls coinsAndPearls;
	public GameObject itemGot;
	ItemMessage itemMessage;
	public GameObject ItemsInv;
	ItemIcons itemIcons;

	void Start ()
	{
		itemMessage = itemGot.gameObject.GetComponent<ItemMessage> ();
		itemIcons = ItemsInv.GetComponent<ItemIcons>();
		coinsAndPearls = pearlNum.GetComponent<CoinsAndPearls>(); 

		// Already owned, so the pickup is hidden as soon as it loads.
		if (GameControl.control.detectorHave == true) 
		{
			gameObject.SetActive (false);
			}
		}

	void OnTriggerEnter (Collider other)
	{
		if (other.transform.tag == "Player")
		{
			coinsAndPearls.detectorItem=true;
			GameControl.control.detectorHave=true;
			gameObject.SetActive(false);
			itemIcons.detectorHave=true;
			AudioSource.PlayClipAtPoint(collectSound,transform.position);
			itemMessage.detectorTime=300;
		}
	}
}
