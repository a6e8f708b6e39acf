/*
 * Exercises the game's world scripts one by one by building each component with `Build`, wiring
 * its fields and driving it with `Touch` trigger messages and `Engine.Frame` steps. Each test then
 * checks the object states, `GameControl` counters and camera offsets that the script should leave
 * behind. Tests that end with `Reload` rebuild the same objects afresh and check that the flags
 * kept in `GameControl` make the scene start already opened or fallen. Helper builders at the end
 * give every test the same wiring, such as a 500-coin wall tied to slot 2 and warp targets at
 * known positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : Scene
{
	/// <summary>
	/// Camera offset the assertions expect while the player stands in a text zone and the text is
	/// showing.
	/// </summary>
	static readonly Vector3 Near = new Vector3(0f, 0.28f, -0.9f);
	/// <summary>
	/// Camera offset the assertions expect once the player has left the zone, or a `NoTalkCube` has
	/// reset the camera.
	/// </summary>
	static readonly Vector3 Far = new Vector3(0f, 0.45f, -1.65f);

	// With enough coins the wall is paid from both counters, swaps its texts, is gone and
	// stays gone after a reload.
	[Fact]
	public void PayWallTakesThePriceAndStaysPaid()
	{
		GameControl control = Control();
		// 800 coins covers the 500 price, so both counters should drop to 800 - 500 = 300.
		control.totalcoins = 800;
		CoinsAndPearls purse = Build<CoinsAndPearls>();
		PayWall500 wall = Wall(purse, Cam());
		Engine.Frame();
		Assert.False(wall.afterText.activeSelf);
		// Only the entry pays; the frame after it lets the wall's own update run, and that is when
		// the wall is destroyed.
		Touch(wall, "OnTriggerEnter");
		Engine.Frame();
		Assert.True(control.payWalls[2]);
		Assert.Equal(300, control.totalcoins);
		Assert.Equal(300, purse.coins);
		Assert.True(wall.afterText.activeSelf);
		Assert.False(wall.beforeText.activeSelf);
		// Unity's overloaded `==` reports a destroyed object as null, but the C# reference still
		// reads its fields, which is why `wall.beforeText` can be checked next.
		Assert.True(wall == null);

		// After the reload `control.payWalls[2]` alone tells the new wall that it was paid, so one
		// frame should hide its before-text and remove it.
		Reload();
		wall = Wall(Build<CoinsAndPearls>(), Cam());
		Engine.Frame();
		Assert.True(wall == null);
		Assert.False(wall.beforeText.activeSelf);
	}

	[Fact]
	public void PayWallWithTooFewCoinsWarnsUntilThePlayerLeaves()
	{
		GameControl control = Control();
		// One coin short of the 500 price, so the wall warns instead of taking the coins.
		control.totalcoins = 499;
		CoinsAndPearls purse = Build<CoinsAndPearls>();
		CameraFollow cam = Cam();
		PayWall500 wall = Wall(purse, cam);
		Engine.Frame();
		Touch(wall, "OnTriggerEnter");
		// The warning shows the moment the player enters, without waiting for a frame.
		Assert.True(wall.textBox.activeSelf && wall.textText.activeSelf);
		Assert.Equal(Near, cam.targetOffset);
		Touch(wall, "OnTriggerExit");
		Assert.False(wall.textBox.activeSelf || wall.textText.activeSelf);
		Assert.Equal(Far, cam.targetOffset);
		Engine.Frame();
		// The wall survives and neither counter moves, because the warning path never pays.
		Assert.True(wall != null);
		Assert.Equal(499, control.totalcoins);
		Assert.Equal(499, purse.coins);
		Assert.False(control.payWalls[2]);

		// Both counters are raised to exactly the price: 500 - 500 = 0, so an exact match is
		// enough to pay.
		control.totalcoins = purse.coins = 500;
		Touch(wall, "OnTriggerEnter");
		Engine.Frame();
		Assert.True(wall == null);
		Assert.Equal(0, control.totalcoins);
	}

	// A talk zone shows its text and moves the camera in while the player is inside; a
	// NoTalkCube hides the texts and resets the camera.
	[Fact]
	public void TalkZoneShowsItsTextWhileThePlayerIsInside()
	{
		CameraFollow cam = Cam();
		TalkCube talk = Build<TalkCube>("Untagged", t =>
		{
			t.camara = cam.gameObject;
			t.textBox.SetActive(false);
		});
		NoTalkCube quiet = Build<NoTalkCube>("Untagged", n =>
		{
			n.camara = cam.gameObject;
			// The quiet cube shares the talk cube's text objects, so hiding them shows up on
			// `talk`.
			n.textBox = talk.textBox;
			n.textText = talk.textText;
		});
		Assert.False(talk.textText.activeSelf);
		// An entry by an untagged collider must be ignored; only the default tag used by `Touch`
		// counts as the player.
		Touch(talk, "OnTriggerEnter", "Untagged");
		Assert.False(talk.textBox.activeSelf);
		Touch(talk, "OnTriggerEnter");
		Assert.True(talk.textBox.activeSelf && talk.textText.activeSelf);
		Assert.Equal(Near, cam.targetOffset);
		Touch(talk, "OnTriggerExit");
		Assert.False(talk.textBox.activeSelf || talk.textText.activeSelf);
		Assert.Equal(Far, cam.targetOffset);

		Touch(talk, "OnTriggerEnter");
		// Entering the quiet cube while the talk text is up hides every text, including the quiet
		// cube's own `extraText`, and moves the camera back to `Far`.
		Touch(quiet, "OnTriggerEnter");
		Assert.False(talk.textBox.activeSelf || talk.textText.activeSelf || quiet.extraText.activeSelf);
		Assert.Equal(Far, cam.targetOffset);
	}

	[Fact]
	public void DemoTextShowsItsTextMeshesOnlyWhileThePlayerIsInside()
	{
		DemoTextFade demo = Build<DemoTextFade>("Untagged", d =>
		{
			// Two child text lines, each with its own renderer, so `Shown` yields a pair of flags.
			for (int i = 0; i < 2; i++)
			{
				GameObject line = new GameObject("line");
				line.AddComponent<TextMesh>();
				line.AddComponent<MeshRenderer>();
				line.transform.parent = d.transform;
			}
		});
		// The demo text starts with both renderers off before anyone has entered.
		Assert.Equal(new[] { false, false }, Shown(demo));
		Touch(demo, "OnTriggerEnter");
		Assert.Equal(new[] { true, true }, Shown(demo));
		Touch(demo, "OnTriggerExit");
		Assert.Equal(new[] { false, false }, Shown(demo));
	}

	// Holding tomato in a door copies the clock's day and hour into GameControl and opens
	// the door's scene.
	[Fact]
	public void DoorOpensItsSceneWithTheClocksTimeWhileTomatoIsHeld()
	{
		GameControl control = Control();
		EnterBuilding door = Door(false);
		TimeCounter clock = door.timeCount.GetComponent<TimeCounter>();
		Engine.Frame();
		Touch(door, "OnTriggerStay");
		Engine.Frame();
		// Staying without holding tomato loads nothing, so the loaded level name stays empty.
		Assert.Equal("", Application.loadedLevelName);
		clock.dayCount = 5;
		clock.hourCount = 9.5f;
		// With tomato held, one stay copies day 5 and hour 9.5 into `GameControl` at once; the
		// scene change only shows after the next frame.
		Input.PressButton("tomato");
		Touch(door, "OnTriggerStay");
		Assert.Equal(5, control.dayCount);
		Assert.Equal(9.5f, control.hourCount);
		Engine.Frame();
		Assert.Equal("House_01", Application.loadedLevelName);
	}

	/// <summary>
	/// Rows give the ending by pearls and day: day 39 with 25 pearls is good and with 20 to 24 is
	/// bad; day 40 with 20 or more is death; 19 pearls falls through to the door's own scene either
	/// way.
	/// </summary>
	[Theory]
	[InlineData(25, 39, "Ending_Good_01")]
	[InlineData(24, 39, "Ending_bad_01")]
	[InlineData(20, 39, "Ending_bad_01")]
	[InlineData(19, 39, "House_01")]
	[InlineData(25, 40, "Ending_Dead_01")]
	[InlineData(20, 40, "Ending_Dead_01")]
	[InlineData(19, 40, "House_01")]
	public void GrandmasDoorPicksTheEndingByPearlsAndDay(int pearls, int day, string level)
	{
		GameControl control = Control();
		control.totalpearls = pearls;
		control.dayCount = day;
		EnterBuilding door = Door(true);
		Engine.Frame();
		Input.PressButton("tomato");
		Touch(door, "OnTriggerStay");
		Engine.Frame();
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void WarpCubeMovesThePlayerAtOnceOrWhileTomatoIsHeld()
	{
		// `warp` moves the player on entry; `button` waits until tomato is held during a stay.
		WarpCube warp = Warp(false);
		WarpCube button = Warp(true);
		Engine.Frame();
		Touch(warp, "OnTriggerEnter");
		Assert.Equal(new Vector3(10f, 5f, 0f), warp.player.transform.position);
		// Entering and staying without tomato leaves the button warp's player at the origin.
		Touch(button, "OnTriggerEnter");
		Touch(button, "OnTriggerStay");
		Assert.Equal(Vector3.zero, button.player.transform.position);
		Input.PressButton("tomato");
		Touch(button, "OnTriggerStay");
		Assert.Equal(new Vector3(10f, 5f, 0f), button.player.transform.position);
	}

	[Fact]
	public void TeleporterMovesThePlayerAfterTheDelayOnceTheChipQuestIsDone()
	{
		// A `chipHave` of 2 counts as the chip quest done, so the pad lights up and works.
		Control().chipHave = 2;
		Teleporter pad = Pad();
		Engine.Frame();
		Assert.True(pad.light != null);
		// Leaving the pad after two stays restarts its 0.05 wait. Two more stays are not enough,
		// and only the third stay after re-entering moves the player.
		Stay(pad, 2);
		Touch(pad, "OnTriggerExit");
		Stay(pad, 2);
		Assert.Equal(Vector3.zero, pad.player.transform.position);
		Stay(pad, 1);
		Assert.Equal(new Vector3(3f, 4f, 5f), pad.player.transform.position);
		// Exactly one zap object is expected, so the pad fires its particles only once.
		Assert.Single(GameObject.FindGameObjectsWithTag("Zap"));
	}

	[Fact]
	public void TeleporterIsDarkAndStillBeforeTheChipQuest()
	{
		Control().chipHave = 1;
		Teleporter pad = Pad();
		Engine.Frame();
		// With `chipHave` at 1 the pad has no light, and even ten stays leave the player where it
		// was.
		Assert.True(pad.light == null);
		Stay(pad, 10);
		Assert.Equal(Vector3.zero, pad.player.transform.position);
	}

	// The top cube stops the player and drops the bridge; when a piece lands in the lower
	// cube the fallen bridge shows and the player moves again; a reload shows it fallen at once.
	[Fact]
	public void BridgeFallsUnderThePlayerAndStaysFallen()
	{
		GameControl control = Control();
		PlayerMove player = Build<PlayerMove>("Player");
		// Both pieces start frozen without gravity and `down` starts inactive, so each change the
		// fall makes can be seen.
		GameObject up1 = Piece(), up2 = Piece(), down = Hidden();
		FallingBridge top = Bridge(true, up1, up2, down, player);
		FallingBridge low = Bridge(false, up1, up2, down, player);
		Engine.Frame();
		// The lower cube is entered first and the top one after it; the assertions that follow
		// expect the drop from the top cube's entry.
		Touch(low, "OnTriggerEnter");
		Touch(top, "OnTriggerEnter");
		Assert.False(player.enabled);
		Assert.True(control.fallenBridge);
		Assert.False(down.activeSelf);
		foreach (GameObject piece in new[] { up1, up2 })
		{
			Assert.True(piece.GetComponent<Rigidbody>().useGravity);
			Assert.Equal(RigidbodyConstraints.None, piece.GetComponent<Rigidbody>().constraints);
		}
		// A falling piece landing in the lower cube is what finishes the fall: the player moves
		// again, the fallen bridge shows and both trigger cubes are removed.
		Hit(low, up1);
		Engine.Frame();
		Assert.True(player.enabled);
		Assert.True(down.activeSelf);
		Assert.False(up1.activeSelf || up2.activeSelf);
		Assert.True(top == null && low == null);

		// `control.fallenBridge` survives the reload, so a single top cube shows the bridge fallen
		// after one frame, with no player entry.
		Reload();
		up1 = Piece();
		up2 = Piece();
		down = Hidden();
		top = Bridge(true, up1, up2, down, Build<PlayerMove>("Player"));
		Engine.Frame();
		Assert.True(down.activeSelf);
		Assert.False(up1.activeSelf || up2.activeSelf);
		Assert.True(top == null);
	}

	[Fact]
	public void RampRockFallsUnderThePlayerAndStaysFallen()
	{
		GameControl control = Control();
		PlayerMove player = Build<PlayerMove>("Player");
		GameObject up = Piece(), down = Hidden();
		FallingRampRock top = Rock(true, up, down, player);
		FallingRampRock low = Rock(false, up, down, player);
		Engine.Frame();
		Touch(top, "OnTriggerEnter");
		Assert.False(player.enabled);
		Assert.True(control.fallenRock);
		Assert.True(up.GetComponent<Rigidbody>().useGravity);
		Hit(low, up);
		Engine.Frame();
		Assert.True(player.enabled);
		Assert.True(down.activeSelf);
		Assert.False(up.activeSelf);
		// The landing should emit 30 particles from the lower cube's system.
		Assert.Equal(30, low.particles.particleCount);
		Assert.True(top == null && low == null);

		Reload();
		up = Piece();
		down = Hidden();
		top = Rock(true, up, down, Build<PlayerMove>("Player"));
		Engine.Frame();
		Assert.True(down.activeSelf);
		Assert.False(up.activeSelf);
		Assert.True(top == null);
	}

	[Fact]
	public void FallingGuyIsGoneOnceHeHasFallen()
	{
		GameControl control = Control();
		FallingGuy ground = Build<FallingGuy>();
		Engine.Frame();
		Touch(ground, "OnTriggerEnter");
		Engine.Frame();
		Assert.True(ground.fallGuy != null);
		// The falling guy's own collider reaching the ground trigger is what records
		// `control.fallGuy` and plays `scream`.
		Hit(ground, ground.fallGuy);
		Engine.Frame();
		Assert.True(ground.fallGuy == null);
		Assert.True(control.fallGuy);
		Assert.Contains(ground.scream, AudioSource.clipsPlayed);

		Reload();
		ground = Build<FallingGuy>();
		Engine.Frame();
		Assert.True(ground.fallGuy == null);
		// Once the fall is recorded, a rebuilt ground has no guy and switches itself off.
		Assert.False(ground.gameObject.activeSelf);
	}

	// The wall gate's button opens the gate, records wallGate, and the gate stays open
	// after a reload.
	[Fact]
	public void WallGateOpensAndStaysOpen()
	{
		GameControl control = Control();
		BigWallGate button = Build<BigWallGate>();
		Engine.Frame();
		Assert.False(button.sayAfter.activeSelf);
		Touch(button, "OnTriggerEnter");
		Assert.True(control.wallGate);
		Assert.True(button.sayAfter.activeSelf);
		// Pressing the button hides every gate part that `GateShown` checks and shows `sayAfter`
		// instead.
		Assert.False(GateShown(button));

		Reload();
		button = Build<BigWallGate>();
		Engine.Frame();
		// `control.wallGate` alone keeps the gate parts hidden after the reload.
		Assert.False(GateShown(button));
	}

	[Fact]
	public void ChestOpensOnlyWithTheKey()
	{
		GameControl control = Control();
		// The open chest is hidden up front so that the test sees it being shown.
		ChestOpen chest = Build<ChestOpen>("Untagged", c => c.chestOpen.SetActive(false));
		Touch(chest, "OnTriggerEnter");
		Assert.False(chest.chestOpen.activeSelf);
		Assert.True(chest.chestClosed.activeSelf && chest.gameObject.activeSelf);
		control.keyHave = true;
		// With `keyHave` set, the same entry shows the open chest and hides both the closed chest
		// and the trigger object itself.
		Touch(chest, "OnTriggerEnter");
		Assert.True(chest.chestOpen.activeSelf);
		Assert.False(chest.chestClosed.activeSelf || chest.gameObject.activeSelf);
	}

	[Fact]
	public void CannonHidesOnlyWithTheKey()
	{
		GameControl control = Control();
		CannonOpen locked = Build<CannonOpen>();
		Engine.Frames(2);
		Assert.True(locked.gameObject.activeSelf);
		// Pressing K hides the locked cannon but does not grant the key.
		Input.PressKey(KeyCode.K);
		Engine.Frame();
		Assert.False(locked.gameObject.activeSelf);
		Assert.False(control.keyHave);
		control.keyHave = true;
		// A cannon built while the key is held hides itself after one frame.
		CannonOpen open = Build<CannonOpen>();
		Engine.Frame();
		Assert.False(open.gameObject.activeSelf);
	}

	[Fact]
	public void CullingZonesHideTheirObjectsWhileThePlayerIsInside()
	{
		CubeRemover remover = Build<CubeRemover>();
		MegaCulling culling = Build<MegaCulling>();
		// Every object the two zones hide; all of them must be off while inside and back on after
		// leaving.
		GameObject[] culled = { remover.cube, culling.cull01, culling.cull02, culling.cull03, culling.cull04, culling.cull05, culling.cull06 };
		Touch(remover, "OnTriggerEnter");
		Touch(culling, "OnTriggerEnter");
		Assert.DoesNotContain(culled, c => c.activeSelf);
		Touch(remover, "OnTriggerExit");
		Touch(culling, "OnTriggerExit");
		Assert.All(culled, c => Assert.True(c.activeSelf));
	}

	/// <summary>
	/// Creature zone types run through one shared check; each keeps public creature prefabs and
	/// private instance slots.
	/// </summary>
	public static readonly TheoryData<Type> Zones = new TheoryData<Type>
	{
		typeof(BalloonsPeninsula), typeof(BeachBalloons), typeof(BeachFish), typeof(BeachToFort),
		typeof(BigTreeMiddle), typeof(BigTreeRoots), typeof(BlueHoleFish), typeof(CastleStuff),
		typeof(CoralMazeEnemies), typeof(DevilBallsSteps), typeof(DryLedgeEnemies), typeof(FortSoldiers),
		typeof(GrassLandEast), typeof(GrassLandsWest), typeof(HatLadyVillage), typeof(InnerAtollEnemies),
		typeof(LakeTop), typeof(LakeWater), typeof(LightHouseCrabs), typeof(ManyCemisPeninsula),
		typeof(MazeMtWater), typeof(MonaIguanas), typeof(MorePenninsulaBalloons), typeof(OtherSide),
		typeof(OutsideMazeMt), typeof(PeninsulaAnts1), typeof(SharkGrasslands), typeof(SpawnGoldfish),
		typeof(SpawnGoldfishBridge), typeof(TheCliffs), typeof(VillageChickens), typeof(WayToGraveyard),
		typeof(WeetleForest)
	};

	// A creature zone spawns one creature per slot it keeps when the player enters, and
	// leaving removes every one of them.
	[Theory]
	[MemberData(nameof(Zones))]
	public void CreatureZoneSpawnsOnEnteringAndClearsOnLeaving(Type type)
	{
		GameObject zone = new GameObject(type.Name);
		// The object is inactive when the script is added, so Unity defers its `Awake` and
		// `OnEnable` until the prefab fields below are filled in.
		zone.SetActive(false);
		Component script = zone.AddComponent(type);
		foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.FieldType == typeof(GameObject)))
		{
			GameObject creature = Engine.Prefab(new GameObject(f.Name));
			creature.tag = "Creature";
			f.SetValue(script, creature);
		}
		zone.SetActive(true);
		// The expected count is one spawn per private `GameObject` field declared on the zone type
		// itself.
		int slots = type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Count(f => f.FieldType == typeof(GameObject));
		Engine.Frame();
		// An untagged entry must spawn nothing.
		Touch(script, "OnTriggerEnter", "Untagged");
		Assert.Empty(GameObject.FindGameObjectsWithTag("Creature"));
		Touch(script, "OnTriggerEnter");
		Engine.Frame();
		Assert.Equal(slots, GameObject.FindGameObjectsWithTag("Creature").Length);
		Touch(script, "OnTriggerExit");
		Engine.Frame();
		Assert.Empty(GameObject.FindGameObjectsWithTag("Creature"));
	}

	// Moving scenery: the texture offset scrolls with time.
	[Fact]
	public void TextureScrollsWithTime()
	{
		AnimateTexture water = Build<AnimateTexture>("Untagged", a => a.gameObject.AddComponent<MeshRenderer>());
		Engine.Frames(50);
		Vector2 offset = water.GetComponent<Renderer>().material.GetTextureOffset("_MainTex");
		// After 50 frames the offset is (-0.5, -2.5), so x scrolls at a fifth of the rate of y,
		// both downward.
		Assert.Equal(-0.5, offset.x, 3);
		Assert.Equal(-2.5, offset.y, 3);
	}

	// A bobber rises for distance steps, then sinks as far, and rises again.
	[Fact]
	public void BobberRisesAndSinksTheWholeWay()
	{
		// With `distance` 10 and each step rising 0.02, ten frames reach 0.2, ten more sink back
		// to 0.0, and five more rise to 0.1.
		bobUpAndDown bob = Build<bobUpAndDown>(wire: b => b.distance = 10);
		Engine.Frames(10);
		Assert.Equal(0.2, bob.transform.position.y, 4);
		Engine.Frames(10);
		Assert.Equal(0.0, bob.transform.position.y, 4);
		Engine.Frames(5);
		Assert.Equal(0.1, bob.transform.position.y, 4);
	}

	[Fact]
	public void ClamTurnsAfterItsWaitAndBack()
	{
		ClamOpen clam = Build<ClamOpen>();
		// The clam holds still for 298 frames. By frame 400 it has turned to 278.4 degrees about
		// x, and by frame 600 it is back to rest.
		Engine.Frames(298);
		Assert.Equal(0f, clam.transform.rotation.x);
		Engine.Frames(102);
		Assert.Equal(278.4, clam.transform.eulerAngles.x, 1);
		Engine.Frames(200);
		Assert.Equal(0.0, clam.transform.rotation.x, 3);
	}

	[Fact]
	public void VolcanoThrowsALavaBallEvery36Frames()
	{
		CreateLava volcano = Build<CreateLava>("Untagged", c =>
		{
			Engine.Prefab(c.lavaBall.gameObject).tag = "Lava";
			c.gameObject.AddComponent<AudioSource>();
		});
		// No ball exists after 35 frames; the 36th frame throws the first ball.
		Engine.Frames(35);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Lava"));
		Engine.Frame();
		GameObject ball = Assert.Single(GameObject.FindGameObjectsWithTag("Lava"));
		// The ball leaves with a z velocity of 0.3, and the throw sound plays on the volcano's
		// `AudioSource`.
		Assert.Equal(0.3f, ball.GetComponent<Rigidbody>().velocity.z, 4);
		Assert.True(volcano.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(volcano.ThrowSound, volcano.GetComponent<AudioSource>().clip);
		Engine.Frames(35);
		Assert.Single(GameObject.FindGameObjectsWithTag("Lava"));
		Engine.Frame();
		// The next ball comes 36 frames after the first, at frame 72, and the first ball is still
		// there.
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Lava").Length);
	}

	[Fact]
	public void DestroyThisRemovesItsObjectAfterItsTime()
	{
		// With `timeToDestroy` at 0.5, the object still exists after 25 frames and is gone two
		// frames later.
		DestroyThis smoke = Build<DestroyThis>("Untagged", d => d.timeToDestroy = 0.5f);
		Engine.Frames(25);
		Assert.True(smoke.gameObject != null);
		Engine.Frames(2);
		Assert.True(smoke.gameObject == null);
	}

	[Fact]
	public void AutoTypeTypesOneLetterAtATime()
	{
		AutoType typer = Build<AutoType>("Untagged", a =>
		{
			a.gameObject.AddComponent<Text>().text = "Hi!";
			a.gameObject.AddComponent<AudioSource>();
		});
		Text text = typer.GetComponent<Text>();
		// After six frames the first letter should be showing. Each later change is recorded once,
		// so the list holds each stage of the text in order.
		Engine.Frames(6);
		List<string> shown = new List<string> { text.text };
		for (int i = 0; i < 100; i++)
		{
			Engine.Frame();
			if (shown.Last() != text.text)
				shown.Add(text.text);
		}
		// Each of the three letters plays one clip.
		Assert.Equal(new[] { "H", "Hi", "Hi!" }, shown);
		Assert.Equal(3, AudioSource.clipsPlayed.Count);
	}

	static PayWall500 Wall(CoinsAndPearls purse, CameraFollow cam)
	{
		return Build<PayWall500>("Untagged", w =>
		{
			// `shopName` 2 is the index the tests read back from `control.payWalls`.
			w.price = 500;
			w.shopName = 2;
			w.coinsPearls = purse.gameObject;
			w.camara = cam.gameObject;
			// Both warning texts start hidden, so the tests can see the wall turn them on.
			w.textBox.SetActive(false);
			w.textText.SetActive(false);
		});
	}

	static bool[] Shown(Component parent)
	{
		// One flag per child transform, in child order, telling whether its renderer is enabled.
		return parent.transform.Cast<Transform>().Select(c => c.GetComponent<Renderer>().enabled).ToArray();
	}

	static EnterBuilding Door(bool grandma)
	{
		// Each door gets its own clock, whose day and hour the door copies into `GameControl`.
		TimeCounter clock = Build<TimeCounter>();
		return Build<EnterBuilding>("Untagged", d =>
		{
			d.timeCount = clock.gameObject;
			d.scene = "House_01";
			d.grandmasHouse = grandma;
		});
	}

	static WarpCube Warp(bool press)
	{
		return Build<WarpCube>("Untagged", w =>
		{
			w.pressButton = press;
			// A warp target at (10, 5, 0) makes a completed move easy to tell apart from the
			// origin.
			w.destination.transform.position = new Vector3(10f, 5f, 0f);
		});
	}

	static Teleporter Pad()
	{
		return Build<Teleporter>("Untagged", t =>
		{
			// The short delay lets a few `Stay` calls finish the teleport; the zap prefab is
			// tagged so the spawned zaps can be counted.
			t.loadDelay = 0.05f;
			t.destination.transform.position = new Vector3(3f, 4f, 5f);
			Engine.Prefab(t.zapParticles).tag = "Zap";
		});
	}

	// Stays in the zone for the given number of frames.
	static void Stay(Component zone, int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			Touch(zone, "OnTriggerStay");
			Engine.Frame();
		}
	}

	// A physics piece held in place until it falls.
	static GameObject Piece()
	{
		GameObject piece = new GameObject("piece");
		Rigidbody body = piece.AddComponent<Rigidbody>();
		body.useGravity = false;
		body.constraints = RigidbodyConstraints.FreezeAll;
		return piece;
	}

	static GameObject Hidden()
	{
		GameObject go = new GameObject("hidden");
		go.SetActive(false);
		return go;
	}

	// Sends a trigger entry from the given object's collider.
	static void Hit(Component zone, GameObject by)
	{
		// Reuses the object's collider if it has one and otherwise adds one, so that the trigger
		// message always carries a collider.
		zone.gameObject.SendMessage("OnTriggerEnter", by.GetComponent<Collider>() ?? by.AddComponent<Collider>());
	}

	static FallingBridge Bridge(bool top, GameObject up1, GameObject up2, GameObject down, PlayerMove player)
	{
		return Build<FallingBridge>("Untagged", b =>
		{
			b.topCube = top;
			b.bridgeUp1 = up1;
			b.bridgeUp2 = up2;
			b.bridgeDown = down;
			b.player = player.gameObject;
		});
	}

	static FallingRampRock Rock(bool top, GameObject up, GameObject down, PlayerMove player)
	{
		return Build<FallingRampRock>("Untagged", r =>
		{
			r.topCube = top;
			r.rampUp = up;
			r.rampDown = down;
			r.player = player.gameObject;
		});
	}

	static bool GateShown(BigWallGate button)
	{
		// True while any of the button's before-text, button parts, gate, its other object or the
		// button object itself is still active.
		return new[] { button.sayBefore, button.buttonUp1, button.buttonUp2, button.gate, button.theOther, button.gameObject }.Any(o => o.activeSelf);
	}
}
