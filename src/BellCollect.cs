/*
 * Tracks a bell pickup through GameControl.control.bellHave: Start sets up the icon, posted marker
 * and pickup from the stored value, and a Player touch stores 1, plays a sound and shows the icon.
 */
using UnityEngine;

public class BellCollect : MonoBehaviour {

	public AudioClip collectSound;
	public GameObject bellIcon;
	public GameObject bellPosted;
    private int bell;

    void Start()
    {
        // With bellHave 0 the pickup stays and the posted bell is hidden; 1 shows the icon and
        // hides both; 2 or more keeps the posted bell and hides the pickup.
        bell = GameControl.control.bellHave;
        if (bell == 1)
        {
            bellIcon.SetActive(true);
        }
        if (bell < 2)
        {
            bellPosted.gameObject.SetActive(false);
        }
        if (bell > 0)
        {
            gameObject.SetActive(false);
        }
    }

    void OnTriggerEnter(Collider other)
    {
		if (other.transform.tag == "Player") 
		{
            GameControl.control.bellHave = 1;
            AudioSource.PlayClipAtPoint (collectSound, transform.position);
			bellIcon.SetActive(true);
            gameObject.SetActive(false);
            // Logs the value read in Start, not the 1 just stored.
            Debug.Log("bell collected " + bell);
        }
	} 
}
