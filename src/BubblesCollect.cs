/*
 * Gives the player the bubbles item once. Start caches the ItemMessage, ItemIcons and NoseWater
 * components and hides the pickup if GameControl already has it. A Player touch sets the
 * breathing, saved and icon flags, plays a sound and sets bubblesTime to 300.
 */
using UnityEngine;

public class BubblesCollect : MonoBehaviour {

	public AudioClip collectSound;
	public GameObject nose;
	public GameObject ItemsInv;
	public GameObject itemGot;
	
	private ItemMessage itemMessage;
	private ItemIcons itemIcons;
	private NoseWater noseWater;

    void Start()
    {
        itemMessage = itemGot.gameObject.GetComponent<ItemMessage>();
        itemIcons = ItemsInv.GetComponent<ItemIcons>();
        noseWater = nose.GetComponent<NoseWater>();

        if (GameControl.control.bubblesHave)
        {
            gameObject.SetActive(false);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            noseWater.breatheItem = true;
            GameControl.control.bubblesHave = true;
            gameObject.SetActive(false);
            itemIcons.bubblesHave = true;
            AudioSource.PlayClipAtPoint(collectSound, transform.position);
            itemMessage.bubblesTime = 300;
        }
	} 

}
