using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class EndingTests : Scene
{
	// The good ending at grandma's, with no fall guy, leads through the Nerderico ending and
	// the score to the score menu, and the score is saved.
	[Fact]
	public void GoodEndingRunsThroughNerdericoAndTheScoreToTheScoreMenu()
	{
		GameControl control = Control();
		control.totalpearls = 25;
		control.totalcoins = 100;
		control.dayCount = 30;
		control.maxScore1 = 50000;
		Build<EndingGood>();
		Assert.Equal("Ending_Nerderico_02", Play());
		Build<EndingNerdericoTwo>();
		Assert.Equal("Ending_Score_01", Play());
		Assert.Equal(2, control.endingType);

		EndingScore score = Build<EndingScore>();
		Engine.Frames(199);
		Press("Jump");
		Engine.Frames(150);
		Assert.Equal("Ending_Score_01", Application.loadedLevelName);
		Assert.False(File.Exists(SaveFile));
		Assert.Equal("Menu_Score_01", Play());
		Assert.Equal("21000", score.totalText.text);
		Assert.True(score.fader.color.a >= 1f);
		control.maxScore2 = 0;
		control.Load();
		Assert.Equal(21000, control.maxScore2);
	}

	// EndingBad and EndingDead, played line by line with no fall guy, open the Nerderico endings;
	// only EndingDead counts one more dead grandma.
	[Theory]
	[InlineData(typeof(EndingBad), "Ending_Nerderico_01", 2)]
	[InlineData(typeof(EndingDead), "Ending_Nerderico_03", 3)]
	public void BadAndDeadEndingsOpenNerdericoWithoutAFallGuy(Type ending, string level, int deadGrandmas)
	{
		Control().deadGrandmas = 2;
		Build(ending);
		Assert.Equal(level, Play());
		Assert.Equal(deadGrandmas, GameControl.control.deadGrandmas);
	}

	// With a fall guy the grandma endings open the arrest scenes. The dialogue, played through
	// above, is skipped to the walk-out so as not to sleep through the knock again.
	[Theory]
	[InlineData(typeof(EndingGood), "Ending_Arrest_01")]
	[InlineData(typeof(EndingBad), "Ending_Arrest_01")]
	[InlineData(typeof(EndingDead), "Ending_Arrest_02")]
	public void GrandmaEndingsOpenAnArrestWithAFallGuy(Type ending, string level)
	{
		Control().fallGuy = true;
		MonoBehaviour scene = Build(ending);
		Engine.Frames(30);
		SetField(scene, "order", 42);
		Assert.Equal(level, Play());
	}

	[Theory]
	[InlineData(typeof(EndingArrest), 3)]
	[InlineData(typeof(EndingArrestTwo), 0)]
	[InlineData(typeof(EndingNerderico), 2)]
	[InlineData(typeof(EndingNerdericoThree), 1)]
	public void EndingScenesSetTheEndingTypeAndOpenTheScore(Type ending, int endingType)
	{
		Control().endingType = -1;
		Build(ending);
		Assert.Equal("Ending_Score_01", Play());
		Assert.Equal(endingType, GameControl.control.endingType);
	}

	// A player who waits on the fifth line of EndingNerdericoTwo can still go on.
	[Fact]
	public void NerdericoTwoFifthLineTakesAPressAfterALongWait()
	{
		Control();
		EndingNerdericoTwo scene = Build<EndingNerdericoTwo>();
		Engine.Frames(23);
		Lines(4);
		Assert.Equal("Zissi:", scene.person.text);
		Engine.Frames(600);
		Press("Jump");
		Assert.Equal("Nerderico:", scene.person.text);
		Assert.False(scene.saying5.gameObject.activeSelf);
		Assert.Equal("Ending_Score_01", Play());
	}

	// Pearls x 500 + coins x 15 + 10000 less 100 a day, not below 0.
	[Theory]
	[InlineData(20, 300, 40, "10000", "4500", "6000", "20500")]
	[InlineData(1, 2, 101, "500", "30", "0", "530")]
	public void ScoreAddsPearlsCoinsAndDaysLeft(int pearls, int coins, int days, string pearlsScore, string moneyScore, string daysScore, string total)
	{
		GameControl control = Control();
		control.totalpearls = pearls;
		control.totalcoins = coins;
		control.dayCount = days;
		EndingScore score = Build<EndingScore>();
		Engine.Frame();
		Assert.Equal(pearlsScore, score.pearlsText.text);
		Assert.Equal(moneyScore, score.moneyText.text);
		Assert.Equal(daysScore, score.timeText.text);
		Assert.Equal(total, score.totalText.text);
	}

	// The total (pearls x 500 here) takes its place in the five best, the lower ones move down and
	// the fifth drops off; a total below all five changes nothing.
	[Theory]
	[InlineData(120, 60000, 50000, 40000, 30000, 20000)]
	[InlineData(90, 50000, 45000, 40000, 30000, 20000)]
	[InlineData(70, 50000, 40000, 35000, 30000, 20000)]
	[InlineData(50, 50000, 40000, 30000, 25000, 20000)]
	[InlineData(30, 50000, 40000, 30000, 20000, 15000)]
	[InlineData(10, 50000, 40000, 30000, 20000, 10000)]
	public void ScoreIsFiledIntoTheFiveBest(int pearls, params int[] best)
	{
		GameControl control = Control();
		control.totalpearls = pearls;
		control.dayCount = 100;
		for (int i = 1; i <= 5; i++)
			SetField(control, "maxScore" + i, 60000 - 10000 * i);
		Build<EndingScore>();
		Engine.Frame();
		Assert.Equal(best, Enumerable.Range(1, 5).Select(i => Field<int>(control, "maxScore" + i)));
	}

	[Theory]
	[InlineData(0, "worst jail")]
	[InlineData(1, "bad grave")]
	[InlineData(2, "good beach")]
	[InlineData(3, "bad jail")]
	public void ScoreShowsThePropsOfTheEnding(int endingType, string shown)
	{
		Control().endingType = endingType;
		EndingScore score = Build<EndingScore>();
		Engine.Frame();
		GameObject[] props = { score.worst, score.bad, score.good, score.jail, score.beach, score.grave };
		Assert.Equal(shown, string.Join(" ", props.Where(p => p.activeSelf).Select(p => p.name)));
	}

	// Reads on until the scene opens another level, and returns its name.
	private static string Play()
	{
		string from = Application.loadedLevelName;
		for (int i = 0; i < 300 && Application.loadedLevelName == from; i++)
			Lines(1);
		return Application.loadedLevelName;
	}
}
