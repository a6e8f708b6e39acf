/*
 * Tests the quest scripts by building each script through Scene's Build, setting quest values on a
 * GameControl made by Control, and driving the scripts with trigger messages from Touch and Jump
 * presses from Talk. Talk plays a cutscene until its script compares equal to null, and the test
 * takes that as a level having opened. Back then reads the return point from the static
 * GameControl.control. Most tests call Control before building the scripts they check, and many
 * add one Engine.Frame after Build before touching or checking the built objects.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuestTests : Scene
{
	// Hides the fields named prefix plus more (saying2, text0, ...), as the scene holds them
	// until shown.
	static void Hide(MonoBehaviour script, string prefix)
	{
		// Only public fields are read. A name must start with the prefix and be longer than it, so
		// "saying" hides saying2 and saying24 but never a field named exactly "saying". Values
		// that are not Unity objects fail the pattern and are skipped. For a component, its
		// GameObject is deactivated.
		foreach (FieldInfo f in script.GetType().GetFields())
			if (f.Name.StartsWith(prefix) && f.Name != prefix && f.GetValue(script) is UnityEngine.Object o)
				(o as GameObject ?? ((Component)o).gameObject).SetActive(false);
	}

	// Plays a dialogue scene with Jump every sixth frame until it opens a level. Returns the lines
	// shown; every speaker label on the way reads "Name:" or is blank.
	static HashSet<string> Talk(MonoBehaviour scene)
	{
		// Fill gives every empty Text field a new, active GameObject, so without this step every
		// saying line would count as shown on the first check.
		Hide(scene, "saying");
		HashSet<string> shown = new HashSet<string>();
		// Unity's overloaded comparison makes a destroyed script equal null, which ends the loop.
		// The cap is 300 rounds of six frames each, so at most 1800 frames.
		for (int i = 0; i < 300 && scene != null; i++)
		{
			// Press holds Jump for one frame, and Frames(5) follows, so each round is six frames.
			Press("Jump");
			Engine.Frames(5);
			// Lines are sampled once per round, so a line shown and hidden again between two
			// samples is not recorded.
			foreach (FieldInfo f in scene.GetType().GetFields())
				if (f.Name.StartsWith("saying") && ((Text)f.GetValue(scene)).gameObject.activeSelf)
					shown.Add(f.Name);
			// The label may be blank after trimming or end in a colon: "Explorer:" passes, while
			// "Explorer" fails with a message naming the text.
			string label = Field<Text>(scene, "person").text;
			Assert.True(label.Trim() == "" || label.EndsWith(":"), "label " + label);
		}
		// Reaching 300 rounds with the script still alive fails here.
		Assert.True(scene == null, "the scene opened no level");
		return shown;
	}

	// The scene ended in the beach level at its return point.
	static void Back(float x, float y, float z)
	{
		// Reads the static GameControl.control, not a test's local variable, and compares the
		// three coordinates as one Vector3.
		GameControl c = GameControl.control;
		Assert.Equal("BeachLevelTry08", Application.loadedLevelName);
		Assert.Equal(new Vector3(x, y, z), new Vector3(c.charX, c.charY, c.charZ));
	}

	// The princess gives the mirror (1), the chancellor (2), the soldier (3) and the maid (5)
	// pass it on, the princess takes it back (6); then pearl six shows on the beach.
	[Fact]
	public void MirrorQuestGoesRoundTheCastle()
	{
		GameControl control = Control();
		// The first princess talk takes mirror from 0 to 1, with no return point checked.
		Talk(Build<CutscenePrincess>());
		Assert.Equal(1, control.mirror);
		Talk(Build<CutsceneChancellor>());
		Assert.Equal(2, control.mirror);
		Back(-77.401f, 3.653f, 10.791f);
		Talk(Build<CutsceneSoldier>());
		Assert.Equal(3, control.mirror);
		Back(-79.984f, 4.246f, 3.08f);
		// The maid moves mirror from 3 straight to 5, so the value 4 is never seen in this
		// sequence.
		Talk(Build<CutsceneMaid>());
		Assert.Equal(5, control.mirror);
		Back(-66.984f, 2.559f, 8.454f);
		// The second princess talk starts with mirror at 5, and it must reach saying21 while
		// taking mirror to 6.
		Assert.Contains("saying21", Talk(Build<CutscenePrincess>()));
		Assert.Equal(6, control.mirror);
		Back(-77.99f, 3.653f, 10.927f);

		// pearlSix starts hidden, so its showing after one frame comes from the HUD reading mirror
		// 6 with pearl six not owned.
		CoinsAndPearls hud = Build<CoinsAndPearls>(wire: c => c.pearlSix.SetActive(false));
		Engine.Frame();
		Assert.True(hud.pearlSix.activeSelf);
	}

	[Theory]
	[InlineData(6, true)]
	[InlineData(5, false)]
	public void PearlSixStaysHiddenWhenOwnedOrBeforeTheMirrorIsBack(int mirror, bool owned)
	{
		GameControl control = Control();
		control.mirror = mirror;
		// pearls is indexed by the pearl's number, here 6. In either case one of the two
		// conditions for showing the pearl is missing.
		control.pearls[6] = owned;
		CoinsAndPearls hud = Build<CoinsAndPearls>(wire: c => c.pearlSix.SetActive(false));
		Engine.Frame();
		Assert.False(hud.pearlSix.activeSelf);
	}

	// Each dialogue picks its branch by the quest value read at the start; these branches talk
	// and leave the value as it is.
	[Theory]
	[InlineData(typeof(CutscenePrincess), "mirror", 1, "saying11")]
	[InlineData(typeof(CutscenePrincess), "mirror", 3, "saying14")]
	[InlineData(typeof(CutscenePrincess), "mirror", 6, "saying22")]
	[InlineData(typeof(CutsceneChancellor), "mirror", 0, "saying2")]
	[InlineData(typeof(CutsceneChancellor), "mirror", 2, "saying13")]
	[InlineData(typeof(CutsceneChancellor), "mirror", 5, "saying17")]
	[InlineData(typeof(CutsceneChancellor), "mirror", 6, "saying20")]
	[InlineData(typeof(CutsceneSoldier), "mirror", 0, "saying2")]
	[InlineData(typeof(CutsceneSoldier), "mirror", 1, "saying4")]
	[InlineData(typeof(CutsceneSoldier), "mirror", 4, "saying18")]
	[InlineData(typeof(CutsceneSoldier), "mirror", 6, "saying20")]
	[InlineData(typeof(CutsceneMaid), "mirror", 0, "saying2")]
	[InlineData(typeof(CutsceneMaid), "mirror", 2, "saying6")]
	[InlineData(typeof(CutsceneMaid), "mirror", 5, "saying19")]
	[InlineData(typeof(CutsceneMaid), "mirror", 6, "saying22")]
	[InlineData(typeof(Cutscene_Church), "bellHave", 0, "saying2")]
	[InlineData(typeof(Cutscene_Church), "bellHave", 3, "saying18")]
	[InlineData(typeof(Cutscene_CatLady), "kitten", 1, "saying10")]
	[InlineData(typeof(Cutscene_CatLady), "kitten", 4, "saying23")]
	[InlineData(typeof(Cutscene_Nerderico), "chipHave", 0, "saying2")]
	[InlineData(typeof(Cutscene_Nerderico), "chipHave", 2, "saying17")]
	[InlineData(typeof(Cutscene_Lighthouse), "lightBulb", 0, "saying2")]
	[InlineData(typeof(Cutscene_Lighthouse), "lightBulb", 2, "saying15")]
	[InlineData(typeof(Cutscenes_Witch), "totalCoquis", 3, "saying11")]
	[InlineData(typeof(Cutscenes_Witch), "totalCoquis", 7, "saying18")]
	public void DialogueBranchFollowsTheQuestValue(Type scene, string quest, int value, string line)
	{
		GameControl control = Control();
		// SetField boxes an int, so the named field must be an int field; Field<int> below casts
		// it back the same way.
		SetField(control, quest, value);
		Assert.Contains(line, Talk(Build(scene)));
		// For example, the chancellor with mirror 2 shows saying13 and leaves mirror at 2, whereas
		// in the mirror quest the chancellor took it from 1 to 2.
		Assert.Equal(value, Field<int>(control, quest));
		Assert.Equal("BeachLevelTry08", Application.loadedLevelName);
	}

	// The bell is picked up (1), given to the church (2), and leaving the ghost then frees
	// it (3) and shows the pearl.
	[Fact]
	public void BellQuestFreesTheGhost()
	{
		GameControl control = Control();
		// The icon is hidden before activation, so only the pickup can show it.
		BellCollect bell = Build<BellCollect>(wire: b => b.bellIcon.SetActive(false));
		Engine.Frame();
		Touch(bell, "OnTriggerEnter");
		Assert.Equal(1, control.bellHave);
		Assert.True(bell.bellIcon.activeSelf);
		// Picking up the bell deactivates the bell's own object.
		Assert.False(bell.gameObject.activeSelf);
		Talk(Build<Cutscene_Church>());
		Assert.Equal(2, control.bellHave);
		Back(-56.198f, 7.71f, 165.99f);

		// The ghost's camara gets a real CameraFollow. Hide clears textNext, textText and the
		// ghost's other text fields.
		GhostTalkCube ghost = Build<GhostTalkCube>(wire: g => { g.camara = Cam().gameObject; Hide(g, "text"); });
		Engine.Frame();
		Assert.False(ghost.pearl.activeSelf);
		Touch(ghost, "OnTriggerEnter");
		Assert.True(ghost.textNext.activeSelf);
		Touch(ghost, "OnTriggerExit");
		// Leaving the ghost with bellHave at 2 moves it to 3.
		Assert.Equal(3, control.bellHave);
		Assert.False(ghost.ghost.activeSelf);
		Assert.True(ghost.pearl.activeSelf);
	}

	[Fact]
	public void GhostWithoutTheBellGivenOnlyHints()
	{
		GameControl control = Control();
		// bellHave 1 means the bell is held but not yet given to the church, so the ghost gives
		// only hints and the value stays.
		control.bellHave = 1;
		GhostTalkCube ghost = Build<GhostTalkCube>(wire: g => { g.camara = Cam().gameObject; Hide(g, "text"); });
		Engine.Frame();
		Touch(ghost, "OnTriggerEnter");
		Assert.True(ghost.textText.activeSelf);
		Touch(ghost, "OnTriggerExit");
		Assert.Equal(1, control.bellHave);
		Assert.True(ghost.ghost.activeSelf);
		Assert.False(ghost.pearl.activeSelf);
	}

	// The cat lady starts the search (1), sends the brown kitten back (2 -> 1) and keeps the
	// gray one (3 -> 4); the crate is gone after.
	[Fact]
	public void CatLadyTakesOnlyTheRightKitten()
	{
		GameControl control = Control();
		Talk(Build<Cutscene_CatLady>());
		Assert.Equal(1, control.kitten);
		Back(-8.15f, 0.705f, 12.81f);

		// Each pick builds a fresh HUD, finder and pickup, wiring the pickup to both. The kitten
		// value, 2 or 3, must reach GameControl and the HUD alike.
		kittenFinder Pick(int kitten)
		{
			CoinsAndPearls hud = Build<CoinsAndPearls>();
			kittenFinder finder = Build<kittenFinder>(wire: k => k.coinsPearls = hud.gameObject);
			getKitten pickup = Build<getKitten>(wire: k =>
			{
				k.setKitten = kitten;
				k.coinsPearls = hud.gameObject;
				k.kittenInv = finder.gameObject;
			});
			Engine.Frame();
			Assert.True(pickup.rightKitten.activeSelf);
			Touch(pickup, "OnTriggerEnter");
			Engine.Frame();
			Assert.Equal(kitten, control.kitten);
			Assert.Equal(kitten, hud.kitten);
			Assert.False(pickup.rightKitten.activeSelf);
			return finder;
		}

		kittenFinder brown = Pick(2);
		Assert.True(brown.kittenBrown.activeSelf);
		Assert.False(brown.kittenGray.activeSelf);
		// After the brown kitten (2) the cat lady puts the value back to 1, which lets the gray
		// one be picked next.
		Talk(Build<Cutscene_CatLady>());
		Assert.Equal(1, control.kitten);

		kittenFinder gray = Pick(3);
		Assert.True(gray.kittenGray.activeSelf);
		Assert.False(gray.kittenBrown.activeSelf);
		Talk(Build<Cutscene_CatLady>());
		Assert.Equal(4, control.kitten);

		// With kitten at 4, a new finder hides its crate on its first frame.
		kittenFinder after = Build<kittenFinder>();
		Engine.Frame();
		Assert.False(after.crate.activeSelf);
	}

	// The chip taken to Nerderico (1 -> 2), which powers the teleporter (WorldTests).
	[Fact]
	public void ChipGivenToNerdericoPowersTheTeleporter()
	{
		GameControl control = Control();
		chipCollect chip = Build<chipCollect>(wire: c => c.chipIcon.SetActive(false));
		Engine.Frame();
		Touch(chip, "OnTriggerEnter");
		Assert.Equal(1, control.chipHave);
		Assert.True(chip.chipIcon.activeSelf);
		Assert.False(chip.gameObject.activeSelf);
		Talk(Build<Cutscene_Nerderico>());
		Assert.Equal(2, control.chipHave);
		Back(-33.12f, 3.45f, -5.49f);
	}

	// The bulb taken to the lighthouse (1 -> 2) lights the beams and brings the boat and the
	// pearl.
	[Fact]
	public void BulbGivenToTheLighthouseLightsTheBeams()
	{
		GameControl control = Control();
		LightBulbCollect bulb = Build<LightBulbCollect>(wire: b => b.bulbIcon.SetActive(false));
		Engine.Frame();
		Assert.False(bulb.lightBeams.activeSelf);
		Touch(bulb, "OnTriggerEnter");
		Assert.Equal(1, control.lightBulb);
		Assert.True(bulb.bulbIcon.activeSelf);
		Assert.False(bulb.gameObject.activeSelf);
		Talk(Build<Cutscene_Lighthouse>());
		Assert.Equal(2, control.lightBulb);
		Back(16.451f, 1.112f, -5.528f);

		bulb = Build<LightBulbCollect>();
		Engine.Frame();
		Assert.True(bulb.lightBeams.activeSelf && bulb.boat.activeSelf && bulb.pearl.activeSelf);
		Assert.False(bulb.nerdTalk1.activeSelf);
	}

	// The witch starts the hunt (1), five coquis are caught (6) with the count image shown,
	// the witch ends it (7) and the crate is gone.
	[Fact]
	public void CoquiHuntStartsAndEndsWithTheWitch()
	{
		GameControl control = Control();
		control.hourCount = 12f;
		Talk(Build<Cutscenes_Witch>());
		Assert.Equal(1, control.totalCoquis);
		Back(-58.49f, 26.22f, 64.28f);

		// Builds a counter wired to the given HUD and a fresh TimeCounter. Its have fields are
		// hidden, so only the script can show a count image.
		coquisHave Counter(CoinsAndPearls hud)
		{
			return Build<coquisHave>(wire: h =>
			{
				h.coinsPearls = hud.gameObject;
				h.timeCount = Build<TimeCounter>().gameObject;
				Hide(h, "have");
			});
		}
		CoinsAndPearls hud = Build<CoinsAndPearls>();
		coquisHave have = Counter(hud);
		List<CoquiCollect> coquis = new List<CoquiCollect>();
		for (int n = 1; n <= 5; n++)
			coquis.Add(Build<CoquiCollect>(wire: c => { c.coquiNum = n; c.coinsPearls = hud.gameObject; }));
		Engine.Frame();
		Assert.All(coquis, c => Assert.True(c.gameObject.activeSelf));
		Touch(coquis[0], "OnTriggerEnter");
		Engine.Frame();
		Assert.True(have.haveOne.activeSelf);
		// All five are touched here, so the first coqui is touched twice. A total of 6 rather than
		// 7 shows the second touch added nothing.
		coquis.ForEach(c => Touch(c, "OnTriggerEnter"));
		Engine.Frame();
		// The coquis array has five entries indexed from 0; coqui number n maps to index n-1, as
		// the test below relies on.
		Assert.Equal(new[] { true, true, true, true, true }, control.coquis);
		Assert.Equal(6, control.totalCoquis);
		Assert.True(have.haveFive.activeSelf);
		Assert.False(have.haveOne.activeSelf);

		Talk(Build<Cutscenes_Witch>());
		Assert.Equal(7, control.totalCoquis);
		have = Counter(Build<CoinsAndPearls>());
		Engine.Frame();
		// A destroyed crate compares equal to null through Unity's overload.
		Assert.True(have.crate == null);
		Assert.True(have.guyTalkAfter.activeSelf);
	}

	// Once the hunt is over, the coquis' song fades in at night up to half volume.
	[Fact]
	public void CoquiSongFadesInAtNightAfterTheHunt()
	{
		GameControl control = Control();
		control.totalCoquis = 7;
		// With the hunt over (7) and the hour at 20, the song should fade in.
		control.hourCount = 20f;
		coquisHave have = Build<coquisHave>(wire: h =>
		{
			h.coinsPearls.AddComponent<CoinsAndPearls>();
			h.timeCount.AddComponent<TimeCounter>();
			h.coquiSounds.AddComponent<AudioSource>().volume = 0f;
		});
		Engine.Frames(60);
		// The volume starts at 0 and must reach 0.5 within 60 frames, checked to one decimal.
		Assert.Equal(0.5, have.coquiSounds.GetComponent<AudioSource>().volume, 1);
	}

	[Fact]
	public void CoquisHideBeforeTheHuntAndOnceCaught()
	{
		GameControl control = Control();
		CoinsAndPearls hud = Build<CoinsAndPearls>();
		CoquiCollect early = Build<CoquiCollect>(wire: c => { c.coquiNum = 1; c.coinsPearls = hud.gameObject; });
		Engine.Frame();
		// With totalCoquis still at its default, a coqui hides on its first frame.
		Assert.False(early.gameObject.activeSelf);

		control.totalCoquis = 2;
		// Index 2 marks coqui number 3 as caught, so that coqui hides while number 2 stays shown.
		control.coquis[2] = true;
		CoquiCollect caught = Build<CoquiCollect>(wire: c => { c.coquiNum = 3; c.coinsPearls = hud.gameObject; });
		CoquiCollect free = Build<CoquiCollect>(wire: c => { c.coquiNum = 2; c.coinsPearls = hud.gameObject; });
		Engine.Frame();
		Assert.False(caught.gameObject.activeSelf);
		Assert.True(free.gameObject.activeSelf);
	}

	// A goldfish adds one to the count; with six the fisherman says so and leaving shows the
	// pearl.
	[Fact]
	public void SixthGoldfishBringsTheFishermansPearl()
	{
		GameControl control = Control();
		// Starting at 5, one catch makes the sixth fish.
		control.goldfish = 5;
		GoldfishCollect fish = Build<GoldfishCollect>();
		// Caught before its first frame, when most fish remove themselves at random.
		Touch(fish, "OnTriggerEnter");
		Engine.Frame();
		Assert.Equal(6, control.goldfish);
		Assert.True(fish == null);

		GoldfishFisherman man = Fisherman();
		Touch(man, "OnTriggerEnter");
		Assert.True(man.textBox.activeSelf && man.text6.activeSelf);
		Assert.False(man.text5.activeSelf);
		Touch(man, "OnTriggerExit");
		Assert.False(man.textBox.activeSelf || man.text6.activeSelf);
		Assert.True(man.pearl.activeSelf);
	}

	[Theory]
	[InlineData(5, false, "text5", false)]
	[InlineData(12, false, "text9", true)]
	[InlineData(6, true, "text6", false)]
	public void FishermanTalksByTheCountAndGivesOnePearl(int fish, bool owned, string text, bool pearl)
	{
		GameControl control = Control();
		control.goldfish = fish;
		// Pearl 24 is the fisherman's. The cases are 5 fish, which gives text5 and no pearl; 12
		// fish, which gives text9 and the pearl; and 6 fish with the pearl owned, which gives
		// text6 and no pearl.
		control.pearls[24] = owned;
		GoldfishFisherman man = Fisherman();
		Touch(man, "OnTriggerEnter");
		Assert.True(Field<GameObject>(man, text).activeSelf);
		Touch(man, "OnTriggerExit");
		Assert.Equal(pearl, man.pearl.activeSelf);
	}

	static GoldfishFisherman Fisherman()
	{
		// The pearl and every text field start hidden, so any that shows was turned on by the
		// fisherman script. The frame that follows lets the script run once before the first
		// touch.
		GoldfishFisherman man = Build<GoldfishFisherman>(wire: f =>
		{
			f.camara = Cam().gameObject;
			f.pearl.SetActive(false);
			Hide(f, "text");
		});
		Engine.Frame();
		return man;
	}

	[Fact]
	public void GoldfishSwimOnlyWhileThePlayerIsInTheZone()
	{
		GameObject goldfish = Engine.Prefab(new GameObject("Goldfish"));
		// The tag is set on the object Prefab returns.
		goldfish.tag = "Goldfish";
		SpawnGoldfish pond = Build<SpawnGoldfish>(wire: s => s.goldfish = goldfish);
		SpawnGoldfishBridge bridge = Build<SpawnGoldfishBridge>(wire: s => s.goldfish = goldfish);
		Touch(pond, "OnTriggerEnter");
		Touch(bridge, "OnTriggerEnter");
		Engine.Frame();
		// Entering both zones yields eight Goldfish-tagged objects after one frame; leaving both
		// leaves none.
		Assert.Equal(8, GameObject.FindGameObjectsWithTag("Goldfish").Length);
		Touch(pond, "OnTriggerExit");
		Touch(bridge, "OnTriggerExit");
		Engine.Frame();
		Assert.Empty(GameObject.FindGameObjectsWithTag("Goldfish"));
	}

	// The intro marks a saved game, starts day 0 at noon at the start point, saves it and
	// opens the beach level.
	[Fact]
	public void IntroSavesTheNewGameAndOpensTheBeach()
	{
		GameControl control = Control();
		// Day 4 at hour 20 is set first, so the intro's reset to day 0 at noon can be seen.
		control.dayCount = 4;
		control.hourCount = 20f;
		Talk(Build<Cutscene01>());
		Assert.True(control.savedGame);
		Assert.Equal(0, control.dayCount);
		Assert.Equal(12f, control.hourCount);
		Back(0.178f, 3.8f, 0.289f);
		// Clearing savedGame and setting day 4 before Load proves the two values come back from
		// the file in this test's save folder.
		control.savedGame = false;
		control.dayCount = 4;
		control.Load();
		Assert.True(control.savedGame);
		Assert.Equal(0, control.dayCount);
	}

	// The house talks end on their return points in the beach level.
	[Fact]
	public void GrandmaTalkEndsAtHerHouse()
	{
		// Control is called only for the GameControl it creates; its return value is unused.
		Control();
		Talk(Build<CutsceneGrandma>());
		Back(0.178f, 3.8f, 0.289f);
	}

	// Talk also checks the speaker labels: the explorer's closing line is "Explorer:".
	[Fact]
	public void PearlHouseTalkEndsOnTheHill()
	{
		Control();
		Assert.Contains("saying24", Talk(Build<PearlHouseOne>()));
		Back(-36.824f, 52.583f, 46.65f);
	}

	[Theory]
	[InlineData(0, "saying5")]
	[InlineData(1, "saying8")]
	[InlineData(2, "saying11")]
	[InlineData(3, "saying15")]
	public void HeartHouseTalksByTheHeartsTaken(int hearts, string line)
	{
		GameControl control = Control();
		for (int i = 1; i <= hearts; i++)
			SetField(control, "heart" + i, true);
		Assert.Contains(line, Talk(Build<HeartHouse>()));
		Back(-56.25f, 5.86f, 8.82f);
	}

	[Theory]
	[InlineData(0, "saying5")]
	[InlineData(1, "saying8")]
	[InlineData(2, "saying10")]
	[InlineData(3, "saying13")]
	[InlineData(4, "saying15")]
	[InlineData(5, "saying17")]
	[InlineData(6, "saying20")]
	[InlineData(7, "saying23")]
	public void HintHouseTalksAboutTheFirstMissingItem(int held, string line)
	{
		GameControl control = Control();
		// trial is an int, not a flag: 1 means not held and 2 means held.
		string[] items = { "tomatoHave", "shoesHave", "trial", "featherHave", "leafHave", "bubblesHave", "keyHave" };
		control.trial = 1;
		for (int i = 0; i < held; i++)
			SetField(control, items[i], items[i] == "trial" ? (object)2 : true);
		Assert.Contains(line, Talk(Build<HintHouseOne>()));
		Back(-6.916f, 3.34f, 7.364f);
	}
}
