/*
 * Plays the ending where the girl comes in alone: a short button-driven monologue, a knock, then
 * she slides back out under a black fade. The next scene is picked from GameControl's fallGuy
 * flag. The order and count state, the movement steps and the 5-frame gating follow the same
 * pattern as the other ending scripts.
 */
using UnityEngine;
using System.Threading;
using UnityEngine.UI;

public class EndingDead : MonoBehaviour {
	public GameObject girl;
	public GameObject girlshock;
	public GameObject girlworry;
	public GameObject girlhappy;
	public GameObject panel;
	public Text person;
	Text personx;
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

	public Vector3 savePos;
	
	int order;
	public AudioClip knock;
	bool fallGuy;
	int deadGrandmas;
	// Use this for initialization
	void Start () {

		girlheight = girl.gameObject.transform.position.y;
		fallGuy = GameControl.control.fallGuy;
		// The incremented value is written straight back to GameControl, so each time this scene
		// starts the shared counter rises by one.
		deadGrandmas = GameControl.control.deadGrandmas + 1;
		GameControl.control.deadGrandmas = deadGrandmas;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//The fader's colour is set to whatever the script wants (which is black in this case). The alpha is edited separately
		if (order > 15){
			fader.color = new Color(0f, 0f, 0f, faderAlpha);
		}
		
		
		if (order >= 1 && count <= 500){
			count += 1;
		}
		
		if (order == 1 && count >= 5) {
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				// This press clears the speaker and hides the first line without showing another,
				// which leaves the box empty until the next press.
				person.text = " ";
				saying.gameObject.SetActive(false);
				order = 2;
				count = 0;
			}
			
		}
		if (order == 2 && count >= 5) {
			
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				person.text = "Zissi:";
				saying2.gameObject.SetActive(true);
				order = 3;
				count = 0;
			}
		}
		
		if (order == 3 && count >= 5) {
			
			if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				saying2.gameObject.SetActive(false);
				saying3.gameObject.SetActive(true);
				order = 4;
				count = 0;
			}
		}
		
			if (order == 4 && count >= 5) {
				
				if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
					saying3.gameObject.SetActive(false);
					saying4.gameObject.SetActive(true);
					order = 5;
					count = 0;
				}
			}
		
			if (order == 5 && count >= 5) {
				
				if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
					AudioSource.PlayClipAtPoint(knock, transform.position);
					saying4.gameObject.SetActive(false);
					// Blocks the main thread for 800 ms after the knock clip starts, so the game
					// freezes before saying13 appears.
					Thread.Sleep(800); 
					person.text = "Zissi:";
					saying13.gameObject.SetActive(true);
					order = 6;
					count = 0;
				}
			}
		
			if (order == 6 && count >= 5) {
				
				if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
					person.text = " ";
					saying13.gameObject.SetActive(false);
					order = 42;
					count = 0;
				}
			}
		
	}
	
	void FixedUpdate (){
		
		if (girlwalk <= 250 && order == 0){
			// x is set to girlwalk directly, giving -200, -180 and so on up to 240. girlwalk is
			// then 260, which sets order 1.
			girl.transform.position =  new Vector2(girlwalk,girlheight);
			girlwalk += 20;
		}
		
		if (girlwalk >= 250 && order == 0) {
			person.gameObject.SetActive(true);
			order = 1;
		}
		
		// The exit runs from 260 down by 15 per step until girlwalk drops below -200, after 31
		// steps.
		if (order == 42 && girlwalk >=  -200){
			girl.transform.position =  new Vector2(girlwalk,girlheight);
			girlwalk -= 15f;
		}
		
		if (order == 42 && girlwalk <  -200) {
			order = 43;
			count = 0;
		}
		
		if (order == 43 && count >= 5) {
			if (fallGuy == true){
				Application.LoadLevel("Ending_Arrest_02");
			} else {
				Application.LoadLevel("Ending_Nerderico_03");	
			}
			
		}
		
		// The fade starts once girlwalk is 0 or less, on exit step 18. It keeps rising during
		// order 43 until the scene changes.
		if (order > 41 && girlwalk <=  0){
			faderAlpha +=  0.07f;
		}
	}
}
