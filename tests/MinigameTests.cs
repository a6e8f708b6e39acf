using UnityEngine;
using Xunit;

public class MinigameTests : Scene
{
	// Entering brings the ball and the opponent; each goal counts, shows its number and brings
	// a new ball; at five the barrier falls and the opponent is beaten; leaving resets the score.
	[Fact]
	public void FiveGoalsBeatTheOpponentAndLeavingResetsTheScore()
	{
		SoccerGameRules rules = Soccer();
		SoccerGoal goal = Build<SoccerGoal>(wire: g =>
		{
			g.rules = rules.gameObject;
			g.particles = Asset("Sparks");
			g.gameObject.AddComponent<AudioSource>();
		});
		GameObject[] nums = { goal.num1, goal.num2, goal.num3, goal.num4, goal.num5 };
		Engine.Frame();
		Enter(rules);
		Assert.Equal(1, Count("Opponent"));
		for (int n = 1; n <= 5; n++)
		{
			GameObject ball = GameObject.FindGameObjectWithTag("SoccerBall");
			goal.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
			Touch(rules, "OnTriggerStay");
			Engine.Frame();
			Assert.Equal(n, rules.score);
			for (int i = 0; i < 5; i++)
				Assert.Equal(i == n - 1, nums[i].activeSelf);
			Assert.Equal(1, Count("SoccerBall"));
			Assert.Equal(n < 5, ball == null);
		}
		Engine.Frames(3);
		Assert.True(goal.barrier == null);
		Assert.Equal(0, Count("Opponent"));
		Assert.Equal(new Vector3(-96.21f, 0.88f, 13.47f), GameObject.FindGameObjectWithTag("Defeated").transform.position);
		Leave(rules);
		Engine.Frame();
		Assert.Equal(0, rules.score);
		Assert.Equal(0, Count("SoccerBall") + Count("Defeated"));
		Assert.DoesNotContain(nums, num => num.activeSelf);
	}

	// A ball kicked out of the zone is removed and a new one comes while the player stays.
	[Fact]
	public void ABallLeavingTheFieldIsReplaced()
	{
		SoccerGameRules rules = Soccer();
		Engine.Frame();
		Enter(rules);
		GameObject ball = GameObject.FindGameObjectWithTag("SoccerBall");
		rules.SendMessage("OnTriggerExit", ball.GetComponent<Collider>());
		Engine.Frame();
		Assert.True(ball == null);
		Touch(rules, "OnTriggerStay");
		Assert.Equal(1, Count("SoccerBall"));
	}

	// Entering starts the 45-second timer; six targets knocked out in time win and set the
	// trial to 1, but never lower a trial already passed.
	[Theory]
	[InlineData(0, 1)]
	[InlineData(2, 2)]
	public void SixTargetsInTimeWinTheTrial(int savedTrial, int trial)
	{
		GameControl control = Control();
		control.trial = savedTrial;
		TargetShooting game = Targets();
		Engine.Frame();
		Enter(game);
		Assert.Equal("45", game.miniGameTimeText.text);
		Engine.Frames(50);
		Assert.Equal("44", game.miniGameTimeText.text);
		Knock(game, 6);
		Engine.Frame();
		Assert.Equal(trial, control.trial);
		Assert.Contains(game.winGame, AudioSource.clipsPlayed);
	}

	// At 45 seconds the game is lost, and targets falling afterwards win nothing.
	[Fact]
	public void RunningOutOfTimeLosesTheTargets()
	{
		GameControl control = Control();
		TargetShooting game = Targets();
		Engine.Frame();
		Enter(game);
		Engine.Frames(2249);
		Assert.Equal("0.02", game.miniGameTimeText.text);
		Engine.Frame();
		Assert.Equal("", game.miniGameTimeText.text);
		Assert.Contains(game.loseGame, AudioSource.clipsPlayed);
		Knock(game, 6);
		Engine.Frame();
		Assert.Equal(0, control.trial);
		Assert.DoesNotContain(game.winGame, AudioSource.clipsPlayed);
	}

	// At a high frame rate, with half a hundredth of a second a frame, the timer still runs
	// down.
	[Fact]
	public void TheTimerRunsDownAtAHighFrameRate()
	{
		Control();
		TargetShooting game = Targets();
		Time.timeScale = 0.25f;
		Engine.Frame();
		Enter(game);
		Engine.Frames(200);
		Assert.Equal("44", game.miniGameTimeText.text);
	}

	// Leaving mid-game loses, puts the targets back still and clears the score.
	[Fact]
	public void LeavingResetsTheTargets()
	{
		GameControl control = Control();
		TargetShooting game = Targets();
		game.target1.transform.position = new Vector3(1f, 2f, 3f);
		Engine.Frame();
		Enter(game);
		Knock(game, 3);
		game.target1.transform.position = Vector3.zero;
		game.target1.GetComponent<Rigidbody>().velocity = Vector3.one;
		Leave(game);
		Assert.Contains(game.loseGame, AudioSource.clipsPlayed);
		Assert.Equal(new Vector3(1f, 2f, 3f), game.target1.transform.position);
		Assert.Equal(Vector3.zero, game.target1.GetComponent<Rigidbody>().velocity);
		Enter(game);
		Knock(game, 3);
		Engine.Frame();
		Assert.Equal(0, control.trial);
		Knock(game, 6);
		Engine.Frame();
		Assert.Equal(1, control.trial);
	}

	// After the targets the King talks through the trial-1 lines, records trial 2 on the fifth
	// and keeps to that branch, then sends the player back to the beach.
	[Fact]
	public void TheKingRecordsTheSecondTrial()
	{
		GameControl control = Control();
		control.trial = 1;
		CutsceneKing king = Build<CutsceneKing>(wire: k =>
		{
			k.saying10.gameObject.SetActive(false);
			k.saying16.gameObject.SetActive(false);
		});
		Engine.Frames(30);
		Assert.True(king.saying10.gameObject.activeSelf);
		Assert.False(king.saying.gameObject.activeSelf);
		Lines(5);
		Assert.Equal(2, control.trial);
		Lines(1);
		Assert.True(king.saying16.gameObject.activeSelf);
		Lines(1);
		Engine.Frames(200);
		Assert.Equal("BeachLevelTry08", Application.loadedLevelName);
		Assert.Equal(-78.37f, control.charX);
	}

	// The soldier shows the bonus text once the trial passes whatTrial (0 here), and his block
	// is gone when the trial is above 1.
	[Theory]
	[InlineData(0, false, false)]
	[InlineData(1, true, false)]
	[InlineData(2, true, true)]
	public void TheSoldierGivesTheBonusAfterTheTrial(int trial, bool bonus, bool blockGone)
	{
		Control().trial = trial;
		CameraFollow cam = Cam();
		TrialSoldierTalkCube soldier = Build<TrialSoldierTalkCube>(wire: s => s.camara = cam.gameObject);
		Engine.Frame();
		Enter(soldier);
		Assert.True(soldier.textBox.activeSelf);
		Assert.Equal(!bonus, soldier.textText.activeSelf);
		Assert.Equal(bonus, soldier.bonusText.activeSelf);
		Assert.Equal(-0.9f, cam.targetOffset.z);
		Assert.Equal(blockGone, soldier.block == null);
		Leave(soldier);
		Assert.False(soldier.textBox.activeSelf || soldier.textText.activeSelf || soldier.bonusText.activeSelf);
	}

	// The tiles stepped in order lead to 42, which shows the pearl and the solved talk.
	[Fact]
	public void TheTilesInOrderSolveTheFlowerMaze()
	{
		Control();
		FlowerMazeGame maze = Maze();
		FlowerMazePath[] tiles = Tiles(maze);
		Engine.Frame();
		Enter(maze);
		Leave(maze);
		Engine.Frame();
		Assert.True(maze.guyText1.activeSelf && maze.girlText1.activeSelf);
		foreach (FlowerMazePath tile in tiles)
			Enter(tile);
		Assert.Equal(42, maze.progress);
		Engine.Frame();
		Assert.True(maze.pearl.activeSelf && maze.guyText2.activeSelf && maze.girlText2.activeSelf);
		Assert.False(maze.guyText1.activeSelf || maze.girlText1.activeSelf);
		Assert.True(maze == null);
	}

	// Tiles do nothing before the start; a tile out of order, or leaving the start after
	// stepping on, resets progress to 0 with a buzz.
	[Fact]
	public void AWrongTileResetsTheFlowerMaze()
	{
		Control();
		FlowerMazeGame maze = Maze();
		FlowerMazePath[] tiles = Tiles(maze);
		Engine.Frame();
		Enter(tiles[1]);
		Assert.Empty(AudioSource.clipsPlayed);
		Enter(maze);
		Leave(maze);
		Enter(tiles[0]);
		Enter(tiles[2]);
		Assert.Equal(0, maze.progress);
		Assert.Contains(tiles[2].wrong, AudioSource.clipsPlayed);
		Enter(maze);
		Enter(tiles[0]);
		Leave(maze);
		Assert.Equal(0, maze.progress);
	}

	// With pearl 4 owned the maze starts solved and its tiles are gone.
	[Fact]
	public void WithPearlFourTheFlowerMazeStartsSolved()
	{
		Control().pearls[4] = true;
		FlowerMazeGame maze = Maze();
		FlowerMazePath tile = Tiles(maze)[0];
		Engine.Frame();
		Assert.True(maze.guyText3.activeSelf && maze.girlText2.activeSelf);
		Assert.True(maze.guyText1 == null && maze.guyText2 == null && maze.girlText1 == null);
		Assert.True(maze == null && tile == null);
	}

	// The stones in order bring the step to 5, and leaving the last one opens the rock.
	[Fact]
	public void TheStonesInOrderOpenTheRock()
	{
		Control();
		PetroglyphStepOn[] stones = Stones();
		PetroglyphStepOn last = stones[4];
		Engine.Frame();
		foreach (PetroglyphStepOn stone in stones)
		{
			Enter(stone);
			Assert.True(last.rock.activeSelf);
			Leave(stone);
		}
		Assert.Equal(5, last.puzzle.GetComponent<PetroglyphPuzzle>().step);
		Assert.False(last.rock.activeSelf || last.talkBefore.activeSelf);
		Assert.True(last.talkAfter.activeSelf);
		Assert.Equal(30, last.particles.particleCount);
		Assert.Contains(last.boom, AudioSource.clipsPlayed);
	}

	// A stone out of order resets the step, buzzing only when progress is lost.
	[Fact]
	public void AWrongStoneResetsThePetroglyphs()
	{
		Control();
		PetroglyphStepOn[] stones = Stones();
		Engine.Frame();
		Enter(stones[2]);
		Enter(stones[0]);
		Enter(stones[1]);
		Enter(stones[3]);
		Assert.Equal(0, stones[0].puzzle.GetComponent<PetroglyphPuzzle>().step);
		Assert.Equal(new[] { stones[1].right, stones[3].wrong }, AudioSource.clipsPlayed);
	}

	// With pearl 18 owned the rock, the puzzle and its stones are gone and the after-talk stays.
	[Fact]
	public void WithPearlEighteenTheRockStartsOpen()
	{
		Control().pearls[18] = true;
		PetroglyphStepOn stone = Stones()[0];
		Engine.Frame();
		Assert.False(stone.rock.activeSelf || stone.talkBefore.activeSelf || stone.puzzle.activeSelf || stone.gameObject.activeSelf);
		Assert.True(stone.talkAfter.activeSelf);
	}

	// Entering brings the five fish; catching fish weighing 39 in all opens the chest; leaving
	// removes the fish.
	[Fact]
	public void FishWeighingThirtyNineOpenTheChest()
	{
		CoralMaze maze = Coral(10, 20, 9, 5, 1);
		Engine.Frame();
		Enter(maze);
		Engine.Frame();
		GameObject[] fish = GameObject.FindGameObjectsWithTag("Fish");
		Assert.Equal(5, fish.Length);
		Enter(fish[0].transform);
		Enter(fish[1].transform);
		Engine.Frame();
		Assert.True(maze.chestLid.activeSelf);
		Enter(fish[2].transform);
		Engine.Frame();
		Assert.False(fish[2].activeSelf);
		Assert.False(maze.chestLid.activeSelf);
		Leave(maze);
		Engine.Frame();
		Assert.All(fish, f => Assert.True(f == null));
	}

	// A catch that passes 39 leaves the chest shut; the next visit brings fresh fish and
	// counts from nothing.
	[Fact]
	public void AnOverweightCatchKeepsTheChestShutUntilTheNextVisit()
	{
		CoralMaze maze = Coral(30, 10, 9, 5, 1);
		Engine.Frame();
		Enter(maze);
		Engine.Frame();
		GameObject[] fish = GameObject.FindGameObjectsWithTag("Fish");
		Enter(fish[0].transform);
		Enter(fish[1].transform);
		Engine.Frame();
		Assert.True(maze.chestLid.activeSelf);
		Leave(maze);
		Enter(maze);
		Engine.Frame();
		fish = GameObject.FindGameObjectsWithTag("Fish");
		Enter(fish[0].transform);
		Enter(fish[2].transform);
		Engine.Frame();
		Assert.False(maze.chestLid.activeSelf);
	}

	// Each pot hit by a tomato blooms once and counts; the talk zone tells before, while and
	// after by that count.
	[Fact]
	public void SevenBloomingPotsFinishTheFlowers()
	{
		Control();
		GrowingFlowers talk = Flowers();
		GrowingFlowersPot[] pots = Pots(talk);
		Engine.Frame();
		Enter(talk);
		Assert.True(talk.textBox.activeSelf && talk.talkBefore.activeSelf);
		Leave(talk);
		Enter(pots[0], "Player");
		Assert.False(pots[0].flowers.activeSelf);
		Enter(pots[0], "Tomato");
		Enter(pots[0], "Tomato");
		Assert.Equal(1, talk.bloomed);
		Assert.True(pots[0].flowers.activeSelf);
		for (int i = 1; i < 6; i++)
			Enter(pots[i], "Tomato");
		Enter(talk);
		Assert.True(talk.talkWhile.activeSelf);
		Leave(talk);
		Enter(pots[6], "Tomato");
		Enter(talk);
		Assert.True(talk.talkAfter.activeSelf);
		Assert.False(talk.talkWhile.activeSelf || talk.box.activeSelf);
	}

	// With pearl 19 owned the flowers start done and grown, and pots count no more.
	[Fact]
	public void WithPearlNineteenTheFlowersStartDone()
	{
		Control().pearls[19] = true;
		GrowingFlowers talk = Flowers();
		GrowingFlowersPot pot = Pots(talk)[0];
		Engine.Frame();
		Assert.False(talk.box.activeSelf);
		Assert.True(pot.flowers.activeSelf);
		Enter(pot, "Tomato");
		Assert.Equal(7, talk.bloomed);
		Enter(talk);
		Assert.True(talk.talkAfter.activeSelf);
	}

	// A thrown tomato records the box, makes the explosion and confetti where it stood and
	// hides it; after a reload that box is gone and the others stay.
	[Fact]
	public void ATomatoOpensTheGiftBoxForGood()
	{
		GameControl control = Control();
		GiftBox box = Gift(3);
		box.transform.position = new Vector3(1f, 2f, 3f);
		Engine.Frame();
		box.SendMessage("OnCollisionEnter", new Collision(new GameObject { tag = "Tomato" }));
		Assert.True(control.giftboxes[3]);
		Assert.False(box.gameObject.activeSelf);
		Assert.Equal(box.transform.position, GameObject.FindGameObjectWithTag("Explosion").transform.position);
		Assert.Equal(1, Count("Confetti"));
		Assert.Contains(box.yay, AudioSource.clipsPlayed);
		Application.LoadLevel("BeachLevelTry08");
		Engine.Frame();
		GiftBox again = Gift(3);
		GiftBox other = Gift(4);
		Engine.Frame();
		Assert.True(again == null);
		Assert.True(other != null);
	}

	// Anything but a tomato leaves the box as it is.
	[Fact]
	public void OnlyATomatoOpensAGiftBox()
	{
		GameControl control = Control();
		GiftBox box = Gift(3);
		Engine.Frame();
		box.SendMessage("OnCollisionEnter", new Collision(new GameObject { tag = "Player" }));
		Assert.False(control.giftboxes[3]);
		Assert.True(box.gameObject.activeSelf);
		Assert.Equal(0, Count("Explosion") + Count("Confetti"));
	}

	private static void Enter(Component zone, string tag = "Player")
	{
		Touch(zone, "OnTriggerEnter", tag);
	}

	private static void Leave(Component zone)
	{
		Touch(zone, "OnTriggerExit");
	}

	private static int Count(string tag)
	{
		return GameObject.FindGameObjectsWithTag(tag).Length;
	}

	private static GameObject Asset(string tag)
	{
		return Engine.Prefab(new GameObject(tag) { tag = tag });
	}

	private static SoccerGameRules Soccer()
	{
		return Build<SoccerGameRules>(wire: r =>
		{
			r.ball = Asset("SoccerBall");
			r.ball.AddComponent<Collider>();
			r.oponent = Asset("Opponent");
			r.defeated = Asset("Defeated");
		});
	}

	private static TargetShooting Targets()
	{
		return Build<TargetShooting>(wire: t =>
		{
			foreach (GameObject target in TargetsOf(t))
			{
				target.AddComponent<Collider>();
				target.AddComponent<Rigidbody>();
			}
		});
	}

	private static GameObject[] TargetsOf(TargetShooting t)
	{
		return new[] { t.target1, t.target2, t.target3, t.target4, t.target5, t.target6 };
	}

	// Knocks the first n targets out of the zone.
	private static void Knock(TargetShooting game, int n)
	{
		for (int i = 0; i < n; i++)
			game.SendMessage("OnTriggerExit", TargetsOf(game)[i].GetComponent<Collider>());
	}

	private static FlowerMazeGame Maze()
	{
		return Build<FlowerMazeGame>(wire: m =>
		{
			foreach (GameObject go in new[] { m.pearl, m.guyText1, m.guyText2, m.guyText3, m.girlText1, m.girlText2 })
				go.SetActive(false);
		});
	}

	// Three tiles taking progress 1 to 2, 2 to 3 and 3 to 42.
	private static FlowerMazePath[] Tiles(FlowerMazeGame maze)
	{
		int[] turns = { 2, 3, 42 };
		FlowerMazePath[] tiles = new FlowerMazePath[3];
		for (int i = 0; i < 3; i++)
		{
			tiles[i] = Build<FlowerMazePath>(wire: p =>
			{
				p.mazeRules = maze.gameObject;
				p.shouldBe = i + 1;
				p.turnTo = turns[i];
			});
		}
		return tiles;
	}

	// Five stones taking the step 0 to 1, ..., 4 to 5, sharing one puzzle, rock, talks and particles.
	private static PetroglyphStepOn[] Stones()
	{
		PetroglyphPuzzle puzzle = Build<PetroglyphPuzzle>();
		PetroglyphStepOn[] stones = new PetroglyphStepOn[5];
		for (int i = 0; i < 5; i++)
		{
			stones[i] = Build<PetroglyphStepOn>(wire: s =>
			{
				s.puzzle = puzzle.gameObject;
				s.shouldBe = i;
				s.turnTo = i + 1;
				if (i > 0)
				{
					s.rock = stones[0].rock;
					s.talkBefore = stones[0].talkBefore;
					s.talkAfter = stones[0].talkAfter;
					s.particles = stones[0].particles;
				}
			});
		}
		return stones;
	}

	// The maze with five fish prefabs of the given weights, tagged "Fish".
	private static CoralMaze Coral(params int[] weights)
	{
		return Build<CoralMaze>(wire: m =>
		{
			GameObject[] fish = new GameObject[5];
			for (int i = 0; i < 5; i++)
			{
				fish[i] = new GameObject("fish") { tag = "Fish" };
				CollectFish collect = fish[i].AddComponent<CollectFish>();
				collect.fishNum = weights[i];
				collect.maze = m.gameObject;
				Engine.Prefab(fish[i]);
			}
			m.fish1 = fish[0];
			m.fish2 = fish[1];
			m.fish3 = fish[2];
			m.fish4 = fish[3];
			m.fish5 = fish[4];
		});
	}

	private static GrowingFlowers Flowers()
	{
		CameraFollow cam = Cam();
		return Build<GrowingFlowers>(wire: g =>
		{
			g.camara = cam.gameObject;
			foreach (GameObject go in new[] { g.textBox, g.talkBefore, g.talkWhile, g.talkAfter })
				go.SetActive(false);
		});
	}

	private static GrowingFlowersPot[] Pots(GrowingFlowers talk)
	{
		GrowingFlowersPot[] pots = new GrowingFlowersPot[7];
		for (int i = 0; i < 7; i++)
			pots[i] = Build<GrowingFlowersPot>(wire: p =>
			{
				p.talkBox = talk.gameObject;
				p.flowers.SetActive(false);
			});
		return pots;
	}

	private static GiftBox Gift(int giftName)
	{
		return Build<GiftBox>(wire: b =>
		{
			b.giftName = giftName;
			b.explode = Asset("Explosion");
			b.confetti = Asset("Confetti");
		});
	}
}
