/*
 * Runs the flower maze together with FlowerMazePath. Entering this trigger sets progress to 1, and
 * each correct path tile moves it on. Once a tile sets it to 42, Update shows the pearl and the
 * closing dialogue and removes the game. Leaving this trigger after progress has passed 1 resets
 * it with the wrong sound. If pearl 4 is already owned, Start shows the finished dialogue and
 * removes the game.
 */
using UnityEngine;

public class FlowerMazeGame : MonoBehaviour
{

	public int progress;

	public AudioClip wrong;

	//holds the pearl to add at the end of the game
	public GameObject pearl;

	public GameObject guyText1;
	public GameObject guyText2;
	public GameObject guyText3;

	public GameObject girlText1;
	public GameObject girlText2;
	
	private bool havePearl;

	void Start ()
	{
		havePearl = GameControl.control.pearls[4];
		
		if (havePearl)
		{
			Destroy(guyText1);
			Destroy(guyText2);
			Destroy(girlText1);

			guyText3.gameObject.SetActive(true);
			girlText2.gameObject.SetActive(true);

			
			Destroy(gameObject);
		}

	}

	void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == ("Player"))
		{
			progress = 1;
		}

	}
	
	void OnTriggerExit(Collider other)
	{
		if (other.transform.tag == ("Player") && progress > 1)
		{
			AudioSource.PlayClipAtPoint(wrong, transform.position);

			progress = 0;
		}
	}

	
	void Update ()
	{
		if (progress >= 1 && progress <= 10)
		{
			guyText1.gameObject.SetActive(true);
			guyText2.gameObject.SetActive(false);
			guyText3.gameObject.SetActive(false);
			
			girlText1.gameObject.SetActive(true);
			girlText2.gameObject.SetActive(false);
		}

		if (progress == 42)
		{
		
			pearl.gameObject.SetActive(true);
			guyText1.gameObject.SetActive(false);
			guyText2.gameObject.SetActive(true);
			guyText3.gameObject.SetActive(false);
			
			girlText1.gameObject.SetActive(false);
			girlText2.gameObject.SetActive(true);

			
			Destroy(gameObject);

		}
	}

}
