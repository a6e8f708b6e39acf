/*
 * Fires a lavaBall every 36 frames with random sideways and vertical force and a fixed forward
 * force, playing ThrowSound each time.
 */
using UnityEngine;

public class CreateLava : MonoBehaviour {

	public Rigidbody lavaBall; 
	public int height = 15;
	private int xDir;
	private int yDir;
	private int countDown;
	public AudioClip ThrowSound;

	// Use this for initialization
	void Start () {

	}

	void Update(){

		countDown++;

		if(countDown > 35){

			// Integer Random.Range excludes 10, giving -100 to 90; xDir feeds transform.up and
			// yDir feeds transform.right.
			xDir = Random.Range(-10,10) * 10;
			yDir = Random.Range(-10,10) * 10;

			Rigidbody bullet =  Instantiate(lavaBall, transform.position, transform.rotation);
			bullet.AddForce(transform.right * yDir + transform.up  * xDir + transform.forward * height);

			countDown = 0;
			GetComponent<AudioSource>().volume = 1;
			GetComponent<AudioSource>().clip = ThrowSound;
			GetComponent<AudioSource>().Play();

		}

	}

}
