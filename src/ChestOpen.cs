/*
 * Opens a chest when a Player-tagged collider enters while GameControl.control.keyHave is true: it
 * plays a sound, swaps the closed model for the open one and disables this trigger.
 */
using UnityEngine;

public class ChestOpen : MonoBehaviour {

	public GameObject chestOpen;
	public GameObject chestClosed;
	public AudioClip openSound;
    private bool key;

    void OnTriggerEnter(Collider other) 
	{
		if (other.transform.tag == "Player") 
		{
            // The key flag is read again on each entry, so a key gained after load still counts.
            key = GameControl.control.keyHave;
            if (key)
            {
                AudioSource.PlayClipAtPoint(openSound, transform.position);
                chestOpen.gameObject.SetActive(true);
                chestClosed.gameObject.SetActive(false);
                gameObject.SetActive(false);
            }
		}
	}
}
