/*
 * Plays a dialogue cutscene whose script depends on a chip counter read from GameControl once in
 * Start. FixedUpdate walks the girl in from the left, shows the first line for that branch and
 * sets order to 1. Update then moves on one line for each Jump or tomato press, switching Text
 * objects and the speaker label. Every branch ends by setting order to 42. FixedUpdate then walks
 * the girl back out and fades the screen to black. At order 43 it writes a spawn position to
 * GameControl and loads the beach scene. Both methods share order, count, girlwalk and faderAlpha.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Cutscene_Nerderico : MonoBehaviour {

	public GameObject girl;
	public GameObject girlsmile;
	public GameObject nerd;
	public GameObject panel;
	public Text person;
	/// <summary>
	/// Frames since the last dialogue step. Update raises it while order is at least 1 and stops
	/// once it passes 500, and each step needs it to be at least 5.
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
	/// <summary>
	/// The girl's x position, driven by FixedUpdate: it starts off-screen at -200, rises by 20 per
	/// step on entry and falls by 15 per step on exit.
	/// </summary>
	float girlwalk = -200;
	float girlheight;
	float nerdwalk;
	float nerdheight;
	public Vector3 savePos;
	/// <summary>
	/// Cutscene step: 0 is the walk-in, 1 and up are dialogue lines, 42 is the walk-out and 43
	/// waits before the scene load.
	/// </summary>
	int order;
	/// <summary>
	/// Copied once in Start, so later writes to GameControl.control.chipHave do not change the
	/// branch this scene plays. That includes the write at the end of branch 1.
	/// </summary>
	int chip;
	// Use this for initialization
	void Start () 
	{
		chip=GameControl.control.chipHave;
		girlheight = girl.gameObject.transform.position.y;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (order > 40) 
		{
			fader.color = new Color(0, 0, 0, faderAlpha);
		}

		if (order >= 1 && count <= 500) 
		{
			count++;
		}

		if (chip == 0) 
		{
			if (order == 1 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Nerderico:";
					saying.gameObject.SetActive (false);
					saying2.gameObject.SetActive (true);
					order = 2;
					// Resetting count makes the order == 2 block below fail its count check in
					// this same frame, so one press advances only one line.
					count = 0;
				}
			}

			if (order == 2 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Zissi:";
					saying2.gameObject.SetActive (false);
					saying3.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}

			if (order == 3 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Nerderico:";
					saying3.gameObject.SetActive (false);
					saying4.gameObject.SetActive (true);
					order = 4;
					count = 0;
				}
			}

			if (order == 4 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Zissi:";
					// The smiling sprite stays on until the step from 8 to 9 hides it.
					girlsmile.gameObject.SetActive (true);
					saying4.gameObject.SetActive (false);
					saying5.gameObject.SetActive (true);
					order = 5;
					count = 0;
				}
			}

			if (order == 5 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Nerderico:";
					saying5.gameObject.SetActive (false);
					saying6.gameObject.SetActive (true);
					order = 6;
					count = 0;
				}
			}

			if (order == 6 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{	
					saying6.gameObject.SetActive (false);
					saying7.gameObject.SetActive (true);
					order = 7;
					count = 0;

				}
			}

			if (order == 7 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					saying7.gameObject.SetActive (false);
					saying8.gameObject.SetActive (true);
					order = 8;
					count = 0;
				}
			}

			if (order == 8 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Zissi:";
					girlsmile.gameObject.SetActive (false);
					saying8.gameObject.SetActive (false);
					saying9.gameObject.SetActive (true);
					order = 9;
					count = 0;
				}
			}

			if (order == 9 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Nerderico:";
					saying9.gameObject.SetActive (false);
					saying10.gameObject.SetActive (true);
					order = 10;
					count = 0;
				}
			}

			if (order == 10 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "";
					saying10.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}


		}


		if (chip == 1) 
		{
			if (order == 1 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Zissi:";
					saying11.gameObject.SetActive (false);
					saying12.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}

			if (order == 2 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Nerderico:";
					saying12.gameObject.SetActive (false);
					saying13.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}

			if (order == 3 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					saying13.gameObject.SetActive (false);
					saying14.gameObject.SetActive (true);
					order = 4;
					count = 0;
				}
			}

			if (order == 4 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Zissi:";
					saying14.gameObject.SetActive (false);
					saying15.gameObject.SetActive (true);
					order = 5;
					count = 0;
				}
			}

			if (order == 5 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Nerderico:";
					saying15.gameObject.SetActive (false);
					saying16.gameObject.SetActive (true);
					order = 6;
					count = 0;
				}
			}

			if (order == 6 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "";
					saying16.gameObject.SetActive (false);
					// Stores 2 so the next visit plays the branch that opens with saying17.
					GameControl.control.chipHave=2;
					order = 42;
					count = 0;
				}
			}
		}


		if (chip == 2) 
		{
			if (order == 1 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Zissi:";
					saying17.gameObject.SetActive (false);
					saying18.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}

			if (order == 2 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Nerderico:";
					saying18.gameObject.SetActive (false);
					saying19.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}

			if (order == 3 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					saying19.gameObject.SetActive (false);
					saying20.gameObject.SetActive (true);
					order = 42;
					count = 0;
				}
			}
		}
	}


	void FixedUpdate()
	{

		// Entry walk: it sets the position before adding 20, so the last position set is x = 240
		// (-200 + 22 × 20). girlwalk then ends at 260, which makes the next test true in this same
		// step.
		if (girlwalk <= 250 && order == 0) 
		{
			girl.transform.position = new Vector2(girlwalk, girlheight);
			girlwalk+=20;
		}

		// Runs once, because order becomes 1 here. For chip 0 no text is swapped and the Text
		// already active in the scene stays; chip 1 and chip 2 or more replace saying with their
		// own first line.
		if (girlwalk >= 250 && order == 0) 
		{
			person.gameObject.SetActive (true);

			if (chip == 1) 
			{
				person.text = "Nerderico:";
				saying.gameObject.SetActive (false);
				saying11.gameObject.SetActive (true);

			}

			if (chip >= 2) 
			{
				person.text = "Nerderico:";
				saying.gameObject.SetActive (false);
				saying17.gameObject.SetActive (true);
			}

			order = 1;
		}

		if (order == 42) 
		{
			// Walks back from 260 in steps of 15. After 31 steps girlwalk is -205, which is below
			// -200, so order becomes 43 and count restarts in the same step.
			if (girlwalk >= -200) 
			{
				girl.transform.position = new Vector2(girlwalk, girlheight);
				girlwalk-=15;
			}

			if (girlwalk < -200) 
			{	
				order = 43;
				count = 0;

			}
		}

		// Waits until Update has counted 100 frames at order 43, then writes the player's spawn
		// coordinates into GameControl before loading the scene.
		if (order == 43 && count >= 100) 
		{
			GameControl.control.charX = -33.12f;
			GameControl.control.charY = 3.45f;
			GameControl.control.charZ = -5.49f;
			Application.LoadLevel ("BeachLevelTry08");
		}

		if (order > 40) 
		{
				// Fading starts once the girl passes x = 0 on the way out (-10 after 18 exit
				// steps) and continues through order 43. Each step adds 0.05, so 20 steps add 1.0
				// to faderAlpha.
				if (girlwalk <= 0) 
				{
					faderAlpha += 0.05f;
				}
		}

	}
}
