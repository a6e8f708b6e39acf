/*
 * Runs a walk-in, a three-press dialogue and a walk-out, with no branch on saved state, then loads
 * the beach scene. FixedUpdate walks the girl in and out and drives phases 0, 42 and 43. Update
 * counts frames, advances saying, saying2 and saying3, and fades the screen to black before the
 * scene loads at this cutscene's spawn point.
 */
using UnityEngine;

public class CutsceneGrandma : MonoBehaviour {

	public GameObject girl;
	public GameObject girlsmile;
	public GameObject grandma;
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
	float girlheight;
	int order = 0;
	
	// Use this for initialization
	void Start () {

		girlheight = girl.gameObject.transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		if (order > 40) {
			fader.color = new Color (0f, 0f, 0f, faderAlpha);
		}
		// Counting starts only after the walk-in, so the first press is accepted 5 frames after
		// the girl arrives.
		if (order >= 1 && count <= 500) {
			count ++;
		}
		
		// count is reset at every advance, so one press moves only one line even though the
		// following checks run in the same Update.
		if (order == 1 && count >= 5) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) { 
				person.text = "Zissi:";
				saying.gameObject.SetActive (false);
				saying2.gameObject.SetActive (true);
				order = 2;
				count = 0;
			}
		}
		// No speaker change here, so Zissi also says saying3.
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
				person.text = "";
				saying3.gameObject.SetActive (false);
				order = 42;
				count = 0;
			}
		}
	}
	
	
	void FixedUpdate () {
		// From -200 in steps of 20 the girl is last placed at 240; girlwalk then holds 260, which
		// meets the arrival check in the same step.
		if (girlwalk <= 250 && order == 0) {
			girl.transform.position = new Vector2(girlwalk, girlheight);
			girlwalk += 20;
		}
		// The dialogue starts on whatever saying and person text the scene already shows; only
		// person is switched on.
		if (girlwalk >= 250 && order == 0) {
			person.gameObject.SetActive(true);
			order = 1;
		}
		
		if (order == 42 && girlwalk >= -200) {
			girl.transform.position = new Vector2(girlwalk, girlheight);
			girlwalk -= 15;
		}
		
		// Reached when girlwalk hits -205 after the last placement at -190; the 100-frame wait is
		// counted from here.
		if (order == 42 && girlwalk < -200){
			order = 43;
			count = 0;
		}
		
		// Spawn position passed to the beach scene through GameControl.
		if (order == 43 && count >= 100) {
			GameControl.control.charX = 0.178f;
			GameControl.control.charY = 3.800f;
			GameControl.control.charZ = 0.289f;
			Application.LoadLevel("BeachLevelTry08");
		}
		// The fade begins after the girl crosses x 0 going out and continues through the wait, at
		// 0.05 per fixed step.
		if (order > 40 && girlwalk <= 0) {
			faderAlpha += 0.05f;
		}
	}
}
