/*
 * Plays a longer arrest scene with twelve dialogue steps and a crying portrait near the end. The
 * girl slides in, each "Jump" or "tomato" press shows the next line, and then the girl and soldier
 * move off under a black fade before the score scene loads. Update advances the integer order
 * through the dialogue; FixedUpdate handles entrance (0), exit (42) and load (43). The
 * Update-driven frame counter count gates both.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndingArrestTwo : MonoBehaviour {

	public GameObject girl;
	public GameObject girlshock;
	public GameObject girlworry;
	public GameObject girlcry;
	public GameObject soldierTurn;
	public GameObject soldier;
	public GameObject panel;
	public Text person;
	Text personx;
	/// <summary>
	/// Counts frames since the last step, capped at 501, so a line cannot be passed until at least
	/// 5 frames after it appeared.
	/// </summary>
	int count;
	//Render the fader image on top of everything else
	public Image fader;
	//Store the alpha of the fader
	public float faderAlpha;
	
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
	Text sayingx;
	
	float girlwalk = -200;
	float girlheight;
	float soldierwalk;
	float soldierheight;

	public Vector3 savePos;
	
	int order;
	
	// Use this for initialization
	void Start () {
		girlheight = girl.gameObject.transform.position.y;
		soldierwalk = soldier.transform.position.x;
		soldierheight = soldier.gameObject.transform.position.y;
		// Writes ending type 0 to the shared GameControl instance when the scene starts.
		GameControl.control.endingType = 0;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//The fader's colour is set to whatever the script wants (which is black in this case). The alpha is edited separately
		if (order > 15){
			// Only orders 42 and 43 are above 15, so the fade is drawn only during the exit.
			fader.color = new Color(0f, 0f, 0f, faderAlpha);
		}
		
		
		if (order >= 1 && count <= 500){
			count += 1;
		}
		
		// The steps are tested in ascending order within one frame. The step just taken resets
		// count to 0, so the next step's count >= 5 test fails and one press moves exactly one
		// line.
		if (order == 1 && count >= 5) {
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				person.text = "Soldier:";
				saying.gameObject.SetActive(false);
				saying2.gameObject.SetActive(true);
				order = 2;
				count = 0;
			}
			
		}
		if (order == 2 && count >= 5) {
			
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				person.text = "Zissi:";
				girlshock.gameObject.SetActive(true);
				saying2.gameObject.SetActive(false);
				saying3.gameObject.SetActive(true);
				order = 3;
				count = 0;
			}
		}
		
		if (order == 3 && count >= 5) {
			
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				person.text = "Soldier:";
				saying3.gameObject.SetActive(false);
				saying4.gameObject.SetActive(true);
				order = 4;
				count = 0;
			}
		}
		
		if (order == 4 && count >= 5) {
			
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				person.text = "Zissi:";
				girlshock.gameObject.SetActive(false);
				girlworry.gameObject.SetActive(true);
				saying4.gameObject.SetActive(false);
				saying5.gameObject.SetActive(true);
				order = 5;
				count = 0;
			}
		}
		
		if (order == 5 && count >= 5) {
			
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				person.text = "Soldier:";
				saying5.gameObject.SetActive(false);
				saying6.gameObject.SetActive(true);
				order = 6;
				count = 0;
			}
		}
		
		if (order == 6 && count >= 5) {
			
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				saying6.gameObject.SetActive(false);
				saying7.gameObject.SetActive(true);
				order = 7;
				count = 0;
			}
		}
		
		if (order == 7 && count >= 5) {
			
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				person.text = "Zissi:";
				girlworry.gameObject.SetActive(false);
				girlshock.gameObject.SetActive(true);
				saying7.gameObject.SetActive(false);
				saying8.gameObject.SetActive(true);
				order = 8;
				count = 0;
			}
		}
		
		if (order == 8 && count >= 5) {
			
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				person.text = "Soldier:";
				saying8.gameObject.SetActive(false);
				saying9.gameObject.SetActive(true);
				order = 9;
				count = 0;
			}
		}
		
		if (order == 9 && count >= 5) {
			
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				person.text = "Zissi:";
				girlshock.gameObject.SetActive(false);
				// The crying portrait is enabled here; it is never turned off again in this
				// script.
				girlcry.gameObject.SetActive(true);
				saying9.gameObject.SetActive(false);
				saying10.gameObject.SetActive(true);
				order = 10;
				count = 0;
			}
		}
		
		if (order == 10 && count >= 5) {
			
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				person.text = "Soldier:";
				saying10.gameObject.SetActive(false);
				saying11.gameObject.SetActive(true);
				order = 11;
				count = 0;
			}
		}
		
		if (order == 11 && count >= 5) {
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				person.text = "Zissi:";
				saying11.gameObject.SetActive(false);
				saying12.gameObject.SetActive(true);
				order = 12;
				count = 0;
			}
		}

		if (order == 12 && count >= 5) {
			
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				person.text = " ";
				// Resetting girlwalk to 0 starts the exit, where FixedUpdate uses it as the girl's
				// growing speed.
				girlwalk = 0;
				soldierTurn.gameObject.SetActive(true);
				saying12.gameObject.SetActive(false);
				order = 42;
				count = 0;
			}
		}
		
	}


	void FixedUpdate (){
	
		if (girlwalk <= 250 && order == 0){
			// x is reduced by girlwalk each step: right by 200, 180 and so on, then left once
			// girlwalk is positive. girlwalk stops at 260, which sets order 1.
			girl.transform.position =  new Vector2(girl.transform.position.x-girlwalk,girlheight);
			girlwalk += 20;
		}
		
		if (girlwalk >= 250 && order == 0) {
			person.gameObject.SetActive(true);
			order = 1;
		}

		if (order == 42 && girlwalk >= -100) {
			girl.transform.position =  new Vector2(girl.transform.position.x-girlwalk,girlheight);
			// At +1.5 per step, girlwalk reaches 100.5 on step 67, which starts the fade. It
			// reaches 141 on step 94, which ends the walk.
			girlwalk += 1.5f;
			
			soldierwalk -= 10f;
			// The soldier moves 10 units left per step from the x recorded in Start, regardless of
			// the girl's speed.
			soldier.transform.position =  new Vector2(soldierwalk,soldierheight);
		}

		if (order == 42 && girlwalk > 140) {
			order = 43;
			count = 0;
		}
		
		if (order == 43 && count >= 5) {
			// count advances in Update but is read here, so the load happens after 5 Update frames
			// in order 43.
			Application.LoadLevel("Ending_Score_01");
		}
		
		
		
		
		// Fading covers the 28 steps from 67 to 94, about 1.96 of alpha from 0, so the screen is
		// fully black before the load.
		if (order > 41 && girlwalk >=  100){
			faderAlpha +=  0.07f;
		}
	}
}
