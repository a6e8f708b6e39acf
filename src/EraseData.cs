/*
 * Starts a new game. Start clears the progress fields of GameControl.control but keeps the high
 * scores, the death count, the saved-game flag and the display and control preferences, then
 * writes the result to disk with Save. Update then waits 181 frames before loading the intro
 * scene.
 */
using UnityEngine;

public class EraseData : MonoBehaviour 
{

	private int count;	

	/// <summary>
	/// Copies taken in Start before the reset and written back after it, so these values survive a
	/// new game.
	/// </summary>
	private int maxScore1;
	private int maxScore2;
	private int maxScore3;
	private int maxScore4;
	private int maxScore5;


	private int deadGrandmas;
	
	private bool savedGame;

	private bool useMouse;
	private bool frameRate;
	private bool bloom;
	private bool focusBlur;
	private bool culling;
	private bool camY;
	private bool camX;
	

	// Use this for initialization
	void Start () 
	{

		maxScore1 = GameControl.control.maxScore1;
		maxScore2 = GameControl.control.maxScore2;
		maxScore3 = GameControl.control.maxScore3;
		maxScore4 = GameControl.control.maxScore4;
		maxScore5 = GameControl.control.maxScore5;

		deadGrandmas = GameControl.control.deadGrandmas;

		savedGame = GameControl.control.savedGame;
		
		useMouse =GameControl.control.useMouse;
		frameRate = GameControl.control.framerate;
		bloom = GameControl.control.bloom;
		focusBlur = GameControl.control.focusBlur;
		culling = GameControl.control.culling;
		
		camY = GameControl.control.camY;
		camX = GameControl.control.camX;
		
		GameControl.control.totalcoins = 0;
		
		GameControl.control.charX = 0f;
		GameControl.control.charY = 0f;
		GameControl.control.charZ = 0f;
		
		GameControl.control.totalpearls = 0;
		
		GameControl.control.dayCount = 0;
		GameControl.control.hourCount = 0f;
		
		// Fresh arrays are all false, with the same sizes as the GameControl declarations (350
		// coins, 22 gift boxes, 29 pearls), so no collectible stays marked as found.
		GameControl.control.coins = new bool[350];
		GameControl.control.giftboxes = new bool[22];
		GameControl.control.pearls = new bool[29];
		
		GameControl.control.heart1 = false;
		GameControl.control.heart2 = false;
		GameControl.control.heart3 = false;
		GameControl.control.maxHearts = 3;
		
		GameControl.control.kitten= 0;
		
		GameControl.control.leafHave = false;		
		GameControl.control.tomatoHave = false;		
		GameControl.control.featherHave = false;		
		GameControl.control.shoesHave = false;		
		GameControl.control.keyHave = false;		
		GameControl.control.bubblesHave = false;		
		GameControl.control.detectorHave = false;		
		GameControl.control.flashlightHave = false;		
		GameControl.control.bellHave = 0;		
		GameControl.control.chipHave = 0;		
		GameControl.control.lightBulb = 0;		
		
		GameControl.control.payWalls = new bool[5];		
		GameControl.control.fallenRock = false;
		GameControl.control.fallenBridge = false;
		GameControl.control.fallGuy = false;	
		GameControl.control.trial = 0;

		GameControl.control.totalCoquis = 0;
		GameControl.control.coquis = new bool[5];		
		GameControl.control.mirror = 0;

		GameControl.control.wallGate = false;

		GameControl.control.goldfish = 0;
		
		// endingType goes back to 0, and the kept values are restored after it.
		GameControl.control.endingType = 0;
		GameControl.control.maxScore1 = maxScore1;
		GameControl.control.maxScore2 = maxScore2;
		GameControl.control.maxScore3 = maxScore3;
		GameControl.control.maxScore4 = maxScore4;
		GameControl.control.maxScore5 = maxScore5;

		GameControl.control.deadGrandmas = deadGrandmas;
		
		GameControl.control.savedGame = savedGame;

		GameControl.control.useMouse = useMouse;
		GameControl.control.framerate = frameRate;
		GameControl.control.bloom = bloom;
		GameControl.control.focusBlur = focusBlur;
		GameControl.control.culling = culling;
		
		GameControl.control.camY = camY;
		GameControl.control.camX = camX;
		
		// Save recreates the save file with the cleared state at once, so the erased progress
		// replaces the old save even if the player quits right away.
		GameControl.control.Save();

		
	}
	

	void Update()
	{
		// Count stops at 200, so once it passes 180 the intro scene load is requested on every
		// frame until the scene changes.
		if (count < 200) 
		{
			count ++;
		}

		if (count > 180) 
		{
			Application.LoadLevel("Intro_Scene_01");

		}
		
	}

}
