/*
 * Acts as a one-time shoe pickup: Start hides it if GameControl already records the shoes, and
 * Player entry grants the run item, sets the inventory icon, plays a sound and shows a message.
 */
using UnityEngine;

public class ShoesCollect : MonoBehaviour
{

    public AudioClip collectSound;
    public GameObject player;
    private SpeedUpOnKeyPressed speedUp;
    public GameObject itemGot;
    private ItemMessage itemMessage;
    public GameObject ItemsInv;
	private ItemIcons itemIcons;

    void Start()
    {
		itemMessage = itemGot.gameObject.GetComponent <ItemMessage> ();
		itemIcons = ItemsInv.GetComponent<ItemIcons> ();
        speedUp = player.GetComponent <SpeedUpOnKeyPressed> ();
		if (GameControl.control.shoesHave) 
		{
			gameObject.SetActive (false);
		}
		
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player") 
        {
            speedUp.runItem = true;
            GameControl.control.shoesHave = true;
            gameObject.SetActive(false);
			itemIcons.shoesHave = true;
            // PlayClipAtPoint plays from its own temporary source, so the sound still plays
            // although this object was deactivated above.
            AudioSource.PlayClipAtPoint(collectSound, transform.position);

            itemMessage.shoesTime = 350;

        }

    }

}
