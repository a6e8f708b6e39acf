/*
 * Fish pickup for the coral maze: on Player contact it adds fishNum to the maze's totalFish, plays
 * grabFish and hides itself.
 */
using UnityEngine;

public class CollectFish : MonoBehaviour {
	
	public AudioClip grabFish;
	public int fishNum;
	public GameObject maze;
	private CoralMaze coralMaze;

	// Use this for initialization
	void Start () {
		
		coralMaze = maze.GetComponent<CoralMaze>();

	}

	
	void OnTriggerEnter(Collider other){
		if(other.transform.tag == "Player"){
			coralMaze.totalFish = coralMaze.totalFish + fishNum;
			AudioSource.PlayClipAtPoint(grabFish, transform.position);
			gameObject.SetActive(false);
		}
	}
}
