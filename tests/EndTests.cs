/*
 * xUnit tests of the end of a level, each driven through a Session that starts from saved prefs
 * text, runs scripted commands and returns what they print. A win is reached either by playing
 * level 1 until the scene turns to LevelComplete or by loading LevelComplete directly with
 * SelectLevel.LevelNum set. The checks read printed labels, the saved prefs file, leaderboard and
 * achievement reports and the scene reached after clicks. Fail cases enter a level and let time
 * run until the fail panel shows, and expected numbers such as Menu.TotalScore come from static
 * game state set during the run.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class EndTests
{
	/// <summary>
	/// Plays level 1 and steps 0.1 seconds at a time for as long as the scene is not LevelComplete,
	/// so the returned Session stands at the first frame of that scene.
	/// </summary>
	static Session Won(string prefs)
	{
		var game = new Session(prefs).Enter(1).Ready();
		game.Run("touch ShootingBtn");
		while (Engine.scene != "LevelComplete")
			game.Run("wait 0.1");
		return game;
	}

	/// <summary>
	/// Skips play: Application.LoadLevel here only records the scene to load, so the 2.5 second
	/// wait runs the frames that load LevelComplete and let it set itself up.
	/// </summary>
	static Session Complete(string prefs, int level)
	{
		var game = new Session(prefs);
		SelectLevel.LevelNum = level;
		Application.LoadLevel("LevelComplete");
		game.Run("wait 2.5");
		return game;
	}

	[Fact]
	public void CompletingANewLevelScoresPaysUnlocksAndGoesOn()
	{
		var game = Won("totmoney=1000");
		// Level 1 pays 500; the shown total must equal 500 plus Menu.TimeScore, and the money
		// shown is the 1000 from prefs plus that total.
		var shown = game.Run("wait 2.3", "show");
		Assert.Contains("label Level Score :  500\n", shown);
		Assert.Contains($"label Total Score  :  {Menu.TotalScore}\n", shown);
		Assert.Equal(500 + Menu.TimeScore, Menu.TotalScore);
		Assert.Contains($"label {1000 + Menu.TotalScore}\n", shown);
		Assert.Contains("ad: the LEVELCOMPLETE_page", shown);
		// An explosion clone is on screen at this moment and gone one second later.
		Assert.Contains("\nExplode(Clone) at", shown);
		Assert.DoesNotContain("\nExplode(Clone) at", game.Run("wait 1", "show"));
		var saved = File.ReadAllText(game.File);
		Assert.Contains("LevelsUnlocked=2", saved);
		Assert.Contains($"totmoney={1000 + Menu.TotalScore}", saved);
		Assert.Contains("share:", game.Run("click Share"));
		Assert.Contains("more games:", game.Run("click More_BT"));
		Assert.Contains("scene SelectGun", game.Run("click Nextbtn"));
		// Next leads to SelectGun, and buying there after 2 seconds loads level 2.
		Assert.Contains("\nLevel2 at", game.Run("wait 2", "click Buybtn", "wait 0.5", "show"));
	}

	[Fact]
	public void TheScoreGoesToTheLeaderboardAndLevelsToAchievements()
	{
		var game = Won("");
		// The score is reported within 0.6 seconds; a win of level 1 reports achievement 2 but not
		// 3, and the Lb and Ach buttons print what was reported.
		var reported = game.Run("wait 0.6");
		Assert.Contains($"leaderboard YOUR_LEADERBOARD_ID: reported {Menu.TotalScore}", reported);
		var shown = game.Run("wait 1");
		Assert.Contains("achievement YOUR_ACHIEVEMENT_ID_2: 100%", shown);
		Assert.DoesNotContain("YOUR_ACHIEVEMENT_ID_3", shown);
		Assert.Contains($"leaderboard YOUR_LEADERBOARD_ID: {Menu.TotalScore}", game.Run("wait 1", "click Lb"));
		Assert.Contains("achievement YOUR_ACHIEVEMENT_ID_1: 100%", game.Run("click Ach"));
	}

	[Fact]
	public void AFirstWinOfLevelEightUnlocksNineAndNextGoesToTheShop()
	{
		// Starting from 8 unlocked, winning level 8 raises the saved count to 9 and reports
		// achievement 9 but not 10.
		var game = Complete("LevelsUnlocked=8", 8);
		Assert.Contains("LevelsUnlocked=9", File.ReadAllText(game.File));
		Assert.Contains("achievement YOUR_ACHIEVEMENT_ID_9: 100%", game.Printed);
		Assert.DoesNotContain("YOUR_ACHIEVEMENT_ID_10", game.Printed);
		Assert.Contains("scene SelectGun", game.Run("click Nextbtn"));
	}

	[Fact]
	public void AReplayedLevelUnlocksNothingAndOnlyNextMovesOn()
	{
		// With 10 unlocked, replaying level 8 keeps the saved count at 10 and still scores 6000;
		// of the four clicks, Share and Next are the ones whose output is checked.
		var game = Complete("LevelsUnlocked=10", 8);
		Assert.Contains("label Level Score :  6000\n", game.Printed);
		Assert.Contains("LevelsUnlocked=10", File.ReadAllText(game.File));
		var clicked = game.Run("wait 1", "click Lb", "click Ach", "click Share", "click Nextbtn");
		Assert.Contains("share:", clicked);
		Assert.Contains("scene SelectGun", clicked);
	}

	[Fact]
	public void TheTenthLevelScoresAndGoesBackToTheMenu()
	{
		// Level 10 scores 10000 and its Next goes to the Menu instead of SelectGun; Play from
		// there leads back into level 10 with no exception printed.
		var game = Complete("LevelsUnlocked=10", 10);
		Assert.Contains("label Level Score :  10000\n", game.Printed);
		var saved = File.ReadAllText(game.File);
		Assert.Contains($"totmoney={Menu.Money}", saved);
		Assert.Contains("LevelsUnlocked=10", saved);
		Assert.Contains("achievement YOUR_ACHIEVEMENT_ID_10: 100%", game.Printed);
		Assert.Contains("scene Menu", game.Run("click Nextbtn"));
		var shown = game.Run("click Play", "wait 2", "click Buybtn", "wait 0.5", "show");
		Assert.Contains("\nLevel10 at", shown);
		Assert.DoesNotContain("Exception", shown);
	}

	[Fact]
	public void AFailShowsThePanelAndItsButtons()
	{
		// After touching ShootingBtn on level 5 and 2.6 seconds, the fail panel replaces the
		// controls, gun view and enemies and the levelfail clip plays; the fail ad and the panel's
		// buttons appear 4 seconds later.
		var game = new Session("LevelsUnlocked=10").Enter(5).Ready();
		Assert.Contains("ad: the INGAME_page", game.Printed);
		var shown = game.Run("touch ShootingBtn", "wait 2.6", "show");
		Assert.Contains("level fail", shown);
		Assert.Contains("\nLevelFailBg rect", shown);
		Assert.DoesNotContain("\nMobileControlls", shown);
		Assert.DoesNotContain("\nGunView", shown);
		Assert.DoesNotContain("\nDino1 at", shown);
		Assert.Equal("levelfail", Session.Find("Target").audio.played.name);
		shown = game.Run("wait 4", "show");
		Assert.Contains("ad: the LEVELFAIL_page", shown);
		Assert.Contains("home rect (269, 144,", shown);
		Assert.Contains("Zoomintxt rect (358, 252,", shown);
		Assert.Contains("more games:", game.Run("click moregames"));
		Assert.Contains("scene Menu", game.Run("click home"));
	}

	[Fact]
	public void AnEnemyInTheFailZoneIsRemoved()
	{
		var game = new Session("LevelsUnlocked=10").Enter(1).Ready();
		// Placing the enemy at z 189 must get it removed within one 0.1 second step, with no level
		// fail shown.
		Session.Find("Dino1").transform.position = new Vector3(0, 0, 189);
		game.Run("wait 0.1");
		Assert.False(Session.Find("Dino1"));
		Assert.DoesNotContain("level fail", game.Printed);
	}
}
