using UnityEngine;

/// <summary>
/// Plays menu music once and keeps it across menu scenes; the static flag stops a second copy from
/// playing when a menu scene reloads.
/// </summary>
public class MenuMusic : MonoBehaviour
{

	static bool audioBegin = false;


	void Awake ()
	{
		if (!audioBegin) {
			GetComponent <AudioSource> ().Play ();
			DontDestroyOnLoad (gameObject);
			audioBegin = true;
		}
	}

	void Update ()
	{
		// Music stops and goes on entering the game, loading, intro or erase scenes; clearing the
		// flag lets the next menu's copy start it again.
		if (Application.loadedLevelName == "BeachLevelTry08" || Application.loadedLevelName == "Menu_Loading_01" || Application.loadedLevelName == "Intro_Scene_01" || Application.loadedLevelName == "Menu_EraseData_01") {
			GetComponent <AudioSource> ().Stop ();
			audioBegin = false;
			Destroy (gameObject);
		}
	}
}
