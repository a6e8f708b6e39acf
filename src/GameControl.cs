using UnityEngine;

using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

using UnityEngine.UI;

/// <summary>
/// Single persistent store of all progress and settings, kept across scene loads and written to
/// disk.
/// </summary>
public class GameControl : MonoBehaviour
{
	/// <summary>
	/// Shared instance set by the first GameControl to wake; later copies destroy themselves.
	/// </summary>
	public static GameControl control;

	//where the player was before entering a level.
	public float charX;
	public float charY;
	public float charZ;

	//how many coins you have
	public int totalcoins;
	public int totalpearls;

	//how many days have passed since opening
	public int dayCount;

	//Current time
	public float hourCount;

	//bool to see all the coins that have been found. To set them as deactivated as the game loads
	public bool[] coins = new bool[350];
	public bool[] giftboxes = new bool[22];
	public bool[] pearls = new bool[29];

	//records which heats the player has now
	public bool heart1;
	public bool heart2;
	public bool heart3;

	//records max hearts
	public int maxHearts;

	//records how many kitten found in cages (final ending tracker)
	public int kitten;

	//records which tools the player has. 
	public bool leafHave;
	public bool tomatoHave;
	public bool featherHave;
	public bool shoesHave;
	public bool keyHave;
	public bool bubblesHave;
	public bool detectorHave;
	public bool flashlightHave;
	public int bellHave;
	public int chipHave;
	public int lightBulb;

	//records paywalls
	public bool[] payWalls = new bool[5];

	//records the falling rock
	public bool fallenRock;

	//records the falling bridge
	public bool fallenBridge;

	//records the falling guy
	public bool fallGuy;

	//records which red coqui in the trial have been picked up and the total of them
	public bool[] coquis = new bool[5];
	public int trial;
	public int totalCoquis;
	
	//records which hand mirrors the players have
	public int mirror;

	//records the wall gate
	public bool wallGate;

	//Goldfish
	public int goldfish;
	
	//records wether a player has a save game
	public bool savedGame;

	//the score for all time
	public int maxScore1;
	public int maxScore2;
	public int maxScore3;
	public int maxScore4;
	public int maxScore5;
	public int deadGrandmas;
	
	//records set preferences
	public bool useMouse;
	public bool framerate;
	public bool bloom;
	public bool focusBlur;
	public bool culling;
	public bool camY;
	public bool camX;
	
	//records the ending the player sees
	public int endingType;


	void Awake () 
	{
		//Check if the instance of the Game Control already exists
		if (control == null) 
		{

			//if not, set it to this.
			DontDestroyOnLoad(gameObject);
			control = this;

		}
		else if (control != this)
		{
			//if it does already exist, destroy this copy.
			Destroy(gameObject);

		}

	}

	/// <summary>
	/// Overwrites the single save file with every field; the arrays are stored by reference at
	/// serialize time.
	/// </summary>
	public void Save()
	{
		//Convert the data into binary.
		BinaryFormatter bf = new BinaryFormatter();
		
		// File.Create truncates an existing save, so a failure mid-write can leave it incomplete.
		FileStream file = File.Create(Application.persistentDataPath + "/playerInfo.dat");
		//create a new file to be saved as a new file every time, or to overwrite the old one

		PlayerData data = new PlayerData();
		
	    data.totalcoins = totalcoins;
		
		//SETTING THE CHARACTERS POSITION
		data.charX = charX;
		data.charY = charY;
		data.charZ = charZ;
		
		//pearls
		data.totalpearls = totalpearls;
		
		//days of life
		data.dayCount = dayCount;
		
		//game time
		data.hourCount = hourCount;
		
		//save all the falgs for the seperate things collecitble, tools, pearls, coins, lights, chippies.
		data.coins = coins;
		
		data.giftboxes = giftboxes;
		
		data.pearls = pearls;
		

		//save hearts
		data.heart1 = heart1;
		data.heart2 = heart2;
		data.heart3 = heart3;
		
		data.maxHearts = maxHearts;
		
		data.kitten = kitten;
		
		data.leafHave = leafHave;
		data.tomatoHave = tomatoHave;
		data.featherHave = featherHave;
		data.shoesHave = shoesHave;
		data.keyHave = keyHave;
		data.bubblesHave = bubblesHave;
		data.detectorHave = detectorHave;
		data.flashlightHave = flashlightHave;
		data.bellHave = bellHave;
		data.chipHave = chipHave;
		data.lightBulb = lightBulb;
		
		data.payWalls = payWalls;
		
		data.fallenRock = fallenRock;
		data.fallenBridge = fallenBridge;
		data.fallGuy = fallGuy;	
		
		data.trial = trial;
		
		data.totalCoquis = totalCoquis;
		
		data.coquis = coquis;
		
		
		data.mirror = mirror;
		
		data.wallGate = wallGate;
		
		data.goldfish = goldfish;
		
		data.savedGame = savedGame;
		
		data.maxScore1 = maxScore1;
		data.maxScore2 = maxScore2;
		data.maxScore3 = maxScore3;
		data.maxScore4 = maxScore4;
		data.maxScore5 = maxScore5;
		data.deadGrandmas = deadGrandmas;
		
		
		data.useMouse = useMouse;
		data.framerate = framerate;
		data.bloom = bloom;
		data.focusBlur = focusBlur;
		data.culling = culling;
		data.camY = camY;
		data.camX = camX;
		
		data.endingType = endingType;
		
		//save them in as a file using the data as the player data structure and the file as the file its saved to.
		try
		{
			bf.Serialize(file, data);
		}
		finally
		{
			file.Close();
		}

	}

	/// <summary>
	/// Does nothing when no save file exists, leaving current values in place.
	/// </summary>
	public void Load()
	{
		//load the things saved by open an existing file
		if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
		{	
			//set binary fromatter to function open what we save above
			BinaryFormatter bf = new BinaryFormatter();
			//only the save data types may be read back from the file
			bf.Binder = new SaveDataBinder();

			//open the existing file
			FileStream file = File.Open(Application.persistentDataPath + "/playerInfo.dat", FileMode.Open);

			//create a player data list. save load data as what is found by deserializing the saved file,
			//and converting its contents to the PlayerData type
			PlayerData data;
			try
			{
				data = (PlayerData)bf.Deserialize(file);
			}
			finally
			{
				//close file, also when the save is refused
				file.Close();
			}
		
			//FROM THE FILE, SAVE THE CONTENTS TO A VARIABLE TO BE USED FOR REFERENCE
			totalcoins = data.totalcoins;

		
			//GET THE COORDINATES OF THE CHARACTER
			charX = data.charX;
			charY = data.charY;
			charZ = data.charZ;

			//PEARLS
			totalpearls = data.totalpearls;
		
			//TIME
			dayCount = data.dayCount;
		
			//TIME
			hourCount = data.hourCount;
		
			//coins
			coins= data.coins;
		
			giftboxes = data.giftboxes;
		
			pearls = data.pearls;
		
			//Hearts
			heart1 = data.heart1;
			heart2 = data.heart2;
			heart3 = data.heart3;
		
			maxHearts = data.maxHearts;
		
			kitten = data.kitten;
	
			//tools
	
			leafHave = data.leafHave;
			tomatoHave = data.tomatoHave;
			featherHave = data.featherHave;
			shoesHave = data.shoesHave;
			keyHave = data.keyHave;
			bubblesHave = data.bubblesHave;
			detectorHave = data.detectorHave;
			flashlightHave = data.flashlightHave;
			bellHave = data.bellHave;
			chipHave = data.chipHave;
			lightBulb = data.lightBulb;
		
			payWalls = data.payWalls;
		
			fallenRock = data.fallenRock;
			fallenBridge = data.fallenBridge;
			fallGuy = data.fallGuy;		
		
			trial = data.trial;
		
			totalCoquis = data.totalCoquis;
		
			coquis = data.coquis;
		
			mirror = data.mirror;
		
			wallGate = data.wallGate;
		
			goldfish = data.goldfish;
		
			savedGame = data.savedGame;
		
			maxScore1 = data.maxScore1;
			maxScore2 = data.maxScore2;
			maxScore3 = data.maxScore3;
			maxScore4 = data.maxScore4;
			maxScore5 = data.maxScore5;
		
			deadGrandmas = data.deadGrandmas;

			useMouse = data.useMouse;
			 framerate = data.framerate;
			 bloom = data.bloom ;
			 focusBlur = data.focusBlur;
			 culling = data.culling ;
			 camY   = data.camY ;
			 camX =data.camX;
		
			endingType = data.endingType;

		}
	}

	//restricts what the save file may contain to the player data and plain values
	private sealed class SaveDataBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			// PlayerData is matched by name alone so saves still bind when the assembly name
			// differs.
			if (typeName == typeof(PlayerData).FullName)
			{
				return typeof(PlayerData);
			}

			Type type = Type.GetType(typeName + ", " + assemblyName);

			if (type != null && (type.IsPrimitive || type == typeof(string) || (type.IsArray && type.GetElementType().IsPrimitive)))
			{
				return type;
			}

			throw new SerializationException("Unexpected type in save file: " + typeName);
		}
	}

}
