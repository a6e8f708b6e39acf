/*
 * Holds one save's state as public fields: position, counters, collected-item flags, minigame
 * scores and camera options. [Serializable] lets BinaryFormatter write and read an instance as a
 * whole. The bool arrays get fixed lengths when an instance is made, so any index into them must
 * stay below those lengths.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System;


// This data will save when the game is quit
[Serializable]
class PlayerData {
	// Player position
	public float charX;
	public float charY;
	public float charZ;

	public int totalcoins;
	public int totalpearls;

	//DayCount
	public int dayCount;
	public float hourCount;

	public int endingType = 0;

	//Hearts
	public bool heart1;
	public bool heart2;
	public bool heart3;
	public int maxHearts;

	public int kitten;

	//Field of Coins
	public bool[] coins = new bool[350];

	//Items for player abilities
	public bool leafHave;
	public bool tomatoHave;
	public bool featherHave;
	public bool shoesHave;
	public bool keyHave;
	public bool bubblesHave;
	public bool detectorHave;
	public bool flashlightHave;
	/// <summary>
	/// An int, unlike most ability fields, so it can hold a stage count rather than a yes or no.
	/// </summary>
	public int bellHave;
	public int chipHave;

	public int lightBulb;

	//gift boxes
	public bool[] giftboxes = new bool [22];

	//pearls
	public bool[] pearls = new bool[29];
	public bool fallenRock;
	public bool fallenBridge;
	public bool fallGuy;
	public int trial;
	public int totalCoquis;
	public int mirror;
	public bool wallGate;
	public int goldfish;
	public bool savedGame;
	/// <summary>
	/// Five entries each, indices 0 to 4.
	/// </summary>
	public bool[] payWalls = new bool[5];
	public bool[] coquis = new bool[5];

	//Minigames
	public int maxScore1;
	public int maxScore2;
	public int maxScore3;
	public int maxScore4;
	public int maxScore5;

	public int deadGrandmas;

	//Camera Maps Options
	public bool useMouse;
	public bool framerate;
	public bool bloom;
	public bool focusBlur;
	public bool culling;
	public bool camY;
	public bool camX;

}
