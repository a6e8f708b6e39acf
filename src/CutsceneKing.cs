/*
 * Plays the king's walk-in, click-through dialogue and walk-out, choosing one of three dialogues
 * from the trial value copied out of GameControl in Start. FixedUpdate moves the girl, picks the
 * first line on arrival and switches phases 0, 1, 42 and 43. Update counts frames since the last
 * change and, once at least 5 have passed, advances a line on a Jump or tomato press. After the
 * walk-out the screen fades to black, and about 100 frames later the beach scene loads with a
 * spawn point stored on GameControl.
 */
using UnityEngine;

public class CutsceneKing : MonoBehaviour {

	public GameObject girl;
	public GameObject girlsmile;
	public GameObject king;
	public GameObject panel;
	public UnityEngine.UI.Text person;
	int count = 0;
	public UnityEngine.UI.Text saying;
	public UnityEngine.UI.Text saying2;
	public UnityEngine.UI.Text saying3;
	public UnityEngine.UI.Text saying4;
	public UnityEngine.UI.Text saying5;
	public UnityEngine.UI.Text saying6;
	public UnityEngine.UI.Text saying7;
	public UnityEngine.UI.Text saying8;
	public UnityEngine.UI.Text saying9;
	public UnityEngine.UI.Text saying10;
	public UnityEngine.UI.Text saying11;
	public UnityEngine.UI.Text saying12;
	public UnityEngine.UI.Text saying13;
	public UnityEngine.UI.Text saying14;
	public UnityEngine.UI.Text saying15;
	public UnityEngine.UI.Text saying16;
	public UnityEngine.UI.Text saying17;
	public UnityEngine.UI.Text saying18;
	public UnityEngine.UI.Text saying19;
	public UnityEngine.UI.Text saying20;
	public UnityEngine.UI.Image fader;
	public float faderAlpha;
	private float girlwalk = -200f;
	private float kingwalk;
	float girlheight;
	float kingheight;
	public Vector3 savePos;
	int order = 0;
	/// <summary>
	/// Read once in Start. The write of 2 during the trial 1 dialogue only affects the next time
	/// this cutscene starts.
	/// </summary>
	int trial;
	
	// Use this for initialization
	void Start () {
		trial = GameControl.control.trial;
		girlheight = girl.gameObject.transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		if (order > 40) {
			fader.color = new Color (0f, 0f, 0f, faderAlpha);
		}
		// Capped at 501 and reset at every advance, so each step waits at least 5 frames and one
		// press moves only one line.
		if (order >= 1 && count <= 500) {
			count ++;
		}

		if (trial == 0) {
			// Trial 0 is the longest path, saying through saying9, nine presses in all.
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					person.text = "King:";
					saying.gameObject.SetActive (false);
					saying2.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			// Steps that leave person.text alone keep the previous speaker, here the King for
			// saying3 and saying4.
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					saying2.gameObject.SetActive (false);
					saying3.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					saying3.gameObject.SetActive (false);
					saying4.gameObject.SetActive (true);
					order = 4;
					count = 0;
				}
			}
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					person.text = "Zissi:";
					saying4.gameObject.SetActive (false);
					saying5.gameObject.SetActive (true);
					order = 5;
					count = 0;
				}
			}
			if (order == 5 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					person.text = "King:";
					saying5.gameObject.SetActive (false);
					saying6.gameObject.SetActive (true);
					order = 6;
					count = 0;
				}
			}
			if (order == 6 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					saying6.gameObject.SetActive (false);
					saying7.gameObject.SetActive (true);
					order = 7;
					count = 0;
				}
			}
			if (order == 7 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					saying7.gameObject.SetActive (false);
					saying8.gameObject.SetActive (true);
					order = 8;
					count = 0;
				}
			}
			if (order == 8 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					person.text = "Zissi:";
					saying8.gameObject.SetActive (false);
					saying9.gameObject.SetActive (true);
					order = 9;
					count = 0;
				}
			}
			if (order == 9 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					person.text = "";
					saying9.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}
		
		// Trial 1 starts on saying10 with Zissi speaking, as set up by FixedUpdate.
		if (trial == 1) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					person.text = "King:";
					saying10.gameObject.SetActive (false);
					saying11.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					person.text = "Zissi:";
					saying11.gameObject.SetActive (false);
					saying12.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					person.text = "King:";
					saying12.gameObject.SetActive (false);
					saying13.gameObject.SetActive (true);
					order = 4;
					count = 0;
				}
			}
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {  
					saying13.gameObject.SetActive (false);
					saying14.gameObject.SetActive (true);
					order = 5;
					count = 0;
				}
			}
			if (order == 5 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					saying14.gameObject.SetActive (false);
					saying15.gameObject.SetActive (true);
					// Marks the trial as advanced on GameControl partway through the dialogue. The
					// remaining steps still run, because the local trial stays 1.
					GameControl.control.trial = 2;
					order = 6;
					count = 0;
				}
			}
			if (order == 6 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					person.text = "Zissi:";
					saying15.gameObject.SetActive (false);
					saying16.gameObject.SetActive (true);
					order = 7;
					count = 0;
				}
			}
			if (order == 7 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					person.text = "";
					saying16.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}

		// Trial 2 is a two-press exchange: saying17, then saying18.
		if (trial == 2) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					person.text = "Zissi:";
					saying17.gameObject.SetActive (false);
					saying18.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					person.text = "";
					saying18.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}

	}
	
	
	void FixedUpdate () {
		// Walk-in: from -200 in steps of 20 the girl is placed up to x 240 over 23 fixed steps.
		// girlwalk ends at 260, which triggers the arrival block in the same step.
		if (girlwalk <= 250 && order == 0) {
			girl.transform.position = new Vector2(girlwalk, girlheight);
			girlwalk += 20;
		}
		// Trial 0 keeps saying and the scene's existing person text.
		if (girlwalk >= 250 && order == 0) {
			person.gameObject.SetActive(true);
			if (trial == 1) {
				person.text = "Zissi:";
				saying.gameObject.SetActive(false);
				saying10.gameObject.SetActive(true);
			}
			// Any trial of 2 or more starts on saying17, but Update has a branch only for exactly
			// 2. A higher value leaves order at 1 with nothing to advance it.
			if (trial >= 2) {
				person.text = "King:";
				saying.gameObject.SetActive(false);
				saying17.gameObject.SetActive(true);
			}
			order = 1;
		}

		// The walk-out runs from 260 in steps of 15 until girlwalk drops below -200, at -205.
		if (order == 42 && girlwalk >= -200) {
			girl.transform.position = new Vector2(girlwalk, girlheight);
			girlwalk -= 15;
		}

		if (order == 42 && girlwalk < -200){
			order = 43;
			count = 0;
		}
		
		// Spawn position for the beach scene, set on GameControl before loading.
		if (order == 43 && count >= 100) {
			GameControl.control.charX = -78.37f;
			GameControl.control.charY = 2.36f;
			GameControl.control.charZ = 9.02f;
			Application.LoadLevel("BeachLevelTry08");
		}
		// The fade starts when the girl passes x 0 going out and keeps rising by 0.05 per step
		// while order stays above 40.
		if (order > 40 && girlwalk <= 0) {
			faderAlpha += 0.05f;
		}
	}
}
