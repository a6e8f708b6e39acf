/*
 * Runs a walk-in, a click-through dialogue and a walk-out, then loads the beach scene at a preset
 * spawn point. FixedUpdate moves the girl and switches phases on the fixed timestep. Update counts
 * frames, advances lines on a Jump or tomato press, and applies the fade. Both methods share the
 * order phase (0 walk in, 1 and up dialogue, 42 walk out, 43 wait and load), count and girlwalk.
 * Which group of Text objects is used depends on the mirror value copied from GameControl in
 * Start.
 */
using UnityEngine;

public class CutsceneChancellor : MonoBehaviour {

	public GameObject girl;
	public GameObject girlsmile;
	public GameObject chancellor;
	public GameObject panel;
	public UnityEngine.UI.Text person;
	/// <summary>
	/// Frames since the last dialogue or phase change. Update raises it only while order is 1 or
	/// more and stops it at 501, and every advance resets it to 0.
	/// </summary>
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
	public UnityEngine.UI.Text saying21;
	public UnityEngine.UI.Text saying22;
	public UnityEngine.UI.Text saying23;
	public UnityEngine.UI.Text saying24;
	public UnityEngine.UI.Text saying25;
	public UnityEngine.UI.Image fader;
	/// <summary>
	/// Alpha of the black fader. FixedUpdate adds 0.05 per step and Update copies it into
	/// fader.color, both only once order is above 40.
	/// </summary>
	public float faderAlpha;
	/// <summary>
	/// X position given to the girl. It rises by 20 per fixed step on the way in and falls by 15
	/// per step on the way out.
	/// </summary>
	private float girlwalk = -200f;
	float girlheight;
	int order = 0;
	/// <summary>
	/// Copied once in Start, so a write to GameControl.control.mirror during this scene does not
	/// change which branch runs here.
	/// </summary>
	int mirror;
	
	// Use this for initialization
	void Start () {
		mirror = GameControl.control.mirror;
		// The girl keeps this y for the whole scene; only x is driven from girlwalk.
		girlheight = girl.gameObject.transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		// Before the dialogue ends, this code leaves fader.color untouched.
		if (order > 40) {
			fader.color = new Color (0f, 0f, 0f, faderAlpha);
		}
		// Idle during the walk-in (order 0). The cap stops count from growing while a line waits
		// for input.
		if (order >= 1 && count <= 500) {
			count ++;
		}

		if (mirror == 0) {
			// Each step needs a fresh press and at least 5 frames since the last change. Resetting
			// count to 0 also stops the next check, which runs in this same Update, from taking
			// the same press. For example, order 1 becomes 2 with count 0, so the order == 2 check
			// fails until 5 more frames pass.
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
					person.text = "Chancellor:";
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
					person.text = "Chancellor:";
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
					// Clearing the speaker and setting order to 42 hands control to FixedUpdate,
					// which walks the girl back out.
					person.text = "";
					saying5.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}

		// Mirror 1 runs saying6 through saying12. FixedUpdate has already swapped saying for
		// saying6 on arrival.
		if (mirror == 1) {

			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Chancellor:";
					saying6.gameObject.SetActive (false);
					saying7.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Zissi:";
					saying7.gameObject.SetActive (false);
					saying8.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Chancellor:";
					saying8.gameObject.SetActive (false);
					saying9.gameObject.SetActive (true);
					order = 4;
					count = 0;
				}
			}
			// Neither this step nor the next sets person.text, so the Chancellor stays the speaker
			// for saying10 and saying11.
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					saying9.gameObject.SetActive (false);
					saying10.gameObject.SetActive (true);
					order = 5;
					count = 0;
				}
			}
			if (order == 5 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					saying10.gameObject.SetActive (false);
					saying11.gameObject.SetActive (true);
					order = 6;
					count = 0;
				}
			}
			if (order == 6 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Zissi:";
					saying11.gameObject.SetActive (false);
					saying12.gameObject.SetActive (true);
					// Stores the next state for a later visit. The local mirror stays 1, so this
					// run keeps using this branch to the end.
					GameControl.control.mirror = 2;
					order = 7;
					count = 0;
				}
			}
			if (order == 7 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "";
					saying12.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}

		// Values 2, 3 and 4 share one dialogue, saying13 to saying16.
		if (mirror == 2 || mirror == 3 || mirror == 4) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Zissi:";
					saying13.gameObject.SetActive (false);
					saying14.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Chancellor:";
					saying14.gameObject.SetActive (false);
					saying15.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Zissi:";
					saying15.gameObject.SetActive (false);
					saying16.gameObject.SetActive (true);
					order = 4;
					count = 0;
				}
			}
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "";
					saying16.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}
		
		if (mirror == 5) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Chancellor:";
					saying17.gameObject.SetActive (false);
					saying18.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "Zissi:";
					saying18.gameObject.SetActive (false);
					saying19.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "";
					saying19.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}

		// Shortest branch: two presses from saying20 to the walk-out, and the first keeps the
		// Chancellor as speaker.
		if (mirror == 6) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					saying20.gameObject.SetActive (false);
					saying21.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					person.text = "";
					saying21.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}
	}
	
	
	void FixedUpdate () {
		// Walk-in: starting at -200 and adding 20, the girl is placed at -200, -180 and so on up
		// to 240, which is 23 steps. girlwalk then holds 260, which also passes the arrival check
		// below in the same step.
		if (girlwalk <= 250 && order == 0) {
			girl.transform.position = new Vector2(girlwalk, girlheight);
			girlwalk += 20;
		}
		// The first line is chosen from mirror: 0 keeps saying, 1 shows saying6, 2 to 4 show
		// saying13, 5 shows saying17 and 6 shows saying20. For any other value order still becomes
		// 1, but no branch in Update advances it.
		if (girlwalk >= 250 && order == 0) {
			person.gameObject.SetActive(true);
			if (mirror == 1) {
				saying.gameObject.SetActive(false);
				saying6.gameObject.SetActive(true);
			}
			if (mirror == 2 || mirror == 3 || mirror == 4) {
				person.text = "Chancellor:";
				saying.gameObject.SetActive(false);
				saying13.gameObject.SetActive(true);
			}
			if (mirror == 5) {
				saying.gameObject.SetActive(false);
				saying17.gameObject.SetActive(true);
			}
			if (mirror == 6) {
				person.text = "Chancellor:";
				saying.gameObject.SetActive(false);
				saying20.gameObject.SetActive(true);
			}
			order = 1;
		}
		
		// The walk-out starts from 260 and steps 15 to the left. After the girl is placed at -190,
		// girlwalk reaches -205 and the check below ends the walk.
		if (order == 42 && girlwalk >= -200) {
			girl.transform.position = new Vector2(girlwalk, girlheight);
			girlwalk -= 15;
		}
		
		// count is reset so that the wait below measures about 100 Update frames from this point.
		if (order == 42 && girlwalk < -200){
			order = 43;
			count = 0;
		}
		
		// Stores the player spawn on GameControl before loading the beach scene. This stays true
		// on every fixed step until the scene changes.
		if (order == 43 && count >= 100) {
			GameControl.control.charX = -77.401f;
			GameControl.control.charY = 3.653f;
			GameControl.control.charZ = 10.791f;
			Application.LoadLevel("BeachLevelTry08");
		}
		// The fade starts once the girl passes x 0 on the way out (girlwalk -10) and keeps rising
		// through the wait. At 0.05 per step, adding a full 1.0 of alpha takes 20 steps.
		if (order > 40 && girlwalk <= 0) {
			faderAlpha += 0.05f;
		}
	}
}
