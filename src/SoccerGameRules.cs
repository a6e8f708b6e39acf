/*
 * Runs a soccer minigame from a trigger zone. A "Player" entering spawns a ball and an opponent at
 * fixed positions. While the player stays and fewer than five goals are scored, the ball is
 * respawned whenever ballexist is false. Leaving clears both objects and resets the score, and at
 * five goals the opponent is replaced by the defeated prefab.
 */
using UnityEngine;

public class SoccerGameRules : MonoBehaviour {

	public GameObject ball;
	public GameObject oponent;
	public GameObject defeated;
	public GameObject goal;
	
	/// <summary>
	/// Set false by SoccerGoal on a goal and by the ball leaving this zone; OnTriggerStay respawns
	/// the ball whenever it is false.
	/// </summary>
	public bool ballexist;
	private GameObject instantiatedObj0;
	private GameObject instantiatedObj1;
	private GameObject instantiatedObj2;
	private Vector3 footballer;
	/// <summary>
	/// Incremented by SoccerGoal; reset to zero only when the player leaves the zone.
	/// </summary>
	public int score;

	// Use this for initialization
	void Start () {
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.transform.tag == "Player" && !ballexist) {
			ballexist = true;
			instantiatedObj0 = Instantiate(ball, new Vector3(-95.4f, 1.6f, 16.38f), Quaternion.identity);
		}
		if (other.transform.tag == "Player") {
			instantiatedObj1 = Instantiate(oponent, new Vector3(-96.21f, 0.88f, 13.47f), Quaternion.identity);
		}
	}
	
	void OnTriggerExit(Collider other) {
		if (other.transform.tag == "Player") {
			Destroy(instantiatedObj0);
			Destroy (instantiatedObj1);
			ballexist = false;
			score = 0;
		}
		if (other.transform.tag == "SoccerBall") {
			Destroy(instantiatedObj0);
			ballexist = false;
		}
	}
	
	void OnTriggerStay(Collider other) {
		if (other.transform.tag == "Player" && !ballexist && score < 5) {
			Destroy(instantiatedObj0);
			instantiatedObj0 = Instantiate(ball, new Vector3(-95.4f, 1.6f, 16.38f), Quaternion.identity);
			ballexist = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (score >= 5) {
		footballer = instantiatedObj1.transform.position;
		Destroy (instantiatedObj1);
		instantiatedObj1 = Instantiate(defeated, footballer, Quaternion.identity);
		}
	}
}
