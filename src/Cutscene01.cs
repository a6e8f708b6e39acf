/*
 * Intro cutscene driven by the order state. FixedUpdate walks the girl in, then Update advances
 * one dialogue line per Jump or tomato press at orders 1 to 8 and 10 to 15, swapping the speaker
 * label, text and portraits. Order 9 walks grandma out, order 16 walks the girl off while the
 * fader darkens, and order 17 resets the saved clock and position, saves and loads the beach
 * level.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cutscene01 : MonoBehaviour {

	public GameObject girl;
	public GameObject girlshock;
	public GameObject girlworry;
	public GameObject girlhappy;
	public GameObject grandma;
	public GameObject grandmahappy;
	public GameObject panel;
	public Text person;
	private Text personx;
	/// <summary>
	/// Girl's x position; it rises by 20 each FixedUpdate to walk in and falls by 15 to walk out.
	/// </summary>
	private float girlwalk = -200;
	/// <summary>
	/// Frame counter that Update raises up to 501 once order reaches 1; each dialogue step resets
	/// it, and the next step needs at least 5.
	/// </summary>
	private int count;
	public Image fader;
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

	private Text sayingx;

	private float girlheight;
	private float grandmawalk;
	private float grandmaheight;
	public Vector3 savePos;
	private int order;


	// Use this for initialization
	void Start () {
		grandmawalk = grandma.gameObject.transform.position.x;
		grandmaheight = grandma.gameObject.transform.position.y;
		girlheight = girl.gameObject.transform.position.y;

		// savedGame is set as soon as the cutscene starts; the actual Save happens only at order
		// 17.
		GameControl.control.savedGame = true;


	}

	void Update () {

		// The fader colour is only rewritten after order passes 15, so faderAlpha has no visible
		// effect earlier.
		if(order > 15){
		fader.color = new Color(0f, 0f, 0f, faderAlpha);
		}

		if(order >= 1 && count <=500){
			count++;
		}

		// The 5-frame wait stops one press from advancing several steps in the same Update pass,
		// since each branch resets count to 0.
		if(order == 1 && count >=5){
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")){
				person.text = "Grandma:";
				saying.gameObject.SetActive(false);
				saying2.gameObject.SetActive(true);
				order = 2;
				count = 0;
			}
		}

		if(order == 2 && count >=5){
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")){
				grandmahappy.gameObject.SetActive(true);
				saying2.gameObject.SetActive(false);
				saying3.gameObject.SetActive(true);
				order = 3;
				count = 0;
			}
		}

		if(order == 3 && count >=5){
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")){
				girlshock.gameObject.SetActive(true);
				person.text = "Zissi:";
				saying3.gameObject.SetActive(false);
				saying4.gameObject.SetActive(true);
				order = 4;
				count = 0;
			}
		}

		if(order == 4 && count >=5){
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")){
				person.text = "Grandma:";
				grandmahappy.gameObject.SetActive(false);
				saying4.gameObject.SetActive(false);
				saying5.gameObject.SetActive(true);
				order = 5;
				count = 0;
			}
		}

		if(order == 5 && count >=5){
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")){
				girlshock.gameObject.SetActive(false);
				girlworry.gameObject.SetActive(true);
				person.text = "Zissi:";
				saying5.gameObject.SetActive(false);
				saying6.gameObject.SetActive(true);
				order = 6;
				count = 0;
			}
		}

		if(order == 6 && count >=5){
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")){
				saying6.gameObject.SetActive(false);
				saying7.gameObject.SetActive(true);
				order = 7;
				count = 0;
			}
		}

		if(order == 7 && count >=5){
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")){
				person.text = "Grandma:";
				saying7.gameObject.SetActive(false);
				saying8.gameObject.SetActive(true);
				order = 8;
				count = 0;
			}
		}

		// No branch handles order 9 here: FixedUpdate walks grandma and moves to order 10, and
		// presses are ignored meanwhile.
		if(order == 8 && count >=5){
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")){
				person.text = " ";
				saying8.gameObject.SetActive(false);
				order = 9;
				count = 0;
			}
		}

		if(order == 10 && count >=5){
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")){
				person.text = "Zissi:";
				saying9.gameObject.SetActive(true);
				order = 11;
				count = 0;
			}
		}

		if(order == 11 && count >=5){
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")){
				girlworry.gameObject.SetActive(false);
				girlhappy.gameObject.SetActive(true);
				saying9.gameObject.SetActive(false);
				saying10.gameObject.SetActive(true);
				order = 12;
				count = 0;
			}
		}

		if(order == 12 && count >=5){
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")){
				girlhappy.gameObject.SetActive(false);
				saying10.gameObject.SetActive(false);
				saying11.gameObject.SetActive(true);
				order = 13;
				count = 0;
			}
		}

		if(order == 13 && count >=5){
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")){
				saying11.gameObject.SetActive(false);
				saying12.gameObject.SetActive(true);
				order = 14;
				count = 0;
			}
		}

		if(order == 14 && count >=5){
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")){
				girlhappy.gameObject.SetActive(true);
				saying12.gameObject.SetActive(false);
				saying13.gameObject.SetActive(true);
				order = 15;
				count = 0;
			}
		}

		if(order == 15 && count >=5){
			if(Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")){
				saying13.gameObject.SetActive(false);
				person.text = " ";
				order = 16;
				count = 0;
			}
		}

	}

	void FixedUpdate(){

		//Intro Zissi Walking
		if(girlwalk <= 250 && order == 0){
			// Starting at -200 in steps of 20, the girl is last placed at x 240 and girlwalk ends
			// at 260, which starts order 1 below.
			girl.transform.position = new Vector2(girlwalk, girlheight);
			girlwalk = girlwalk + 20;
		}
		
		if(girlwalk >= 250 && order ==0){
			person.gameObject.SetActive(true);
			order = 1;
		}
		
		//Grandma Walking
		
		if(grandmawalk <= 2600 && order == 9){
			grandma.transform.position = new Vector2(grandmawalk, grandmaheight);
			grandmawalk = grandmawalk + 20;
		}
		
		// If grandma's starting x is already past 2600, order 10 begins without any walk.
		if(grandmawalk >= 2600 && order == 9){
			person.gameObject.SetActive(true);
			order = 10;
		}

		//Walking Away for end

		if(order == 16 && girlwalk >= -200){
			// From 260 in steps of 15, the last placement is x -190; the next value, -205, drops
			// below -200 and moves to order 17.
			girl.transform.position = new Vector2(girlwalk, girlheight);
			girlwalk = girlwalk - 15;
		}

		if(order == 16 && girlwalk < -200){
			order = 17;
			count = 0;
		}

		// Once 5 frames have passed in order 17, this resets the day, hour and spawn position and
		// saves before loading the beach level.
		if(order == 17 && count >= 5){
			GameControl.control.dayCount = 0;
			GameControl.control.hourCount = 12;
			GameControl.control.charX = .178f;
			GameControl.control.charY = 3.8f;
			GameControl.control.charZ = .289f;
			GameControl.control.Save ();
			Application.LoadLevel ("BeachLevelTry08");
		}

		// Fading starts once girlwalk reaches -10 on the way out and continues through order 17;
		// at 0.07 per step, alpha exceeds 1 after 15 steps.
		if(order > 15 && girlwalk <= 0){
			faderAlpha = faderAlpha + 0.07f;
		}

	}

}
