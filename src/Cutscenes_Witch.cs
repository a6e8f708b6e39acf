/*
 * Plays the witch dialogue cutscene, picking one of four scripts from the coquis total read from
 * GameControl in Start: 0, 1 to 5, exactly 6, or 7 and above. FixedUpdate walks the girl in, turns
 * on that script's first line and sets order to 1. Update then moves on one line for each Jump or
 * tomato press, switching Text objects, the speaker label and the girl's expression sprites. Each
 * script ends at order 42. FixedUpdate then walks the girl out and fades to black, and at order 43
 * it writes a spawn position to GameControl and loads the beach scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Cutscenes_Witch : MonoBehaviour {

	public GameObject girl;
	public GameObject girlsmile;
	public GameObject girlhappy;
	public GameObject witch;
	public GameObject panel;
	public Text person;
	/// <summary>
	/// Frames since the last step, counted in Update while order is 1 or more and stopped just past
	/// 500. Every dialogue step and the final scene load wait on it.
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
	float girlwalk = -200;
	float girlheight;
	float grandmawalk;
	float grandmaheight;
	public Vector3 savePos;
	/// <summary>
	/// Step counter shared by Update and FixedUpdate: 0 is the walk-in, 1 and up are dialogue, 42
	/// is the walk-out and 43 is the delay before loading.
	/// </summary>
	int order;
	/// <summary>
	/// Copied in Start, so the totals written back at the end of the 0 and 6 scripts only take
	/// effect the next time this scene starts.
	/// </summary>
	int coquis;
	// Use this for initialization
	void Start () 
	{
		girlheight = girl.gameObject.transform.position.y;
		coquis = GameControl.control.totalCoquis;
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

		// First meeting: ten lines, starting from the Text already active in the scene, because
		// FixedUpdate swaps nothing for a total of 0.
		if (coquis == 0) 
		{
			if (order == 1 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Witch:";
					saying.gameObject.SetActive (false);
					saying2.gameObject.SetActive (true);
					order = 2;
					// Zeroing count stops the order == 2 block just below from acting on the same
					// button press in this frame.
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
					person.text = "Witch:";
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
					person.text = "Witch:";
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
					person.text = "Zissi:";
					girlsmile.gameObject.SetActive (false);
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
					person.text = "Witch:";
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
					person.text = "Zissi:";
					// The happy sprite is shown for the last line and nothing in this script turns
					// it off.
					girlhappy.gameObject.SetActive (true);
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
					saying10.gameObject.SetActive (false);
					person.text = " ";
					order = 42;
					count = 0;
					// Moves the total to 1 so later visits use the short script for 1 to 5.
					GameControl.control.totalCoquis = 1;
				}
			}
		}

		// A total from 1 to 5 gets a two-line reply and leaves the total unchanged.
		if (coquis > 0 && coquis < 6) 
		{
			if (order == 1 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Witch:";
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
					saying12.gameObject.SetActive (false);
					person.text = " ";
					order = 42;
					count = 0;
				}
			}
		}


		if (coquis == 6) 
		{
			if (order == 1 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Witch:";
					saying13.gameObject.SetActive (false);
					saying14.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}

			if (order == 2 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					saying14.gameObject.SetActive (false);
					saying15.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}

			if (order == 3 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					saying15.gameObject.SetActive (false);
					saying16.gameObject.SetActive (true);
					order = 4;
					count = 0;
				}
			}

			if (order == 4 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					person.text = "Zissi:";
					saying16.gameObject.SetActive (false);
					saying17.gameObject.SetActive (true);
					order = 5;
					count = 0;
				}
			}

			if (order == 5 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					saying17.gameObject.SetActive (false);
					person.text = " ";
					// Sets 7 so the next visit plays the script that opens with saying18.
					GameControl.control.totalCoquis = 7;
					order = 42;
					count = 0;
				}
			}
		}

		if (coquis >= 7) 
		{
			if (order == 1 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					saying18.gameObject.SetActive (false);
					saying19.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}

			if (order == 2 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					saying19.gameObject.SetActive (false);
					saying20.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}

			if (order == 3 && count >= 5) 
			{
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) 
				{
					saying20.gameObject.SetActive (false);
					person.text = " ";
					order = 42;
					count = 0;
				}
			}
		}
	}


	void FixedUpdate()
	{

		// Entry walk of 20 units per physics step from -200. After 23 steps girlwalk is 260, and
		// the next block fires in the same step.
		if (girlwalk <= 250 && order == 0) 
		{
			girl.transform.position = new Vector2(girlwalk, girlheight);
			girlwalk+=20;
		}

		if (girlwalk >= 250 && order == 0) 
		{
			person.gameObject.SetActive (true);

			// Chooses the opening line for each script. For 6 the speaker label is left as it is,
			// and for 0 the saying that starts active stays on.
			if (coquis > 0 && coquis <6) 
			{
				person.text = "Witch:";
				saying.gameObject.SetActive (false);
				saying11.gameObject.SetActive (true);

			}

			if (coquis == 6) 
			{
				saying.gameObject.SetActive (false);
				saying13.gameObject.SetActive (true);
			}

			if (coquis >= 7) 
			{
				person.text = "Witch:";
				saying.gameObject.SetActive (false);
				saying18.gameObject.SetActive (true);
			}

			order = 1;
		}

		if (order == 42) 
		{
			// Walks out 15 units per step. From 260 it takes 31 steps to reach -205, which ends
			// the walk and starts the 100-frame delay.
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

		// Puts the player at this scene's return point before the beach scene loads. Update raises
		// count, so the wait is 100 rendered frames rather than physics steps.
		if (order == 43 && count >= 100) 
		{
			GameControl.control.charX = -58.49f;
			GameControl.control.charY = 26.22f;
			GameControl.control.charZ = 64.28f;
			Application.LoadLevel ("BeachLevelTry08");
		}

		if (order > 40) 
		{
			// Adds 0.05 per step once the girl is left of x = 0, so 20 steps add 1.0. Update
			// copies the value into the fader colour.
			if (girlwalk <= 0) 
			{
				faderAlpha += 0.05f;
			}
		}

	}
}
