/*
 * Teleports the player to the destination object's position. With pressButton off this happens on
 * entering the trigger, optionally with a sound. With it on, it happens while the player stays
 * inside holding the "tomato" button.
 */
using UnityEngine;

public class WarpCube : MonoBehaviour {



public GameObject destination;
public GameObject player;
public bool pressButton;
public bool makeSound;
public AudioClip soundMake;
Vector3 desvector;
public GameObject camara;
public int camaraPlace;

	// Use this for initialization
	void Start () {
		// The destination is read only once, here, so moving the destination object later does not
		// change where the player lands.
		desvector = new Vector3(destination.transform.position.x, destination.transform.position.y, destination.transform.position.z);
	}
	
	void OnTriggerEnter(Collider other){
		if (other.tag == "Player" && !pressButton)
		{
		if (makeSound)
		{
	AudioSource.PlayClipAtPoint(soundMake, transform.position);
		}
		player.transform.position = desvector;
		}
	}

	void OnTriggerStay (Collider other){
	if (other.transform.tag == "Player" && pressButton && Input.GetButton("tomato"))
		{
		player.transform.position = desvector;
		// The camera goes to the destination scaled by 1.2 about the world origin, not offset from
		// it. For example, (10, 5, 0) becomes (12, 6, 0).
		camara.transform.position = desvector * 1.2f;
		
		}
	}

}
