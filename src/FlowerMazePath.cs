/*
 * One tile of the flower maze. Stepping on it while progress equals shouldBe plays the right sound
 * and sets progress to turnTo. A wrong tile resets progress to 0, unless progress has reached 42.
 */
using UnityEngine;

public class FlowerMazePath : MonoBehaviour 
{

	public int shouldBe;

	public int turnTo;

	public GameObject mazeRules;

	private FlowerMazeGame flowerMazeGame;
	

	public AudioClip wrong;
	public AudioClip right;

	private int isNumber;

	private bool havePearl;


	void Start ()
	{
		flowerMazeGame = mazeRules.GetComponent<FlowerMazeGame>();
		
		havePearl = GameControl.control.pearls[4];

		if (havePearl)
		{
	
			Destroy(gameObject);
		}

	}

	void OnTriggerEnter(Collider other)
	{
		// At progress 0 the tiles do nothing until the start trigger is entered again.
		if (other.transform.tag == ("Player") && flowerMazeGame.progress > 0) 
			{
			isNumber = flowerMazeGame.progress;

				if (shouldBe == isNumber)
				{
					AudioSource.PlayClipAtPoint(right, transform.position);
				flowerMazeGame.progress = turnTo;
				} 
			else if (flowerMazeGame.progress < 42)
				{
					AudioSource.PlayClipAtPoint(wrong, transform.position);
					flowerMazeGame.progress = 0;
				}
			}
	}
}
