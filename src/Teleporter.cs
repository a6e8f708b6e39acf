/*
 * Moves the player to the destination once they have stood in this trigger for more than loadDelay
 * seconds, but only when the saved chipHave is exactly 2; the light is removed when it is 1 or
 * less. The teleport plays a sound and spawns particles at the destination.
 */
using UnityEngine;
using UnityEngine.UI;

public class Teleporter : MonoBehaviour {
	
	public GameObject destination;

	public GameObject player;
	
	public float loadDelay;
	
	private float counter;
	
	public AudioClip zoom;

	public GameObject light;

	private Vector3 desvector;

	public int chipHave;

	public GameObject zapParticles;
	
	void Start ()
	{
		// Read once here, so moving destination later changes where particles appear but not where
		// the player lands.
		desvector = new Vector3(destination.transform.position.x, destination.transform.position.y,
		                destination.transform.position.z);
		
		chipHave = GameControl.control.chipHave;
		if (chipHave <= 1)
			Destroy(light);
	}
	

	void OnTriggerStay (Collider other)
	{
		if (other.tag == "Player" && chipHave == 2)
		{
			counter += Time.deltaTime;	
			if (counter > loadDelay)
			{
				AudioSource.PlayClipAtPoint(zoom, transform.position);
				player.transform.position = desvector;
				Instantiate(zapParticles, destination.transform.position, destination.transform.rotation);
			}
			
		}
	}
	
	
	void OnTriggerExit(Collider other) {
		if (other.tag == "Player")
		{
			counter = 0;
		}
	}
}
