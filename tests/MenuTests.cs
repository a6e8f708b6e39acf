/*
 * Tests for the menus and the save file. Each menu is built and driven either with axes and
 * buttons through Input and Press, or through its mouse handlers with SendMessage and pointer
 * hover scripts. The checks look at which highlight objects are active, which level loaded, and
 * what GameControl holds in memory and in the save file. Saved reads the file back into a
 * GameControl that never woke, and Values flattens the public fields GameControl declares into one
 * string, so a whole state compares in one assertion. Progress fills those fields with distinct
 * values, so erasing, saving and loading can be checked field by field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class MenuTests : Scene
{
	/// <summary>
	/// Highlight field names in selector order, so selector n matches names[n-1]; Shown looks them
	/// up by name.
	/// </summary>
	static readonly string[] InputItems = { "joystick", "keyboard" };
	static readonly string[] MainItems = { "newGame", "cont", "options", "score", "quit" };
	static readonly string[] SureItems = { "no", "yes" };
	static readonly string[] OptionItems = { "framerate", "bloom", "focus", "culling", "camY", "camX", "goBack" };
	/// <summary>
	/// Only public instance fields declared on GameControl itself, not inherited ones; Progress and
	/// Values both walk this list as the saved state.
	/// </summary>
	static readonly FieldInfo[] Fields = typeof(GameControl).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);

	// After the 20-frame delay Horizontal right moves to keyboard; confirming stores the choice,
	// saves it and opens that input's menu.
	[Theory]
	[InlineData(0f, "Jump", false, "Menu_Gamepad_01")]
	[InlineData(1f, "tomato", true, "Menu_Keyboard_01")]
	public void InputMenuStoresTheChoiceAndOpensItsMenu(float horizontal, string button, bool mouse, string level)
	{
		GameControl control = Control();
		// useMouse starts opposite to the expected result, so the assertion shows that the menu
		// wrote it.
		control.useMouse = !mouse;
		MenuInput menu = Build<MenuInput>();
		Input.SetAxis("Horizontal", horizontal);
		// Holding the axis for 21 frames moves the cursor once; the axis is then released and one
		// more frame lets the highlight update.
		Engine.Frames(21);
		Input.SetAxis("Horizontal", 0f);
		Engine.Frame();
		Assert.Equal(mouse ? "keyboard" : "joystick", Shown(menu, InputItems));
		Press(button);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(mouse, control.useMouse);
		Assert.Equal(mouse, Saved().useMouse);
	}

	[Fact]
	public void InputMenuMovesOnlyAfterTwentyFrames()
	{
		Control();
		MenuInput menu = Build<MenuInput>();
		Input.SetAxis("Horizontal", 1f);
		Engine.Frames(20);
		// The selector starts at 1 and moves on the 21st frame the axis is held, in either
		// direction.
		Assert.Equal(1, menu.selector);
		Engine.Frame();
		Assert.Equal(2, menu.selector);
		Input.SetAxis("Horizontal", -1f);
		Engine.Frames(20);
		Assert.Equal(2, menu.selector);
		Engine.Frame();
		Assert.Equal(1, menu.selector);
	}

	[Theory]
	[InlineData(1, "joyStick", false)]
	[InlineData(2, "keyBoard", true)]
	public void InputMenuHoverAndButtonsOpenTheMainMenu(int number, string handler, bool mouse)
	{
		GameControl control = Control();
		control.useMouse = !mouse;
		// The selector starts on the other item, so only the hover can bring it to number.
		MenuInput menu = Build<MenuInput>(wire: m => m.selector = 3 - number);
		Hover<MouseOverInputMenu>(menu, number);
		Engine.Frame();
		Assert.Equal(InputItems[number - 1], Shown(menu, InputItems));
		// SendMessage calls the menu's click handler by name, as a button would.
		menu.SendMessage(handler);
		Engine.Frame();
		Assert.Equal("Menu_Main_01", Application.loadedLevelName);
		Assert.Equal(mouse, control.useMouse);
		Assert.Equal(mouse, Saved().useMouse);
	}

	// With a save the cursor starts on continue, which opens the loading screen; the title
	// swings forward and back.
	[Fact]
	public void MainMenuContinuesASavedGame()
	{
		Control().savedGame = true;
		MenuMain menu = Build<MenuMain>();
		// After 11 frames the title has tilted 0.55 degrees and the cursor sits on cont; after 22
		// the title is upright again.
		Engine.Frames(11);
		Assert.Equal("cont", Shown(menu, MainItems));
		Assert.Equal(0.55f, menu.title.transform.eulerAngles.z, 0.001f);
		Engine.Frames(11);
		Assert.True(menu.title.transform.up == Vector3.up);
		Press("Jump");
		Assert.Equal("Menu_Loading_01", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(false, 1, "Jump", "newGameX", "Intro_Scene_01")]
	[InlineData(true, 1, "tomato", "newGameX", "Menu_Sure_01")]
	[InlineData(false, 2, "Jump", "contX", "Intro_Scene_01")]
	[InlineData(true, 3, "tomato", "optionsX", "Menu_Options_01")]
	[InlineData(true, 4, "Jump", "scoresX", "Menu_Score_01")]
	[InlineData(false, 5, "Jump", "quitX", "quit")]
	public void MainMenuConfirmAndButtonsOpenTheSameLevel(bool saved, int selector, string button, string handler, string level)
	{
		// With a save, newGame goes to the erase confirm; without one it starts the intro, and so
		// does cont.
		Control().savedGame = saved;
		MenuMain menu = Build<MenuMain>();
		Engine.Frame();
		// The selector is set directly, and one frame lets the highlight follow it.
		menu.selector = selector;
		Engine.Frame();
		Assert.Equal(MainItems[selector - 1], Shown(menu, MainItems));
		Press(button);
		Assert.Equal(level, Opened());
		// The level and the quit flag are cleared and a new menu is built, so the second half
		// shows that the handler alone opens the same place as the button.
		Application.loadedLevelName = "";
		Application.quitRequested = false;
		menu = Build<MenuMain>();
		Engine.Frame();
		menu.SendMessage(handler);
		Engine.Frame();
		Assert.Equal(level, Opened());
	}

	[Fact]
	public void MainMenuMovesOncePerRepeatDelayWithinOneToFive()
	{
		Control();
		MenuMain menu = Build<MenuMain>();
		Input.SetAxis("Vertical", -1f);
		// Holding down moves on frame 11, then once every 11 frames: the 60 frames that follow
		// reach 5 and stop there.
		Engine.Frames(10);
		Assert.Equal(1, menu.selector);
		Engine.Frame();
		Assert.Equal(2, menu.selector);
		Engine.Frames(10);
		Assert.Equal(2, menu.selector);
		Engine.Frames(60);
		Assert.Equal(5, menu.selector);
		Input.SetAxis("Vertical", 1f);
		// Reversing the axis moves on the very next frame, then runs back down to the lower bound
		// of 1.
		Engine.Frame();
		Assert.Equal(4, menu.selector);
		Engine.Frames(60);
		Assert.Equal(1, menu.selector);
	}

	[Theory]
	[InlineData(0, 1)]
	[InlineData(9, 5)]
	public void MainMenuClampsAHoverOutOfRange(int number, int clamped)
	{
		Control().savedGame = true;
		MenuMain menu = Build<MenuMain>();
		// Hover numbers 0 and 9 are clamped into the range 1 to 5.
		Hover<MouseOverMainMenu>(menu, number);
		Engine.Frame();
		Assert.Equal(clamped, menu.selector);
		Engine.Frame();
		Assert.Equal(MainItems[clamped - 1], Shown(menu, MainItems));
	}

	// "no" is the default and opens the main menu.
	[Fact]
	public void ConfirmEraseDefaultsToNo()
	{
		MenuSure menu = Build<MenuSure>();
		Engine.Frame();
		Assert.Equal("no", Shown(menu, SureItems));
		Press("Jump");
		Assert.Equal("Menu_Main_01", Application.loadedLevelName);
	}

	[Fact]
	public void ConfirmEraseMovesDownToYes()
	{
		MenuSure menu = Build<MenuSure>();
		Input.SetAxis("Vertical", -1f);
		// Holding down for 20 frames does not move; the 21st frame moves to yes, and the axis is
		// released before the highlight is checked.
		Engine.Frames(20);
		Assert.Equal(1, menu.selector);
		Engine.Frame();
		Input.SetAxis("Vertical", 0f);
		Engine.Frame();
		Assert.Equal("yes", Shown(menu, SureItems));
		Press("tomato");
		Assert.Equal("Menu_EraseData_01", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1, "noClick", "Menu_Main_01")]
	[InlineData(2, "yesClick", "Menu_EraseData_01")]
	public void ConfirmEraseHoverAndClick(int number, string handler, string level)
	{
		// Starting on the other item means the hover must set the selector.
		MenuSure menu = Build<MenuSure>(wire: m => m.selector = 3 - number);
		Hover<MouseOverSureMenu>(menu, number);
		Engine.Frame();
		Assert.Equal(SureItems[number - 1], Shown(menu, SureItems));
		menu.SendMessage(handler);
		Engine.Frame();
		Assert.Equal(level, Application.loadedLevelName);
	}

	// A new game clears all progress, keeps scores, tally, savedGame and settings, saves at
	// once and opens the intro after frame 180.
	[Fact]
	public void EraseDataClearsProgressAndKeepsScoresAndSettings()
	{
		GameControl control = Control();
		// Every field first gets a non-default value, so any field the erase leaves alone shows up
		// as a mismatch.
		Progress(control);
		// expected starts from GameControl's defaults and copies the kept fields from control;
		// maxHearts is expected at 3 rather than its default.
		GameControl expected = Spare();
		foreach (string kept in new[] { "maxScore1", "maxScore2", "maxScore3", "maxScore4", "maxScore5", "deadGrandmas", "savedGame", "useMouse", "framerate", "bloom", "focusBlur", "culling", "camY", "camX" })
			SetField(expected, kept, Field<object>(control, kept));
		expected.maxHearts = 3;
		Build<EraseData>();
		Engine.Frame();
		// The reset must be in memory and in the file after one frame.
		Assert.Equal(Values(expected), Values(control));
		Assert.Equal(Values(expected), Values(Saved()));
		Engine.Frames(179);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Frame();
		Assert.Equal("Intro_Scene_01", Application.loadedLevelName);
	}

	// A setting toggled with the keys is saved by the back entry, which opens the main menu.
	[Fact]
	public void OptionsBackWithTheKeysSavesTheSettings()
	{
		Control();
		MenuOptions menu = Build<MenuOptions>();
		// Jump on the first entry turns framerate on; holding down for 66 frames walks to goBack,
		// the seventh entry.
		Engine.Frames(10);
		Press("Jump");
		Input.SetAxis("Vertical", -1f);
		Engine.Frames(66);
		Input.SetAxis("Vertical", 0f);
		Engine.Frames(10);
		Assert.Equal("goBack", Shown(menu, OptionItems));
		Press("Jump");
		Assert.Equal("Menu_Main_01", Application.loadedLevelName);
		Assert.True(Saved().framerate);
	}

	[Theory]
	[InlineData(1, "framerate", "otherFramerate")]
	[InlineData(2, "bloom", "otherBloom")]
	[InlineData(3, "focusBlur", "otherFocus")]
	[InlineData(4, "culling", "otherCulling")]
	[InlineData(5, "camY", "otherCamY")]
	[InlineData(6, "camX", "otherCamX")]
	public void OptionsToggleEachSettingFromGameControl(int selector, string setting, string mark)
	{
		GameControl control = Control();
		// Each setting starts true, so both the flip of the value and the hiding of its mark can
		// be seen.
		SetField(control, setting, true);
		MenuOptions menu = Build<MenuOptions>(wire: m => m.selector = selector);
		Engine.Frames(10);
		Assert.Equal(OptionItems[selector - 1], Shown(menu, OptionItems));
		Assert.True(Field<GameObject>(menu, mark).activeSelf);
		Press("Jump");
		Engine.Frame();
		Assert.False(Field<bool>(control, setting));
		Assert.False(Field<GameObject>(menu, mark).activeSelf);
		// Horizontal toggles the setting too, but only on the 10th frame it is held.
		Input.SetAxis("Horizontal", 1f);
		Engine.Frames(9);
		Assert.False(Field<bool>(control, setting));
		Engine.Frame();
		Assert.True(Field<bool>(control, setting));
	}

	// The mouse back button saves the settings as the keys do.
	[Fact]
	public void OptionsBackWithTheMouseSavesTheSettings()
	{
		Control();
		// Selector 5 is camY: Jump turns it on, and then the mouse back handler must save it.
		MenuOptions menu = Build<MenuOptions>(wire: m => m.selector = 5);
		Engine.Frames(10);
		Press("Jump");
		menu.SendMessage("goBackButt");
		Engine.Frame();
		Assert.Equal("Menu_Main_01", Application.loadedLevelName);
		Assert.True(Saved().camY);
	}

	// The five scores and the tally are shown, "?" under the cover while it is 0; Jump goes
	// back only after frame 20.
	[Theory]
	[InlineData(0, "?", true)]
	[InlineData(3, "3", false)]
	public void ScoresShowTheTopFiveAndTheTally(int tally, string shown, bool covered)
	{
		GameControl control = Control();
		control.maxScore1 = 50;
		control.maxScore2 = 40;
		control.maxScore3 = 30;
		control.maxScore4 = 20;
		control.maxScore5 = 10;
		control.deadGrandmas = tally;
		MenuScore menu = Build<MenuScore>();
		// After 19 frames the texts are already filled, with maxScore1 to 5 shown in order.
		Engine.Frames(19);
		Assert.Equal("50 40 30 20 10", string.Join(" ", menu.max1.text, menu.max2.text, menu.max3.text, menu.max4.text, menu.max5.text));
		Assert.Equal(shown, menu.dead.text);
		Assert.Equal(covered, menu.cover.activeSelf);
		// This first Jump comes too early and stays on the score screen; the second goes back.
		Press("Jump");
		Assert.Equal("", Application.loadedLevelName);
		Press("Jump");
		Assert.Equal("Menu_Main_01", Application.loadedLevelName);
	}

	// The music starts on the first menu, a second copy leaves it alone, it stops on leaving
	// the menus and starts again on the next menu.
	[Theory]
	[InlineData("Intro_Scene_01")]
	[InlineData("BeachLevelTry08")]
	[InlineData("Menu_Loading_01")]
	[InlineData("Menu_EraseData_01")]
	public void MenuMusicPlaysOnceAcrossMenusAndStopsOutsideThem(string level)
	{
		// audioBegin is a static field on MenuMusic, reset here so that an earlier test cannot
		// decide this one.
		typeof(MenuMusic).GetField("audioBegin", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
		AudioSource music = Music();
		Application.LoadLevel("Menu_Main_01");
		Engine.Frame();
		// A second MenuMusic built on the next menu must leave its own source silent.
		AudioSource again = Music();
		Engine.Frame();
		Assert.True(music.isPlaying);
		Assert.False(again.isPlaying);
		// Every level in the data lies outside the menus, including the loading and erase screens,
		// so the music must stop within two frames.
		Application.LoadLevel(level);
		Engine.Frames(2);
		Assert.False(music.isPlaying);
		Application.LoadLevel("Menu_Main_01");
		Engine.Frame();
		Assert.True(Music().isPlaying);
	}

	// Every field, arrays included, comes back from the file on a fresh GameControl.
	[Fact]
	public void SaveThenLoadBringsBackEveryField()
	{
		GameControl control = Control();
		Progress(control);
		// Saved loads the file into a spare GameControl, so the comparison covers every declared
		// field, bool arrays included.
		control.Save();
		Assert.Equal(Values(control), Values(Saved()));
	}

	[Fact]
	public void LoadWithoutASaveKeepsTheValues()
	{
		GameControl control = Control();
		Progress(control);
		// No Save runs in this test, so Load is expected to leave the progress values unchanged.
		string before = Values(control);
		control.Load();
		Assert.Equal(before, Values(control));
	}

	[Fact]
	public void LoadRefusesAFileHoldingOtherTypes()
	{
		GameControl control = Control();
		SaveOtherTypes();
		// A file holding other types must make Load throw SerializationException rather than be
		// read.
		Assert.Throws<SerializationException>(() => control.Load());
	}

	// The names of the menu's highlight objects that are shown.
	static string Shown(MonoBehaviour menu, string[] names)
	{
		// The names are joined with commas, so matching one name also proves that no other
		// highlight is active; when none is active the result is empty.
		return string.Join(",", Array.FindAll(names, n => Field<GameObject>(menu, n).activeSelf));
	}

	// Builds a menu item's hover script on the menu's canvas, lets it start, and points at it.
	static void Hover<T>(MonoBehaviour menu, int number) where T : MonoBehaviour, IPointerEnterHandler, new()
	{
		T item = Build<T>(wire: h =>
		{
			SetField(h, "number", number);
			SetField(h, "canvas", menu.gameObject);
		});
		// One frame lets the hover script start before the pointer enters it.
		Engine.Frame();
		item.OnPointerEnter(new PointerEventData());
	}

	static string Opened()
	{
		// A quit request maps to "quit", so quitting and level loads compare as one string.
		return Application.quitRequested ? "quit" : Application.loadedLevelName;
	}

	static AudioSource Music()
	{
		// Each call builds a new MenuMusic with its own AudioSource and returns that source.
		return Build<MenuMusic>(wire: m => m.gameObject.AddComponent<AudioSource>()).GetComponent<AudioSource>();
	}

	// A GameControl that never woke, so it leaves GameControl.control alone.
	static GameControl Spare()
	{
		GameObject go = new GameObject("Spare");
		go.SetActive(false);
		return go.AddComponent<GameControl>();
	}

	// The save file read into a spare GameControl.
	GameControl Saved()
	{
		// Fails at once if there is no save file, instead of comparing against default values.
		Assert.True(File.Exists(SaveFile));
		GameControl saved = Spare();
		saved.Load();
		return saved;
	}

	// Gives every saved field a value of its own, none of them the default.
	static void Progress(GameControl c)
	{
		// i counts fields from 1: bools become true, ints become i, and any other field becomes i
		// + 0.5.
		int i = 0;
		foreach (FieldInfo f in Fields)
		{
			object value = f.GetValue(c);
			i++;
			if (value is bool[] old)
			{
				// A new array of the old length replaces the field's array; index i % n and the
				// last index are set, so field 3 with 10 entries sets 3 and 9.
				bool[] array = new bool[old.Length];
				array[i % array.Length] = array[array.Length - 1] = true;
				value = array;
			}
			else if (value is bool)
				value = true;
			else if (value is int)
				value = i;
			else
				value = i + 0.5f;
			f.SetValue(c, value);
		}
	}

	/// <summary>
	/// Each field becomes name=value on its own line; bool arrays are written as strings of 1 and
	/// 0, so {true, false, true} gives 101, because an array's ToString would not show its content.
	/// </summary>
	static string Values(GameControl c)
	{
		List<string> values = new List<string>();
		foreach (FieldInfo f in Fields)
		{
			object value = f.GetValue(c);
			if (value is bool[] array)
				value = new string(Array.ConvertAll(array, b => b ? '1' : '0'));
			values.Add(f.Name + "=" + value);
		}
		return string.Join("\n", values);
	}
}
