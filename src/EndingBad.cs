/*
 * Plays the grandma conversation: the girl slides in and each "Jump" or "tomato" press, at least 5
 * frames after the previous one, shows the next line. One grandma reply is chosen from the
 * collected pearl count, and a knock plays. She then slides back out under a black fade, and the
 * next scene is picked from the fallGuy flag. Start copies the pearl total and fallGuy out of the
 * shared GameControl instance, so later changes there are not seen by this scene. Update advances
 * the integer order; FixedUpdate drives movement and the scene load.
 */
using UnityEngine;
using System.Threading;
using UnityEngine.UI;

public class EndingBad : MonoBehaviour {
	public GameObject girl;
	public GameObject girlshock;
	public GameObject girlworry;
	public GameObject girlhappy;
	public GameObject grandma;
	public GameObject grandmahappy;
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
	float grandmawalk;
	float grandmaheight;
	/// <summary>
	/// Holds the pearl total copied in Start; it only selects the reply shown at order 4.
	/// </summary>
	int pearlNumber;
	public Vector3 savePos;

	int order;
	public AudioClip knock;
	bool fallGuy;
	// Use this for initialization
	void Start () {
		pearlNumber = GameControl.control.totalpearls;

		grandmawalk = grandma.gameObject.transform.position.x;
		grandmaheight = grandma.gameObject.transform.position.y;
		girlheight = girl.gameObject.transform.position.y;
		fallGuy = GameControl.control.fallGuy;
	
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
					person.text = "Grandma:";
					saying.gameObject.SetActive(false);
					saying2.gameObject.SetActive(true);
					order = 2;
					count = 0;
				}

			}
			if (order == 2 && count >= 5) {

				if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
					grandmahappy.gameObject.SetActive(true);
					saying2.gameObject.SetActive(false);
					saying3.gameObject.SetActive(true);
					order = 3;
					count = 0;
				}
			}

			if (order == 3 && count >= 5) {
				
				if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
					person.text = "Zissi:";
					grandmahappy.gameObject.SetActive(false);
					saying3.gameObject.SetActive(false);
					saying4.gameObject.SetActive(true);
					order = 4;
					count = 0;
				}
			}
				
				if (order == 4 && count >= 5) {

					if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){

					person.text = "Grandma:";
					saying4.gameObject.SetActive(false);


					// Exactly one reply is shown because the five ranges cover every int without
					// overlap: 21 shows saying6, and 30 or 0 show saying9 or saying5.
					if (pearlNumber <= 20){
						saying5.gameObject.SetActive(true);
					}
					if (pearlNumber == 21){
						saying6.gameObject.SetActive(true);
					}
					if (pearlNumber == 22){
						saying7.gameObject.SetActive(true);
					}
					if (pearlNumber == 23){
						saying8.gameObject.SetActive(true);
					}
					if (pearlNumber >= 24){
						saying9.gameObject.SetActive(true);
					}
					
					order = 5;
					count = 0;
				}
			}

			if (order == 5 && count >= 5) {
				
				if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
				    grandmahappy.gameObject.SetActive(false);


				    girlshock.gameObject.SetActive(true);
					// All five replies are hidden because the previous step does not record which
					// one was shown.
					saying5.gameObject.SetActive(false);
					saying6.gameObject.SetActive(false);
					saying7.gameObject.SetActive(false);
					saying8.gameObject.SetActive(false);
					saying9.gameObject.SetActive(false);
					saying10.gameObject.SetActive(true);
					order = 6;
					count = 0;
				}
			}

			if (order == 6 && count >= 5) {
				
				if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
					person.text = "Zissi:";
					girlshock.gameObject.SetActive(false);
					girlworry.gameObject.SetActive(true);
					saying10.gameObject.SetActive(false);
					saying11.gameObject.SetActive(true);
					order = 7;
					count = 0;
				}
			}
			
			if (order == 7 && count >= 5) {
				
				if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
					person.text = "Grandma:";
					saying11.gameObject.SetActive(false);
					saying12.gameObject.SetActive(true);
					order = 8;
					count = 0;
				}
			}

			if (order == 8 && count >= 5) {

				if(Input.GetButtonDown("Jump") ||Input.GetButtonDown("tomato")){
					// The clip plays at this object's position. The Sleep then blocks the main
					// thread for 800 ms, freezing the frame before Zissi's line appears.
					AudioSource.PlayClipAtPoint(knock, transform.position);

					saying12.gameObject.SetActive(false);
					Thread.Sleep(800); 
					person.text = "Zissi:";
					saying13.gameObject.SetActive(true);
					order = 9;
					count = 0;
				}
			}

			if (order == 9 && count >= 5) {
				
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
			// x is set to girlwalk itself, not offset, so she moves right 20 units per step from
			// -200 to 240. girlwalk is then 260, which sets order 1.
			girl.transform.position =  new Vector2(girlwalk,girlheight);
			girlwalk += 20;
		}

		if (girlwalk >= 250 && order == 0) {
			person.gameObject.SetActive(true);
			order = 1;
		}

		// girlwalk starts this walk at the 260 left by the entrance and drops 15 per step. She is
		// placed at 260, 245 and so on down to -190 over 31 steps, and the resulting -205 ends the
		// walk.
		if (order == 42 && girlwalk >=  -200){
			girl.transform.position =  new Vector2(girlwalk,girlheight);
			girlwalk -= 15f;
		}

		if (order == 42 && girlwalk <  -200) {
			order = 43;
			count = 0;
			}

		// count is raised in Update, so the load follows 5 Update frames after order 43.
		if (order == 43 && count >= 5) {
			if (fallGuy == true){
				Application.LoadLevel("Ending_Arrest_01");
			} else {
				Application.LoadLevel("Ending_Nerderico_01");	
			}
		
		}
			
			// The fade begins when girlwalk first reaches -10 on exit step 18. From alpha 0 it
			// gives 0.98 by step 31, when order 43 is set, and passes 1 on the following step.
			if (order > 41 && girlwalk <=  0){
				faderAlpha +=  0.07f;
		}
	}
}
