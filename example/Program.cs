using System;
using UnityEngine;

// Plays the engine's part for the first scene: the splash screen loads the save, then a Jump
// press after frame 100 opens the first menu.
public static class Program
{
	public static void Main()
	{
		GameObject control = new GameObject("GameControl");
		control.AddComponent<GameControl>();
		GameObject splash = new GameObject("SplashScreen");
		splash.AddComponent<SplashScreen>();

		Engine.Frames(101);
		Input.PressButton("Jump");
		Engine.Frame();

		Console.WriteLine("Save: " + Application.persistentDataPath + "/playerInfo.dat"
			+ (GameControl.control.savedGame ? " (saved game, day " + GameControl.control.dayCount + ", "
			+ GameControl.control.totalpearls + " pearls, " + GameControl.control.totalcoins + " coins)" : " (no saved game)"));
		Console.WriteLine("Level opened: " + Application.loadedLevelName);
	}
}
