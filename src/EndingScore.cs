/*
 * Builds the ending screen from GameControl.control. Start shows the scenery for the chosen
 * ending, scores pearls, coins and days, and inserts the total into the five saved high scores.
 * Update waits more than 200 frames for Jump or tomato, fades to black, saves and loads the score
 * menu.
 */
using UnityEngine;
using UnityEngine.UI;


public class EndingScore : MonoBehaviour 
{
	
	public GameObject worst;
	public GameObject bad;
	public GameObject good;

	public GameObject jail;
	public GameObject beach;
	public GameObject grave;

	public Text pearlsText;	
	public Text timeText;
	public Text moneyText;	
	public Text totalText;


	private int pearls;
	private int pearlsScore;
	private int money;
	private int moneyScore;
	private int days;
	private int daysScore;

	private int totalScore;

	private int maxScore1;
	private int maxScore2;
	private int maxScore3;
	private int maxScore4;
	private int maxScore5;

	private int endingType;

	private int count;

	public Image fader;
	public float faderAlpha;
	
	
	// Use this for initialization
	void Start ()
	{

		endingType = GameControl.control.endingType;
				
		// Each case hides four of the six scene objects and keeps two: 0 keeps worst and jail, 1
		// keeps bad and grave, 2 keeps good and beach, and 3 keeps bad and jail. Any other value
		// hides nothing.
		if (endingType == 0) 
		{
			
			bad.gameObject.SetActive(false);
			good.gameObject.SetActive(false);
			beach.gameObject.SetActive(false);
			grave.gameObject.SetActive(false);
			
		}
		if (endingType == 1) 
		{
			worst.gameObject.SetActive(false);
			
			good.gameObject.SetActive(false);
			beach.gameObject.SetActive(false);
			jail.gameObject.SetActive(false);
		}
		if (endingType == 2) 
		{
			worst.gameObject.SetActive(false);
			bad.gameObject.SetActive(false);
			
			grave.gameObject.SetActive(false);
			jail.gameObject.SetActive(false);
		}
		if (endingType == 3) 
		{
			worst.gameObject.SetActive(false);
			
			good.gameObject.SetActive(false);
			grave.gameObject.SetActive(false);
			beach.gameObject.SetActive(false);
		}

		
		pearls = GameControl.control.totalpearls;
		money = GameControl.control.totalcoins;
		days = GameControl.control.dayCount;

		maxScore1 = GameControl.control.maxScore1;
		maxScore2 = GameControl.control.maxScore2;
		maxScore3 = GameControl.control.maxScore3;
		maxScore4 = GameControl.control.maxScore4;
		maxScore5 = GameControl.control.maxScore5;

		// Example: 20 pearls, 100 coins and 30 days score 10000, 1500 and 7000, for a total of
		// 18500. From 100 days on, the day score is clamped to 0.
		pearlsScore = pearls * 500;
		moneyScore = money * 15;
		daysScore = 10000 - (days*100);

		if (daysScore < 0)
			daysScore = 0;

		pearlsText.text = "" + pearlsScore;
		moneyText.text = "" + moneyScore;
		timeText.text = "" + daysScore;

		totalScore = pearlsScore + moneyScore + daysScore;
		totalText.text = "" + totalScore;

		// The table runs from maxScore1 down to maxScore5. The total goes in at its rank and the
		// lower entries shift down one, read from the local copies. Example: 5000, 4000, 3000,
		// 2000, 1000 with a total of 3500 become 5000, 4000, 3500, 3000, 2000. A total below
		// maxScore5 changes nothing.
		if (totalScore >= maxScore5 && totalScore < maxScore4)
		{
			GameControl.control.maxScore5 = totalScore;			
		}
		else if (totalScore >= maxScore4 && totalScore < maxScore3)
		{
			GameControl.control.maxScore4 = totalScore;			
			GameControl.control.maxScore5 = maxScore4;			
		}
		else if (totalScore >= maxScore3 && totalScore < maxScore2)
		{
			GameControl.control.maxScore3 = totalScore;			
			GameControl.control.maxScore4 = maxScore3;			
			GameControl.control.maxScore5 = maxScore4;			
		}
		else if (totalScore >= maxScore2 && totalScore < maxScore1)
		{
			GameControl.control.maxScore2 = totalScore;			
			GameControl.control.maxScore3 = maxScore2;			
			GameControl.control.maxScore4 = maxScore3;			
			GameControl.control.maxScore5 = maxScore4;			
		}
		else if (totalScore >= maxScore1)
		{
			GameControl.control.maxScore1 = totalScore;			
			GameControl.control.maxScore2 = maxScore1;			
			GameControl.control.maxScore3 = maxScore2;			
			GameControl.control.maxScore4 = maxScore3;			
			GameControl.control.maxScore5 = maxScore4;			

		}
		else {
			Debug.Log("DOES WORK!!!");
		}


	}
	
	// Update is called once per frame
	void Update ()
	{
		if (count >= 0) 
		{
			
			count ++;
		}
		
		// A negative count marks the fade. Alpha is applied before it grows, so from a faderAlpha
		// of 0 the fader is opaque by about the 16th frame.
		if (count < 0) 
		{
			fader.color = new Color(0f,0f,0f,faderAlpha);
			//fade screen
			faderAlpha = faderAlpha +0.07f ;
			
			count = count -1;
			
		}
		//so you can leave the scene when the walls are up
		if (count > 200 && Input.GetButtonDown("Jump"))
		{
			count = -1;
		}

		if (count > 200 && Input.GetButtonDown("tomato"))
		{
			count = -1;
		}

		// Count starts at -1 and falls by one each frame, so it hits -100 only once, 99 frames
		// after the press. Saving and loading therefore run a single time.
		if (count == -100){
			
			GameControl.control.Save();
			Application.LoadLevel("Menu_Score_01");
			
			
		}

	}
	
	
}
