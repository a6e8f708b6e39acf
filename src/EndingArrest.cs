/*
 * Plays a scripted arrest scene: the girl slides into view and a button-driven dialogue swaps the
 * speaker label, portraits and lines. Then the girl and soldier move off while the screen fades to
 * black, and the score scene loads. The integer order is the shared state: Update advances it on a
 * "Jump" or "tomato" press, while FixedUpdate drives the entrance (0), the exit (42) and the load
 * (43). The frame counter count, raised in Update, gates both methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndingArrest : MonoBehaviour {

	public GameObject girl;
	public GameObject girlshock;
	public GameObject girlworry;
	public GameObject soldierTurn;

	public GameObject soldier;
	public GameObject panel;
	public Text person;
	Text personx;
	/// <summary>
	/// Counts frames since the last dialogue step and stops at 501. Each step needs at least 5, so
	/// one press advances exactly one line, and the load waits 5 frames after order reaches 43.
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

	/// <summary>
	/// Starts at -200 and acts as the girl's per-step horizontal offset; it is reset to 0 and
	/// reused as a growing speed during the exit.
	/// </summary>
	float girlwalk = -200;
	float girlheight;

	float soldierwalk;
	float soldierheight;

	public Vector3 savePos;

	/// <summary>
	/// Values used: 0 for the entrance, 1 to 8 for dialogue lines, 42 for the exit walk and 43 for
	/// waiting to load.
	/// </summary>
	int order;

	// Use this for initialization
	void Start () {
		girlheight = girl.gameObject.transform.position.y;
		soldierwalk = soldier.transform.position.x;
		soldierheight = soldier.gameObject.transform.position.y;
		GameControl.control.endingType = 3;


	}
	
	// Update is called once per frame
	void Update () {

		//The fader's colour is set to whatever the script wants (which is black in this case). The alpha is edited separately
		if (order > 15){
			// Only orders 42 and 43 exceed 15, so the fader colour is applied only during the
			// exit.
			fader.color = new Color(0f, 0f, 0f, faderAlpha);
		}


		if (order >= 1 && count <= 500){
			count += 1;
		}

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
				saying7.gameObject.SetActive(false);
				saying8.gameObject.SetActive(true);
				order = 8;
				count = 0;
			}
		}

		if (order == 8 && count >= 5) {
			
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				saying8.gameObject.SetActive(false);
				// Setting girlwalk to 0 starts the exit, because FixedUpdate's order 42 branch
				// uses it as the girl's speed.
				girlwalk = 0;
				soldierTurn.gameObject.SetActive(true);
				person.text = " ";
				order = 42;
				count = 0;
			}
		}





	}


	void FixedUpdate (){

		if (girlwalk <= 250 && order == 0){
			// Subtracts girlwalk from the current x, so she first moves right by 200, 180 and so
			// on, then left once girlwalk turns positive. Over the 23 steps from -200 to 240 the
			// net shift is -460. The Vector2 also sets z to 0.
			girl.transform.position =  new Vector2(girl.transform.position.x-girlwalk,girlheight);
			girlwalk += 20;
		}
		
		if (girlwalk >= 250 && order == 0) {
			person.gameObject.SetActive(true);
			order = 1;
		}

		// girlwalk only grows from 0 here, so this runs on every step of order 42. The girl's
		// leftward speed rises by 2 each step, and the soldier moves a steady 10 units left.
		if (order == 42 && girlwalk >= -100) {
			girl.transform.position =  new Vector2(girl.transform.position.x-girlwalk,girlheight);
			girlwalk += 2f;

			soldierwalk -= 10f;
			soldier.transform.position =  new Vector2(soldierwalk,soldierheight);
		}

		if (order == 42 && girlwalk > 1200) {
			order = 43;
			count = 0;
		}

		if (order == 43 && count >= 5) {
			Application.LoadLevel("Ending_Score_01");
		}




		// The fade starts at girlwalk 1000, which is 500 steps into the exit. From an alpha of 0
		// it passes 1 after 15 more steps, well before order 43 is set at 1200.
		if (order > 41 && girlwalk >=  1000){
			faderAlpha +=  0.07f;
		}
	}
}
