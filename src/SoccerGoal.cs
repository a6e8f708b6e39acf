/*
 * Detects goals: an object tagged "SoccerBall" entering this trigger plays this object's
 * AudioSource, spawns particles at a fixed position, clears the rules' ballexist so
 * SoccerGameRules respawns a ball, and adds one to its score. Each frame Update shows the one
 * number object matching the score, or none at zero, and from five upward it also destroys the
 * barrier.
 */
using UnityEngine;

public class SoccerGoal : MonoBehaviour {

	public GameObject ball;
	public GameObject rules;
	private SoccerGameRules soccergamerules;
	public GameObject num1;
	public GameObject num2;
	public GameObject num3;
	public GameObject num4;
	public GameObject num5;
	public GameObject barrier;
	public GameObject particles;
	private GameObject instantiatedObj0;

	// Use this for initialization
	void Start () {
		// rules must carry a SoccerGameRules component, since every later score and ballexist
		// access goes through this reference.
		soccergamerules = rules.GetComponent<SoccerGameRules>();
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.transform.tag == "SoccerBall") {
			GetComponent<AudioSource>().Play();
			instantiatedObj0 = Instantiate(particles, new Vector3(-96.84f, 0.91f, 10.91f), Quaternion.identity);
			soccergamerules.ballexist = false;
			soccergamerules.score = soccergamerules.score + 1;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (soccergamerules.score == 0) {
			num1.SetActive(false);
			num2.SetActive(false);
			num3.SetActive(false);
			num4.SetActive(false);
			num5.SetActive(false);
		}
		if (soccergamerules.score == 1) {
			num1.SetActive(true);
			num2.SetActive(false);
			num3.SetActive(false);
			num4.SetActive(false);
			num5.SetActive(false);
		}
		if (soccergamerules.score == 2) {
			num1.SetActive(false);
			num2.SetActive(true);
			num3.SetActive(false);
			num4.SetActive(false);
			num5.SetActive(false);
		}
		if (soccergamerules.score == 3) {
			num1.SetActive(false);
			num2.SetActive(false);
			num3.SetActive(true);
			num4.SetActive(false);
			num5.SetActive(false);
		}
		if (soccergamerules.score == 4) {
			num1.SetActive(false);
			num2.SetActive(false);
			num3.SetActive(false);
			num4.SetActive(true);
			num5.SetActive(false);
		}
		// Uses >= because the score keeps counting past five, so every value of five or more shows
		// num5.
		if (soccergamerules.score >= 5) {
			num1.SetActive(false);
			num2.SetActive(false);
			num3.SetActive(false);
			num4.SetActive(false);
			num5.SetActive(true);
			Destroy(barrier);
		}
	}
}
