/*
 * Plays this object's AudioSource and drops a poop copy at its position after a random number of
 * frames.
 */
using UnityEngine;

public class BirdPoop : MonoBehaviour {

    public GameObject poop;
    public AudioClip poopSound;

    private int countDown;

    void Update ()
    {
        countDown++;
        // A new Random.Range(300, 400) is drawn every frame, so a match is a per-frame chance;
        // with no match by 451 the count falls back to 250.
        if (countDown == Random.Range(300, 400))
        {
            GetComponent<AudioSource>().Play();
            Instantiate(poop, transform.position, Quaternion.identity);
            countDown = 0;
        }
        if (countDown > 450)
        {
            countDown = 250;
        }
    }
	
}
