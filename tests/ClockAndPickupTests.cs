/*
 * Tests for the day clock and what follows it, which covers the labels, hour hands, sun, ambient
 * colours, tints and fades, and for the pickups: coins, pearls, tools, the detector and hearts,
 * along with the heart HUD. Each test can seed the GameControl save, builds objects through the
 * Scene base's Build with a wire callback, steps Engine frames, and then checks fields, text or
 * active flags. Pickups are driven by sending OnTriggerEnter through Touch, first from an Enemy
 * collider, which must be ignored, and then from the default one. Reload followed by rebuilding
 * the objects checks what the save carries into the next load.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ClockAndPickupTests : Scene
{
	/// <summary>
	/// Set by ToolScene and read by the tool theory: the HUD icons, the item message, and the
	/// component holding the tool's ability, whose fields Field looks up by name.
	/// </summary>
	ItemIcons icons;
	ItemMessage message;
	MonoBehaviour owner;

	// The clock runs from the save, Pause stops it, tomato+Jump while paused opens the main menu.
	[Fact]
	public void ClockRunsFromTheSavePausesAndQuitsToTheMenu()
	{
		// The save is seeded before the clock is built, and the clock is expected to take day 2
		// and hour 12 from it.
		GameControl control = Control();
		control.dayCount = 2;
		control.hourCount = 12f;
		TimeCounter clock = Build<TimeCounter>();
		Engine.Frame();
		Assert.Equal(2, clock.dayCount);
		// With no rate set in wire, one frame moves the hour from 12 to 12.01.
		Assert.Equal(12.01f, clock.hourCount, 4);
		Press("Pause");
		// While paused for five frames the time scale is 0 and the hour stays at 12.01.
		Engine.Frames(5);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(clock.pauseImage.activeSelf);
		Assert.Equal(12.01f, clock.hourCount, 4);
		Press("Pause");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(clock.pauseImage.activeSelf);
		// One step after resuming takes 12.01 to 12.02.
		Assert.Equal(12.02f, clock.hourCount, 4);
		// Holding tomato and pressing Jump while the clock runs loads nothing; the same pair works
		// only after Pause, and the time scale is back to 1 in the menu.
		Input.PressButton("tomato");
		Press("Jump");
		Assert.Equal("", Application.loadedLevelName);
		Press("Pause");
		Assert.Equal("", Application.loadedLevelName);
		Press("Jump");
		Assert.Equal("Menu_Main_01", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	// Hours from 6 to 17 (both left out) pass at rate, the rest twice as fast; 24 is a new day.
	[Theory]
	[InlineData(6f, 7f, 2)]
	[InlineData(12f, 12.5f, 2)]
	[InlineData(17f, 18f, 2)]
	[InlineData(23f, 0f, 3)]
	public void HoursPassAtRateByDayAndTwiceAtNight(float hour, float next, int day)
	{
		GameControl control = Control();
		control.dayCount = 2;
		control.hourCount = hour;
		// At rate 0.5 one frame moves 12 to 12.5, while 6 goes to 7 and 17 goes to 18, a full 1.0,
		// because those bounds count as night; 23 plus 1 reaches 24, which wraps to 0 and moves
		// day 2 to 3.
		TimeCounter clock = Build<TimeCounter>(wire: c => c.rate = 0.5f);
		Engine.Frame();
		Assert.Equal(next, clock.hourCount, 4);
		Assert.Equal(day, clock.dayCount);
	}

	// The day and hour labels and the hour hand follow the parent clock.
	[Fact]
	public void DisplaysFollowTheClock()
	{
		GameControl control = Control();
		control.dayCount = 4;
		control.hourCount = 12f;
		// Rate 0 keeps the hour fixed, so the labels and the hand can be checked against known
		// values.
		TimeCounter clock = Build<TimeCounter>(wire: c => c.rate = 0f);
		Text day = Label<DayText>(clock);
		Text hour = Label<HourText>(clock);
		// The hand reads the clock through its timeCount object, not through the save.
		ClockHourHand hand = Build<ClockHourHand>(wire: h => h.timeCount = clock.gameObject);
		Engine.Frame();
		Assert.Equal("Day: 4", day.text);
		Assert.Equal("Time: 12", hour.text);
		// The expected angles fit 30 degrees per hour less 90: 12*30-90 = 270 and 3*30-90 = 0.
		Assert.Equal(270f, hand.transform.eulerAngles.z, 2);
		// Changing the clock's own fields, not the save, shows that the displays read the clock
		// every frame.
		clock.dayCount = 5;
		clock.hourCount = 3f;
		Engine.Frame();
		Assert.Equal("Day: 5", day.text);
		Assert.Equal("Time: 3", hour.text);
		Assert.Equal(0f, hand.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void BackHourHandTurnsTheOtherWay()
	{
		// With back set, hour 2 is expected at 210 degrees rather than the forward hand's 2*30-90,
		// which is 330.
		TimeCounter clock = Clock(2f);
		ClockHourHand hand = Build<ClockHourHand>(wire: h =>
		{
			h.timeCount = clock.gameObject;
			h.back = true;
		});
		Engine.Frame();
		Assert.Equal(210f, hand.transform.eulerAngles.z, 2);
	}

	// The sun turns with the hour, dims at night and lights the lamps at night only.
	[Fact]
	public void SunTurnsDimsAndLightsTheLampsAtNight()
	{
		TimeCounter clock = Clock(22f);
		// Nothing wires the lamp to the sun; only its ToggleLight tag ties it in.
		GameObject lamp = new GameObject("Lamp");
		lamp.tag = "ToggleLight";
		LightRotation sun = Sun(clock, false);
		Light light = sun.GetComponent<Light>();
		Engine.Frame();
		// The pitch fits 15 degrees per hour less 90: 22*15-90 = 240 and 12*15-90 = 90; Unity's ==
		// on vectors compares them approximately.
		Assert.True(sun.transform.forward == Quaternion.Euler(240f, 90f, 0f) * Vector3.forward);
		// At night one frame takes the intensity from 1 to 0.999, while by day it stays at 1.
		Assert.Equal(0.999f, light.intensity, 4);
		Assert.True(lamp.activeSelf);
		clock.hourCount = 12f;
		Engine.Frame();
		Assert.True(sun.transform.forward == Quaternion.Euler(90f, 90f, 0f) * Vector3.forward);
		Assert.Equal(1f, light.intensity, 4);
		Assert.False(lamp.activeSelf);
	}

	// Each band of the hour steps the ambient colours its own way; in a cave they stay.
	[Theory]
	[InlineData(18f, false, 0.81f, 0.795f, 0.795f)]
	[InlineData(22f, false, 0.79f, 0.795f, 0.805f)]
	[InlineData(6f, false, 0.85f, 0.8f, 0.79f)]
	[InlineData(12f, false, 0.805f, 0.805f, 0.805f)]
	[InlineData(22f, true, 0.8f, 0.8f, 0.8f)]
	public void AmbientColoursFollowTheHourOutsideCaves(float hour, bool inCave, float r, float g, float b)
	{
		// Sun sets every channel to 0.8, so two frames at 18 leave red at 0.81 and green and blue
		// at 0.795, which is steps of 0.005 up and 0.0025 down per frame; at 6 red climbs 0.025 a
		// frame to 0.85; at 12 all three rise to 0.805; in a cave all stay at 0.8.
		Sun(Clock(hour), inCave);
		Engine.Frames(2);
		Color sky = RenderSettings.ambientSkyColor;
		Assert.Equal(r, sky.r, 4);
		Assert.Equal(g, sky.g, 4);
		Assert.Equal(b, sky.b, 4);
	}

	// TimeColor steps toward the night colour after 18 and before 7, toward the day colour between.
	[Theory]
	[InlineData(22f, 0f, 0.6975f, 0.845f)]
	[InlineData(12f, 0.01f, 0.71f, 0.85f)]
	[InlineData(7f, 0f, 0.7f, 0.85f)]
	public void TimeColorTintsTowardNightOrDay(float hour, float r, float g, float b)
	{
		// Hour 7 is on the day side of the boundary; 22 holds red at 0 and moves green and blue
		// one step, while 12 raises red to 0.01.
		TimeCounter clock = Clock(hour);
		TimeColor tint = Build<TimeColor>(wire: t =>
		{
			t.timeCount = clock.gameObject;
			// TimeColor's colour is read back through the Renderer, so a MeshRenderer is added in
			// wire.
			t.gameObject.AddComponent<MeshRenderer>();
		});
		Engine.Frame();
		Color c = tint.GetComponent<Renderer>().material.color;
		Assert.Equal(r, c.r, 4);
		Assert.Equal(g, c.g, 4);
		Assert.Equal(b, c.b, 4);
	}

	[Fact]
	public void FadeOutinTimeFadesOutInsideItsWindowAndInOutsideIt()
	{
		// Hour 20 lies outside the 10 to 14 window, so the materials fade in: alpha reaches 0.003
		// after three frames, 0.001 a frame. Hour 12 is inside, and one frame brings alpha back to
		// 0.002.
		TimeCounter clock = Clock(20f);
		FadeOutinTime fade = Build<FadeOutinTime>(wire: f =>
		{
			f.timeCount = clock.gameObject;
			f.fadeInTime = 10f;
			f.fadeOutTime = 14f;
			// Two materials check that every material on the renderer fades, not only the first.
			f.gameObject.AddComponent<MeshRenderer>().materials = new[] { new Material(), new Material() };
		});
		Material[] materials = fade.GetComponent<MeshRenderer>().materials;
		Engine.Frames(3);
		Assert.All(materials, m => Assert.Equal(0.003f, m.color.a, 4));
		clock.hourCount = 12f;
		Engine.Frame();
		Assert.All(materials, m => Assert.Equal(0.002f, m.color.a, 4));
	}

	// A numbered coin pays into the save and the HUD once; after a reload it is gone, while a
	// penny of the same number stays.
	[Fact]
	public void NumberedCoinPaysOnceAndIsGoneAfterAReload()
	{
		GameControl control = Control();
		// Each coin is expected to add 25: 100 becomes 125 after the coin, then 150 after the
		// penny.
		control.totalcoins = 100;
		CoinsAndPearls hud = Build<CoinsAndPearls>();
		Text shown = Counter<CoinsHave>(hud);
		CoinCollect coin = Coin(hud, 7, false);
		Engine.Frame();
		// A collider tagged Enemy is ignored, so the coin stays active.
		Touch(coin, "OnTriggerEnter", "Enemy");
		Assert.True(coin.gameObject.activeSelf);
		Touch(coin, "OnTriggerEnter");
		Engine.Frame();
		Assert.Equal(125, control.totalcoins);
		Assert.Equal("125", shown.text);
		Assert.True(control.coins[7]);
		Assert.False(coin.gameObject.activeSelf);
		// The save survives Reload; the rebuilt coin 7 sees coins[7] and destroys itself, which
		// Unity's == null reports for a destroyed object.
		Reload();
		hud = Build<CoinsAndPearls>();
		coin = Coin(hud, 7, false);
		// A penny with the same number is not held back by coins[7] and pays again.
		CoinCollect penny = Coin(hud, 7, true);
		Engine.Frame();
		Assert.True(coin == null);
		Touch(penny, "OnTriggerEnter");
		Assert.Equal(150, control.totalcoins);
		Assert.Equal(150, hud.coins);
	}

	[Fact]
	public void PennyPaysWithoutBeingRecorded()
	{
		GameControl control = Control();
		CoinsAndPearls hud = Build<CoinsAndPearls>();
		CoinCollect penny = Coin(hud, 3, true);
		Engine.Frame();
		// From a fresh total of 0 the penny pays 25 and leaves every entry of coins false.
		Touch(penny, "OnTriggerEnter");
		Assert.Equal(25, control.totalcoins);
		Assert.Equal(25, hud.coins);
		Assert.DoesNotContain(true, control.coins);
	}

	// A pearl counts in the save and the HUD, is recorded, shows its message, and is gone
	// after a reload.
	[Fact]
	public void PearlCountsShowsItsMessageAndIsGoneAfterAReload()
	{
		GameControl control = Control();
		// Pearls count one each, so 2 becomes 3.
		control.totalpearls = 2;
		CoinsAndPearls hud = Build<CoinsAndPearls>();
		Text shown = Counter<PearlsHave>(hud);
		ItemMessage message = Build<ItemMessage>();
		PearlCollect pearl = Pearl(hud, message, 4);
		Engine.Frame();
		Assert.False(message.pearlMessage.activeSelf);
		Touch(pearl, "OnTriggerEnter", "Enemy");
		Assert.True(pearl.gameObject.activeSelf);
		Touch(pearl, "OnTriggerEnter");
		Engine.Frame();
		Assert.Equal(3, control.totalpearls);
		Assert.Equal("3", shown.text);
		Assert.True(control.pearls[4]);
		Assert.False(pearl.gameObject.activeSelf);
		Assert.True(message.pearlMessage.activeSelf);
		// Within 300 frames the message has hidden itself again.
		Engine.Frames(300);
		Assert.False(message.pearlMessage.activeSelf);
		Reload();
		hud = Build<CoinsAndPearls>();
		// The rebuilt pearl sees pearls[4] and is destroyed, while the HUD reads the count of 3
		// from the save.
		pearl = Pearl(hud, Build<ItemMessage>(), 4);
		Engine.Frame();
		Assert.True(pearl == null);
		Assert.Equal(3, hud.pearls);
	}

	// Each tool sets its flag, its ability, its icon and its message, and stays hidden after
	// a reload, where its icon shows from the save.
	[Theory]
	[InlineData("leaf", typeof(LeafCollect), typeof(WindTrees), "leafItem")]
	[InlineData("tomato", typeof(TomatoCollect), typeof(PlayerRanged), "tomatoItem")]
	[InlineData("feather", typeof(FeatherCollect), typeof(DoubleJump), "doubleJumpItem")]
	[InlineData("shoes", typeof(ShoesCollect), typeof(SpeedUpOnKeyPressed), "runItem")]
	[InlineData("bubbles", typeof(BubblesCollect), typeof(NoseWater), "breatheItem")]
	[InlineData("detector", typeof(DetectorCollect), typeof(CoinsAndPearls), "detectorItem")]
	[InlineData("flashlight", typeof(FlashlightCollect), typeof(PlayerRanged), "flashlightItem")]
	public void ToolGivesItsFlagAbilityIconAndMessage(string tool, Type pickup, Type ability, string item)
	{
		// The tool name gives the save flag (tool + "Have") and the icon and message field names;
		// item names the flag on the ability component, which differs per tool, such as runItem
		// for shoes.
		GameControl control = Control();
		MonoBehaviour got = ToolScene(pickup, ability);
		Engine.Frame();
		Assert.False(Field<GameObject>(icons, tool + "Icon").activeSelf);
		Assert.False(Field<GameObject>(message, tool + "Message").activeSelf);
		// An Enemy collider must leave the pickup untouched.
		Touch(got, "OnTriggerEnter", "Enemy");
		Assert.True(got.gameObject.activeSelf);
		Touch(got, "OnTriggerEnter");
		Engine.Frame();
		Assert.True(Field<bool>(control, tool + "Have"));
		Assert.True(Field<bool>(owner, item));
		Assert.True(Field<GameObject>(icons, tool + "Icon").activeSelf);
		Assert.True(Field<GameObject>(message, tool + "Message").activeSelf);
		Assert.False(got.gameObject.activeSelf);
		// Tool messages get 400 frames to hide, more than the 300 allowed for pearls and hearts.
		Engine.Frames(400);
		Assert.False(Field<GameObject>(message, tool + "Message").activeSelf);
		// After the reload the rebuilt pickup hides itself from its save flag, and the icon shows
		// without any touch.
		Reload();
		got = ToolScene(pickup, ability);
		Engine.Frame();
		Assert.False(got.gameObject.activeSelf);
		Assert.True(Field<GameObject>(icons, tool + "Icon").activeSelf);
	}

	[Fact]
	public void DetectorBeepsInItsZoneOnlyOnceOwned()
	{
		Control();
		MonoBehaviour detector = ToolScene(typeof(DetectorCollect), typeof(CoinsAndPearls));
		// The zone gets an AudioSource in wire, and isPlaying shows whether it beeps.
		DetectorBeep zone = Build<DetectorBeep>(wire: d => d.gameObject.AddComponent<AudioSource>());
		AudioSource beep = zone.GetComponent<AudioSource>();
		Engine.Frame();
		// Before the detector is owned, entering the zone plays nothing.
		Touch(zone, "OnTriggerEnter");
		Assert.False(beep.isPlaying);
		Touch(zone, "OnTriggerExit");
		// Touching the pickup gives the detector; after that an Enemy still does not start the
		// beep, the default collider does, and leaving stops it.
		Touch(detector, "OnTriggerEnter");
		Touch(zone, "OnTriggerEnter", "Enemy");
		Assert.False(beep.isPlaying);
		Touch(zone, "OnTriggerEnter");
		Assert.True(beep.isPlaying);
		Touch(zone, "OnTriggerExit");
		Assert.False(beep.isPlaying);
	}

	// A new save gives 3 hearts; a heart raises the capacity in the save and the HUD frame,
	// and the next load starts from it with that heart gone.
	[Fact]
	public void HeartRaisesTheCapacityKeptInTheSave()
	{
		GameControl control = Control();
		ItemMessage message = Build<ItemMessage>();
		GameObject player = Player();
		// despair draws the heart HUD for this player, so its frames follow the player's
		// MaxHealth.
		despair hud = Build<despair>(wire: d => d.player = player);
		HeartCollect heart = Heart(player, message, 2);
		Engine.Frame();
		Assert.Equal(3, player.GetComponent<MaxHealth>().maxHealth);
		Assert.False(message.heartMessage.activeSelf);
		Assert.True(hud.threeEmpty.activeSelf);
		Touch(heart, "OnTriggerEnter", "Enemy");
		Assert.True(heart.gameObject.activeSelf);
		Touch(heart, "OnTriggerEnter");
		Engine.Frame();
		// The heart raises 3 to 4 in both the save and MaxHealth, and the HUD swaps the
		// three-heart frame for the four-heart frame.
		Assert.Equal(4, control.maxHearts);
		Assert.Equal(4, player.GetComponent<MaxHealth>().maxHealth);
		Assert.True(hud.fourEmpty.activeSelf);
		Assert.False(hud.threeEmpty.activeSelf);
		Assert.True(message.heartMessage.activeSelf);
		Assert.False(heart.gameObject.activeSelf);
		Engine.Frames(300);
		Assert.False(message.heartMessage.activeSelf);
		// After the reload the player starts at 4 from the save, and heart 2 hides itself.
		Reload();
		player = Player();
		heart = Heart(player, Build<ItemMessage>(), 2);
		Engine.Frame();
		Assert.Equal(4, player.GetComponent<MaxHealth>().maxHealth);
		Assert.False(heart.gameObject.activeSelf);
	}

	// Each heart records its own flag and only that heart stays hidden after a reload.
	[Theory]
	[InlineData(1)]
	[InlineData(3)]
	public void HeartRecordsItsOwnName(int name)
	{
		GameControl control = Control();
		GameObject player = Player();
		ItemMessage message = Build<ItemMessage>();
		// Three hearts share one player and one message; only the touched heart is expected to set
		// its heartN flag.
		HeartCollect[] hearts = { Heart(player, message, 1), Heart(player, message, 2), Heart(player, message, 3) };
		Engine.Frame();
		Touch(hearts[name - 1], "OnTriggerEnter");
		Assert.Equal(new[] { name == 1, name == 2, name == 3 }, new[] { control.heart1, control.heart2, control.heart3 });
		Reload();
		player = Player();
		message = Build<ItemMessage>();
		hearts = new[] { Heart(player, message, 1), Heart(player, message, 2), Heart(player, message, 3) };
		Engine.Frame();
		// After the reload only the touched heart is inactive, and the other two stay active.
		Assert.Equal(new[] { name != 1, name != 2, name != 3 }, Array.ConvertAll(hearts, h => h.gameObject.activeSelf));
	}

	// HeartCollector starts from the save (3 when new); each heart, after another HeartCollector
	// or a HeartCollect, raises the capacity by one and keeps it in the save.
	[Theory]
	[InlineData(0, 3)]
	[InlineData(4, 4)]
	public void HeartCollectorKeepsTheRaisedCapacityInTheSave(int saved, int start)
	{
		GameControl control = Control();
		// A saved 0 stands for a new save and starts at 3, while a saved 4 starts at 4.
		control.maxHearts = saved;
		GameObject player = Player();
		HeartCollector heart = Build<HeartCollector>(wire: h => h.player = player);
		// A second collector shows that each heart adds one to the current capacity instead of
		// setting a fixed value: start+1, then start+2.
		HeartCollector other = Build<HeartCollector>(wire: h => h.player = player);
		Engine.Frame();
		Assert.Equal(start, player.GetComponent<MaxHealth>().maxHealth);
		Touch(heart, "OnTriggerEnter", "Enemy");
		Assert.True(heart.gameObject.activeSelf);
		Touch(heart, "OnTriggerEnter");
		Assert.Equal(start + 1, player.GetComponent<MaxHealth>().maxHealth);
		Assert.False(heart.gameObject.activeSelf);
		Touch(other, "OnTriggerEnter");
		Assert.Equal(start + 2, control.maxHearts);
		Reload();
		player = Player();
		// After the reload a HeartCollect and a HeartCollector each add one on top of start+2,
		// ending at start+4 in both the save and the player.
		HeartCollect first = Heart(player, Build<ItemMessage>(), 1);
		heart = Build<HeartCollector>(wire: h => h.player = player);
		Engine.Frame();
		Assert.Equal(start + 2, player.GetComponent<MaxHealth>().maxHealth);
		Touch(first, "OnTriggerEnter");
		Touch(heart, "OnTriggerEnter");
		Assert.Equal(start + 4, control.maxHearts);
		Assert.Equal(start + 4, player.GetComponent<MaxHealth>().maxHealth);
	}

	// The HUD shows the empty frame of the capacity (3-6) and the filled image of the hearts (0-6).
	[Theory]
	[InlineData(3, 0, "threeEmpty", null)]
	[InlineData(4, 1, "fourEmpty", "oneHeart")]
	[InlineData(5, 2, "fiveEmpty", "twoHearts")]
	[InlineData(6, 3, "sixEmpty", "threeHearts")]
	[InlineData(3, 4, "threeEmpty", "fourHearts")]
	[InlineData(4, 5, "fourEmpty", "fiveHearts")]
	[InlineData(5, 6, "fiveEmpty", "sixHearts")]
	public void DespairShowsTheFrameAndTheHearts(int max, int current, string frame, string shown)
	{
		Control();
		GameObject player = Player();
		// One frame lets despair start, then the test sets the health fields directly and gives
		// one more frame.
		despair hud = Build<despair>(wire: d => d.player = player);
		Engine.Frame();
		player.GetComponent<MaxHealth>().maxHealth = max;
		player.GetComponent<Health>().currentHealth = current;
		Engine.Frame();
		// Exactly one frame is active, chosen by max; current picks the filled image on its own,
		// even above max (4 of 3), and current 0 matches no name, so no image shows.
		foreach (string name in new[] { "threeEmpty", "fourEmpty", "fiveEmpty", "sixEmpty" })
			Assert.Equal(name == frame, Field<GameObject>(hud, name).activeSelf);
		foreach (string name in new[] { "oneHeart", "twoHearts", "threeHearts", "fourHearts", "fiveHearts", "sixHearts" })
			Assert.Equal(name == shown, Field<GameObject>(hud, name).activeSelf);
	}

	/// <summary>
	/// Seeds the save's hour and builds a clock at rate 0, so the hour stays where it was put
	/// across frames.
	/// </summary>
	static TimeCounter Clock(float hour)
	{
		Control().hourCount = hour;
		return Build<TimeCounter>(wire: c => c.rate = 0f);
	}

	/// <summary>
	/// Puts T beside a Text on a child of the clock and returns that Text, which T is expected to
	/// write.
	/// </summary>
	static Text Label<T>(TimeCounter clock) where T : MonoBehaviour, new()
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.parent = clock.transform;
		go.AddComponent<T>();
		return go.AddComponent<Text>();
	}

	/// <summary>
	/// Every channel starts at 0.8, so the ambient test can measure steps from a known start.
	/// </summary>
	static LightRotation Sun(TimeCounter clock, bool inCave)
	{
		return Build<LightRotation>(wire: s =>
		{
			s.timeCount = clock.gameObject;
			// The inCave flag on the camera's CameraInWater decides whether the ambient colours
			// stay put.
			s.camara.AddComponent<CameraInWater>().inCave = inCave;
			s.gameObject.AddComponent<Light>();
			s.redColor = s.greenColor = s.blueColor = 0.8f;
		});
	}

	/// <summary>
	/// Wires the counter to the HUD by setting its coinsPearls field by name, and returns the Text
	/// it should write.
	/// </summary>
	static Text Counter<T>(CoinsAndPearls hud) where T : MonoBehaviour, new()
	{
		return Build<T>(wire: c =>
		{
			SetField(c, "coinsPearls", hud.gameObject);
			c.gameObject.AddComponent<Text>();
		}).GetComponent<Text>();
	}

	/// <summary>
	/// The name becomes coinName, the index into the save's coins flags, which a penny does not
	/// record; spawnOnDeath gets a prefab.
	/// </summary>
	static CoinCollect Coin(CoinsAndPearls hud, int name, bool penny)
	{
		return Build<CoinCollect>(wire: c =>
		{
			c.coinNum = hud.gameObject;
			c.coinName = name;
			c.penny = penny;
			c.spawnOnDeath = Engine.Prefab(new GameObject("Sparkle"));
		});
	}

	static PearlCollect Pearl(CoinsAndPearls hud, ItemMessage message, int name)
	{
		return Build<PearlCollect>(wire: p =>
		{
			p.pearlNum = hud.gameObject;
			p.itemGot = message.gameObject;
			p.pearlName = name;
		});
	}

	static GameObject Player()
	{
		// A bare player carrying only the MaxHealth and Health components that the heart code and
		// despair read.
		GameObject player = new GameObject("Player");
		player.AddComponent<MaxHealth>();
		player.AddComponent<Health>();
		return player;
	}

	static HeartCollect Heart(GameObject player, ItemMessage message, int name)
	{
		return Build<HeartCollect>(wire: h =>
		{
			h.player = player;
			h.itemGot = message.gameObject;
			h.heartName = name;
		});
	}

	// The HUD icons and message, the object holding the tool's ability (one object stands for all
	// five of the leaf's trees), and the pickup wired to them.
	MonoBehaviour ToolScene(Type pickup, Type ability)
	{
		icons = Build<ItemIcons>();
		message = Build<ItemMessage>();
		GameObject go = new GameObject(ability.Name);
		// The object stays inactive while components are added and filled, so Unity runs their
		// Awake only at SetActive(true), after every field is set.
		go.SetActive(false);
		Fill(go.AddComponent<PlayerMove>());
		// owner keeps the ability component so the theory can read its item flag by name.
		Fill(owner = (MonoBehaviour)go.AddComponent(ability));
		go.SetActive(true);
		go = new GameObject(pickup.Name);
		go.SetActive(false);
		MonoBehaviour tool = (MonoBehaviour)go.AddComponent(pickup);
		// Every public GameObject field on the pickup is wired by name: itemGot to the message,
		// ItemsInv to the icons, and any other to the ability's object.
		foreach (FieldInfo f in pickup.GetFields())
			if (f.FieldType == typeof(GameObject))
				f.SetValue(tool, f.Name == "itemGot" ? message.gameObject : f.Name == "ItemsInv" ? icons.gameObject : owner.gameObject);
		Fill(tool);
		go.SetActive(true);
		return tool;
	}
}
