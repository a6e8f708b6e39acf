/*
 * When fallGuy enters this trigger it is destroyed with a scream and the fallGuy flag is set, so
 * Start removes both on later loads.
 */
using UnityEngine;

public class FallingGuy : MonoBehaviour
{
	
	public GameObject fallGuy;
	public AudioClip scream;


	void Start ()
	{
		if (GameControl.control.fallGuy)
		{
			Destroy(fallGuy);
			gameObject.SetActive(false);
		}
		

	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject == fallGuy)
		{
			Destroy(fallGuy);
			AudioSource.PlayClipAtPoint(scream, transform.position);

			GameControl.control.fallGuy = true;
			

		}
		
	}
	
}
