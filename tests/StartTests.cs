using UnityEngine;
using Xunit;

public class StartTests : Scene
{
	// The splash screen loads the save, ignores Jump until frame 100, then opens the input menu.
	[Fact]
	public void SplashLoadsTheSaveAndOpensTheInputMenu()
	{
		GameControl saved = Control();
		saved.totalpearls = 7;
		saved.savedGame = true;
		saved.Save();
		Engine.Reset();
		Application.persistentDataPath = saveFolder;

		GameControl control = Control();
		Build<SplashScreen>();
		Engine.Frames(50);
		Assert.Equal(7, control.totalpearls);
		Press("Jump");
		Assert.Equal("", Application.loadedLevelName);
		Engine.Frames(50);
		Press("Jump");
		Assert.Equal("Menu_Input_01", Application.loadedLevelName);
		Assert.True(GameControl.control == control);
	}

	// A save holding other types is refused; the start goes on with the values it had.
	[Fact]
	public void SplashOpensTheMenuByItselfAtFrame500AfterARefusedSave()
	{
		SaveOtherTypes();
		GameControl control = Control();
		control.totalpearls = 7;
		Build<SplashScreen>();
		Engine.Frames(499);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Frame();
		Assert.Equal("Menu_Input_01", Application.loadedLevelName);
		Assert.Equal(7, control.totalpearls);
	}

	[Fact]
	public void GameControlKeepsOneInstance()
	{
		GameControl first = Control();
		GameControl second = Control();
		Engine.Frame();
		Assert.True(GameControl.control == first);
		Assert.True(second == null);
		Application.LoadLevel("Menu_Input_01");
		Engine.Frame();
		Assert.True(first != null);
	}
}
