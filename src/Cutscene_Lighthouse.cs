/*
 * Plays a walk-in, dialogue and walk-out scene whose script branches on
 * GameControl.control.lightBulb as read in Start: 0, 1 or 2. FixedUpdate moves the girl in from
 * the left, picks the opening line, later walks her back out and loads the beach level. Update
 * advances lines on the Jump or tomato button and applies the fade. They share order (0 walk-in, 1
 * and up the dialogue line, 42 walk-out, 43 wait before loading) and count, a timer in Update
 * frames.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cutscene_Lighthouse : MonoBehaviour {

	public GameObject girl;
	public GameObject girlsmile;
	public GameObject guy;
	public GameObject guyHappy;
	public GameObject panel;
	public Text person;
	/// <summary>
	/// Frames since the last step change, capped at 501. It paces the line advances and the final
	/// wait.
	/// </summary>
	int count;
	public Text saying;
	public Text saying2;
	public Text saying3;
	public Text saying4;
	public Text saying5;
	public Text saying6;
	public Text saying7;
	public Text saying8;
	public Text saying9;
	public Text saying10;
	public Text saying11;
	public Text saying12;
	public Text saying13;
	public Text saying14;
	public Text saying15;
	public Text saying16;
	public Text saying17;
	public Text saying18;
	public Text saying19;
	public Text saying20;
	public Image fader;
	public float faderAlpha;
	float girlheight;
	int order;
	/// <summary>
	/// Snapshot of the shared bulb state taken in Start. Writing GameControl during the dialogue
	/// does not switch branches.
	/// </summary>
	int lightbulb;
	//set the character off screen, await dial
	float girlwalk = -200;
	// Use this for initialization
	void Start () {
		lightbulb = GameControl.control.lightBulb;
		girlheight = girl.gameObject.transform.position.y;

		// With the bulb already given, the happy guy sprite is shown from the first frame.
		if (lightbulb >= 2) {

			guyHappy.gameObject.SetActive (true);

		}
	
	}
	
	// Update is called once per frame
	void Update () {
		// During the walk-out and the wait, the alpha that FixedUpdate raises is applied as a
		// black overlay.
		if (order > 40) {
			fader.color = new Color (0f, 0f, 0f, faderAlpha);
		}
		// Counting begins only after the walk-in has set order to 1.
		if(order >= 1 && count <= 500) {
			count++;
		}
		//0 lightbulb no
		//1 lightbulb with
		//2 bulb given
		if (lightbulb == 0) {
			// Each advance requires five frames since the last one and resets count. A single
			// press keeps GetButtonDown true for the entire frame, so the reset is what stops the
			// following blocks from also firing in that frame.
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Guy:";
					saying.gameObject.SetActive (false);
					saying2.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Zissi:";
					saying2.gameObject.SetActive (false);
					saying3.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Guy:";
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
					person.text = "Guy:";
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
					person.text = "Zissi:";
					saying7.gameObject.SetActive (false);
					saying8.gameObject.SetActive (true);
					order = 8;
					count = 0;
				}
			}
			if (order == 8 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Guy:";
					saying8.gameObject.SetActive (false);
					saying9.gameObject.SetActive (true);
					order = 9;
					count = 0;
				}
			}
			if (order == 9 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					// Last line: the empty speaker and order 42 start the walk-out in FixedUpdate.
					person.text = "";
					saying9.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}
		// This branch opens on saying10, which FixedUpdate activates in place of saying.
		if (lightbulb == 1) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Guy:";
					saying10.gameObject.SetActive (false);
					saying11.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					// The happy guy sprite appears as the second line gives way to the third.
					guyHappy.gameObject.SetActive (true);
					saying11.gameObject.SetActive (false);
					saying12.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					saying12.gameObject.SetActive (false);
					saying13.gameObject.SetActive (true);
					order = 4;
					count = 0;
				}
			}
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Zissi:";
					saying13.gameObject.SetActive (false);
					saying14.gameObject.SetActive (true);
					// Records the bulb as given in GameControl. The local lightbulb stays 1, so
					// this branch plays to its end.
					GameControl.control.lightBulb = 2;
					order = 5;
					count = 0;
				}
			}
			if (order == 5 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "";
					saying14.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}
		// Only the value 2 is handled here. It opens on saying15.
		if (lightbulb == 2) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Guy:";
					saying15.gameObject.SetActive (false);
					saying16.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					saying16.gameObject.SetActive (false);
					saying17.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Zissi:";
					saying17.gameObject.SetActive (false);
					saying18.gameObject.SetActive (true);
					order = 4;
					count = 0;
				}
			}
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "";
					saying18.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}
		
	}
	
	void FixedUpdate() {
		// Walk-in: x rises 20 per physics step from -200. The step that places her at 240 leaves
		// girlwalk at 260, so the next check ends the walk in that same step.
		if (girlwalk <= 250 && order == 0) {
			girl.transform.position = new Vector2 (girlwalk, girlheight);
			girlwalk += 20;
		}
		if (girlwalk >= 250 && order == 0) {
			// Reveals the speaker label and replaces the default line for branches 1 and 2. The
			// label text is not set here.
			person.gameObject.SetActive (true);
			if (lightbulb == 1) {
				saying.gameObject.SetActive (false);
				saying10.gameObject.SetActive (true);
			}
			if (lightbulb >= 2) {
				saying.gameObject.SetActive (false);
				saying15.gameObject.SetActive (true);
			}
			order = 1;
		}
		// Walk-out: x falls 15 per step from 260, with the last placement at -190 (girlwalk then
		// -205).
		if (order == 42 && girlwalk >= -200) {
			girl.transform.position = new Vector2 (girlwalk, girlheight);
			girlwalk -= 15;
		}
		if (order == 42 && girlwalk < -200) {
			// count restarts so the load below waits 100 Update frames from here.
			order = 43;
			count = 0;
		}
		if (order == 43 && count >= 100) {
			// Sets the character position in GameControl, then loads the beach level.
			GameControl.control.charX = 16.451f;
			GameControl.control.charY = 1.112f;
			GameControl.control.charZ = -5.528f;
			Application.LoadLevel ("BeachLevelTry08");
		}
		// The fade begins on the 18th walk-out step, when girlwalk first reaches -10. It gains
		// 0.05 per physics step and continues while order is 43.
		if (order > 40 && girlwalk <= 0) {
			faderAlpha += .05f;
		}
	}
}
