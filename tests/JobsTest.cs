/*
 * Drives whole scenes through Program.Run with scripted input lines and checks the exact console
 * text the stubs and scripts write. This text includes the levels loaded, sounds, sprites, ads,
 * scores and objects shown or hidden. Play points the console at a fresh StringWriter before each
 * run, so each assertion sees only that run's lines. The game-over test also writes and deletes
 * PlayerPrefs.txt in the working directory to choose the level that a restart loads.
 */
using System;
using System.IO;
using Xunit;

// One class, so the console and the engine are used by one test at a time.
public class JobsTest
{
	static string Play(string scene, string input)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Run(new StringReader(input), scene);
		return output.ToString();
	}

	[Fact]
	public void MenuShowsAdsOpensThePageAndStartsTheSelection()
	{
		Assert.Equal("level 0\nad networks loaded\nad: interstitial shown\nsound click\nopen https://play.google.com/store/apps/developer?id=Miravia\nad: interstitial shown\nsound click\nlevel 1\n",
			Play("0", "key Escape\ntap more\ntap play\n"));
	}

	[Fact]
	public void EmptyGroundDoesNothingAndExitQuits()
	{
		Assert.Equal("level 0\nad networks loaded\nsound click\nquit\n", Play("0", "tap nothing\ntap exit\ntap more\n"));
	}

	[Fact]
	public void TheArrowsStepRoundTheCharactersBothWaysAndTheChoicePicksTheLevel()
	{
		// Three right taps give sprites 1, 22 and 44, and two left taps walk back through 22 and
		// 1.
		Assert.Equal("level 1\nclicked\ncharacter sprite charcters/1\nclicked\ncharacter sprite charcters/22\nclicked\ncharacter sprite charcters/44\ncharacter sprite charcters/22\ncharacter sprite charcters/1\nad: interstitial shown\nlevel 3\nScore = 0\n",
			Play("1", "tap rightarrow\ntap rightarrow\ntap rightarrow\ntap leftarrow\ntap leftarrow\ntap playButton\n"));
	}

	[Theory]
	[InlineData("2", "charcters/444", "charcters/4444", "charcters/44")]
	[InlineData("3", "2DWork/3", "2DWork/2", "2DWork/1")]
	[InlineData("4", "charcters/222", "charcters/2222", "charcters/22")]
	[InlineData("MoveTwo", "charcters/444", "charcters/4444", "charcters/44")]
	[InlineData("moveThree", "charcters/222", "charcters/2222", "charcters/22")]
	public void TappingAntsScoresWithTheLevelsSprites(string scene, string hit, string hit1, string rest)
	{
		// Each tap presses in one frame and releases in the next. The wait of 0.5 runs 8 frames of
		// 1/16 second.
		Assert.Equal("level " + scene + "\nScore = 0\nsound slap\nplayer sprite " + hit + "\nScore = 1\nsound slap\nplayer sprite " + hit1 + "\nScore = 2\nplayer sprite " + rest + "\nplayer sprite " + rest + "\n",
			Play(scene, "tap Ant\ntap Ant1\nwait 0.5\n"));
	}

	[Fact]
	public void PauseFreezesGameTimeUntilResume()
	{
		string output = Play("2", "tap Ant\ntap pause\nwait 2\ntap Resume\nwait 1\n");
		Assert.StartsWith("level 2\nScore = 0\nsound slap\nplayer sprite charcters/444\nScore = 1\nPauseDailogue shown\nad: interstitial shown\nPauseDailogue hidden\nplayer sprite charcters/44\n", output);
		Assert.Matches(" hidden\n$", output);
	}

	[Fact]
	public void RestartReloadsTheLevelWithScoreZeroAndTimeGoing()
	{
		Assert.EndsWith("Score = 1\nPauseDailogue shown\nad: interstitial shown\nlevel 4\nScore = 0\nplayer sprite charcters/22\n",
			Play("4", "tap Ant\ntap pause\ntap Restart\nwait 0.5\n"));
	}

	[Fact]
	public void AntsSwapByTheIndexRuleAndAHiddenAntScoresNothing()
	{
		string output = Play("3", "wait 5\ntap Ant\ntap Ant1\ntap Ant2\n");
		// Before the first slap, each swap prints one ant shown and then the next one hidden, in
		// the cycle Ant, Ant1, Ant2, Ant.
		Assert.Matches("^level 3\nScore = 0\n((Ant shown\nAnt1|Ant1 shown\nAnt2|Ant2 shown\nAnt) hidden\n)+sound slap", output);
		// The raycast skips hidden objects, so three taps can't all score.
		Assert.DoesNotContain("Score = 3", output);
	}

	[Fact]
	public void GameOverButtonsAndRestartToTheSavedLevel()
	{
		// With no file, GetInt gives 0, so a restart loads level 0.
		File.Delete("PlayerPrefs.txt");
		Assert.Equal("level gameover\nsound click\nresume it\nsound click\nexit it \nsound click\nresstart\nlevel 0\nad networks loaded\n",
			Play("gameover", "tap resume\ntap exiit\ntap restart\n"));
		File.WriteAllText("PlayerPrefs.txt", "CurrentLevel=3\n");
		Assert.EndsWith("resstart\nlevel 3\nScore = 0\n", Play("gameover", "tap restart\n"));
		File.Delete("PlayerPrefs.txt");
	}
}
