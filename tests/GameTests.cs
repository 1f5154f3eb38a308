// Each job run as the player runs it: the example's scenes and input on the stand-in's player loop.
using System;
using System.IO;
using System.Linq;
using Xunit;

public class GameTests
{
	// What the example prints for the given scene and input lines.
	static string[] Run (int scene, params string[] input)
	{
		// Output is captured in a fresh writer for each run, so earlier runs' lines never leak
		// into the returned array.
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		Console.SetIn (new StringReader (string.Join ("\n", input)));
		// Main reads lines until the reader returns null; its first pass uses an empty line, so
		// the opening scene's frame is printed before any input line. With no input, exactly one
		// frame is printed.
		Program.Main (new[] { scene.ToString () });
		return output.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void MainMenuOpensWithBanner ()
	{
		// The banner line comes before the frame line because scripts Start inside Frame, and Main
		// prints the frame only after Frame returns.
		Assert.Equal (new[] { "Banner ad loaded: YOUR_AD_UNIT_ID", "[0] menu mainMenu scorePanel" }, Run (0));
		// Opening level 3 destroys the started menu scripts, which destroys the banner; returning
		// to the menu loads a new one.
		Assert.Equal (new[] { "Banner ad loaded: YOUR_AD_UNIT_ID", "Banner ad destroyed: YOUR_AD_UNIT_ID", "Banner ad loaded: YOUR_AD_UNIT_ID" },
			Run (0, "3", "Mainmenu").Where (line => line.StartsWith ("Banner")));
	}

	[Fact]
	public void PlayShowsLevelSelectionOverMainMenu ()
	{
		Assert.Equal ("[0] menu mainMenu level_selection scorePanel", Run (0, "play").Last ());
	}

	[Fact]
	public void CreditsOpenCloseAndEscape ()
	{
		// Skip (2) drops the banner line and the opening frame, leaving one frame line per input
		// line.
		string[] frames = Run (0, "creditss", "creditsClose", "creditss", "Escape").Skip (2).ToArray ();
		Assert.Equal (new[] { "[0] menu credits scorePanel", "[0] menu mainMenu scorePanel",
			"[0] menu credits scorePanel", "[0] menu mainMenu scorePanel" }, frames);
	}

	[Fact]
	public void ExitPromptNoAndYes ()
	{
		// "yes" quits: Main returns before running a frame, so no frame line follows
		// "Application.Quit" and "play" is never read.
		string[] lines = Run (0, "exit", "Escape", "no", "yes", "play").Skip (2).ToArray ();
		Assert.Equal (new[] { "[0] menu exitMenu", "[0] menu exitMenu", "[0] menu mainMenu scorePanel", "Application.Quit" }, lines);
	}

	[Fact]
	public void VideoRewardLogs ()
	{
		Assert.Contains ("Video+Coins", Run (0, "videoReward"));
	}

	[Theory]
	[InlineData (2, "Kill The Man In Yellow Shirt")]
	[InlineData (6, "Kill The Men In Yellow & Blue Shirt      Kills : 0/2")]
	[InlineData (8, "Kill The Men In Yellow,Blue,Orange & Red Shirt      Kills : 0/4")]
	[InlineData (20, "Kill The Men In Yellow & Red Shirt")]
	public void LevelOpensWithItsTarget (int scene, string target)
	{
		Assert.Equal (new[] { "[" + scene + "] level lvlinfo \"" + target + "\"" }, Run (scene));
	}

	[Fact]
	public void EscapePausesAndResumeHides ()
	{
		// frames[0] is the opening frame, so frames[1] to frames[3] follow "Escape", the empty
		// line and "resume".
		string[] frames = Run (2, "Escape", "", "resume");
		Assert.EndsWith ("pauseMenu", frames[1]);
		Assert.EndsWith ("pauseMenu", frames[2]);
		Assert.DoesNotContain ("pauseMenu", frames[3]);
	}

	[Theory]
	[InlineData ("enemyyellow")]
	[InlineData ("enemyRed")]
	[InlineData ("enemyOrange")]
	[InlineData ("enemyBlue")]
	[InlineData ("briefcase")]
	[InlineData ("hat")]
	public void KillingTheTargetCompletesTheLevel (string tag)
	{
		string[] lines = Run (2, "SetEnemyTag " + tag, "Killed");
		// Skip (2) drops the opening frame and the frame after SetEnemyTag.
		Assert.Equal (new[] { "Level Completed", "[2] level lvlinfo \"Kill The Man In Yellow Shirt\" lvlComplete" }, lines.Skip (2));
	}

	[Theory]
	[InlineData (6, 2)]
	[InlineData (7, 3)]
	[InlineData (8, 4)]
	public void EnemiesCompleteAtTheShownGoal (int scene, int goal)
	{
		// frames[k + 1] follows the k-th "Killed"; for scene 6 and a goal of 2, frames[2] ends " :
		// 1/2\"" and frames[3] ends " : 2/2\" lvlComplete".
		string[] frames = Run (scene, new[] { "SetEnemyTag enemies" }.Concat (Enumerable.Repeat ("Killed", goal)).ToArray ());
		Assert.EndsWith (" : " + (goal - 1) + "/" + goal + "\"", frames[goal]);
		Assert.EndsWith (" : " + goal + "/" + goal + "\" lvlComplete", frames[goal + 1]);
	}

	[Fact]
	public void AnyOtherTagFailsTheLevel ()
	{
		Assert.Equal (new[] { "Level Failed", "[2] level lvlinfo \"Kill The Man In Yellow Shirt\" lvlfailed" }, Run (2, "Killed").Skip (1));
		// Index 2 follows the opening frame and the SetEnemyTag frame.
		Assert.Equal ("Level Failed", Run (2, "SetEnemyTag enemyred", "Killed")[2]);
	}

	[Theory]
	[InlineData (2, 3)]
	[InlineData (8, 9)]
	[InlineData (9, 10)]
	[InlineData (10, 10)]
	public void NextLevelUnlocksReportsAndLoadsOnlyTheNext (int scene, int next)
	{
		string[] lines = Run (scene, "Next_level").Skip (1).ToArray ();
		Assert.Equal ("PlayerPrefs wanted_level" + scene + " = unlocked", lines[0]);
		Assert.Equal ("Social.ReportProgress ACHIEVEMENT_ID_LEVEL" + scene + " 100", lines[1]);
		Assert.StartsWith ("[" + next + "] level lvlinfo", lines[2]);
		// Three lines remain, so Next_level prints nothing more than the unlock, the report and
		// the next level's frame.
		Assert.Equal (3, lines.Length);
	}

	[Theory]
	[InlineData ("Replay_level", "[3] level lvlinfo \"Kill The Man In Red Shirt\"")]
	[InlineData ("restart", "[3] level lvlinfo \"Kill The Man In Red Shirt\"")]
	[InlineData ("Mainmenu", "[0] menu mainMenu scorePanel")]
	public void LeavingTheLevelShowsOrRequestsAnInterstitial (string button, string frame)
	{
		// Skip (4) drops the opening frame, the tag frame, "Level Completed" and the completed
		// frame.
		string[] lines = Run (3, "SetEnemyTag hat", "Killed", button).Skip (4).ToArray ();
		Assert.Equal ("Interstitial ad loaded: AD_UNIT_ID_PLACEHOLDER", lines[0]);
		Assert.Equal (frame, lines.Last ());
		// Here the ad loads before the button, so the button shows it.
		lines = Run (3, "RequestInterstitial", button).Skip (3).ToArray ();
		Assert.Equal ("Interstitial ad shown: AD_UNIT_ID_PLACEHOLDER", lines[0]);
		Assert.Equal (frame, lines.Last ());
	}
}
