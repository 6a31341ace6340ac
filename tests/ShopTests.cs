/*
 * Drives the gun shop, level select, briefing and loading screens through the Session host. The
 * shop pages between guns with clicks near the screen's right and left edges, each followed by a
 * half-second wait. Buying spends saved money and writes the unlock to the progress file, and a
 * second Session on that file checks it lasts. Level select shows four levels a page, and OnScreen
 * judges from a shown line's screen point whether a level is in view.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// Clicks on the right and left sides of the shop screen, which page forward and back.
	/// </summary>
	const string Next = "click 1100 300", Prev = "click 147 300";

	[Fact]
	public void BuyingAGunUnlocksItForGoodAndEquipsIt()
	{
		var game = new Session("totmoney=12000");
		// Two pages forward reach the third gun, stored at index 2. It costs 10000, since 12000
		// leaves 2000.
		game.Run("click Play", "wait 2", Next, "wait 0.5", Next, "wait 0.5");
		Assert.Contains("Buybtn rect (493, 50, 160, 80) texture Buy_BT", game.Run("show"));
		var bought = game.Run("click Buybtn", "wait 0.2", "show");
		Assert.Contains("label 2000", bought);
		Assert.DoesNotContain("Lock3", bought);
		Assert.Contains("texture Enquip_BT", bought);
		var saved = File.ReadAllText(game.File);
		Assert.Contains("GunNumber3=true", saved);
		Assert.Contains("totmoney=2000", saved);

		// Opening a new Session on the same file acts as a restart with the saved progress.
		var again = new Session(file: game.File);
		Assert.Contains("label 2000\n", again.Run("click Play", "wait 2", Next, "wait 0.5", Next, "wait 0.5"));
		Assert.Contains("texture Enquip_BT", again.Run("show"));
		// For an owned gun the button reads Enquip and goes straight to level select, equipping
		// index 2.
		Assert.Contains("scene SelectLevel", again.Run("click Buybtn"));
		Assert.Equal(2, SelectGun.EquippedGun);
	}

	[Fact]
	public void TooFewCoinsShowNotmoney()
	{
		var game = new Session("totmoney=9999");
		var shown = game.Run("click Play", "wait 2", Next, "wait 0.5", Next, "wait 0.5", "click Buybtn", "show");
		Assert.Contains("\nnotmoney rect", shown);
		Assert.Contains("\nLock3 rect", shown);
		Assert.Equal(9999, Menu.Money);
		Assert.DoesNotContain("scene SelectLevel", shown);
	}

	[Fact]
	public void PagingStopsAtBothEndsAndAReturnStartsAtTheFirstGun()
	{
		var game = new Session("totmoney=0");
		// Prev on the first gun stays at 0, and six Nexts stop at 4, the last of the five guns.
		game.Run("click Play", "wait 2", Prev, "wait 0.5");
		Assert.Equal(0, SelectGun.clickCount);
		for (int i = 0; i < 6; i++)
			game.Run(Next, "wait 0.5");
		Assert.Equal(4, SelectGun.clickCount);
		Assert.Contains("Guns at (-120.0", game.Run("show"));
		// Leaving and returning starts at the first gun again; it is unlocked from the start, so
		// Buybtn equips it and opens level select.
		game.Run("click Home", "click Play", "wait 2");
		Assert.Equal(0, SelectGun.clickCount);
		Assert.Contains("scene SelectLevel", game.Run("click Buybtn"));
		Assert.Equal(0, SelectGun.EquippedGun);
	}

	[Fact]
	public void LevelSelectShowsTheUnlockedLevelsAndPages()
	{
		var game = new Session("LevelsUnlocked=6");
		// With six levels unlocked, levels 1 to 4 lie on screen, 5 and 6 lie off it, and 7 is not
		// shown. Next slides LevelBg by -568 to bring 5 and 6 into view.
		var shown = game.Run("click Play", "wait 2", "click Buybtn", "wait 0.5", "show");
		for (int i = 1; i <= 6; i++)
			Assert.Equal(i <= 4, OnScreen(shown, i));
		Assert.DoesNotContain("\nLevel7 at", shown);
		Assert.Contains("\nNext rect", shown);
		Assert.DoesNotContain("\nPrev rect", shown);
		shown = game.Run("click Next", "wait 1.2", "show");
		Assert.Contains("LevelBg at (-568.0, 0.0, 0.0)", shown);
		for (int i = 1; i <= 6; i++)
			Assert.Equal(i > 4, OnScreen(shown, i));
		Assert.Contains("\nPrev rect", shown);
		shown = game.Run("click Prev", "wait 1.2", "show");
		Assert.Contains("LevelBg at (0.0, 0.0, 0.0)", shown);
		Assert.Contains("scene LevelTarget", game.Run("click Level1"));
		Assert.Equal(1, SelectLevel.LevelNum);
		Assert.Equal("Level1", Loading.levelName);
	}

	/// <summary>Whether show gives the level's point inside the screen; false where the level is not shown.</summary>
	static bool OnScreen(string shown, int level)
	{
		// Reads the x and y after "seen at"; the level counts as shown only if they fall within 0
		// to 1280 and 0 to 720.
		var seen = Regex.Match(shown, $"\nLevel{level} at .* seen at (-?\\d+) (-?\\d+)");
		return seen.Success && int.Parse(seen.Groups[1].Value) is >= 0 and <= 1280 && int.Parse(seen.Groups[2].Value) is >= 0 and <= 720;
	}

	[Fact]
	public void OneUnlockedLevelShowsLevel1AloneWithNoNext()
	{
		// The default progress has one level, so Next is absent.
		var game = new Session();
		var shown = game.Run("click Play", "wait 2", "click Buybtn", "wait 0.5", "show");
		Assert.Contains("\nLevel1 at", shown);
		Assert.DoesNotContain("\nLevel2 at", shown);
		Assert.DoesNotContain("\nNext rect", shown);
		Assert.Contains("scene Menu", game.Run("click Home"));
	}

	[Fact]
	public void BriefingShowsTheLevelsCardTimeAndWhetherItWasDone()
	{
		var game = new Session();
		// The level 1 briefing shows its card, No for not yet done, and 30 s. Level 4, with five
		// unlocked, shows Yes and 80 s.
		var shown = game.Run("click Play", "wait 2", "click Buybtn", "wait 0.5", "click Level1", "wait 1.5", "show");
		Assert.Contains("\ntarget1 rect (102, 101,", shown);
		Assert.Contains("\nNo rect (576, 425,", shown);
		Assert.DoesNotContain("\nYes rect", shown);
		Assert.Equal(30, LevelTarget.TargetTime);
		Assert.Contains("scene Loading", game.Run("click nextbt"));

		shown = new Session("LevelsUnlocked=5").Run("click Play", "wait 2", "click Buybtn", "wait 0.5", "click Level4", "wait 1.5", "show");
		Assert.Contains("\ntarget4 rect", shown);
		Assert.Contains("\nYes rect", shown);
		Assert.Equal(80, LevelTarget.TargetTime);
	}

	[Fact]
	public void LoadingTurnsItsWheelInTheMiddleThenLoadsTheLevel()
	{
		var game = new Session();
		game.Run("click Play", "wait 2", "click Buybtn", "wait 0.5", "click Level1", "wait 1.5", "click nextbt");
		// Two shows in a row differ because the wheel turns between frames, and the level loads
		// within a second.
		var first = game.Run("show");
		Assert.Contains("draw wheel (550, 270, 180, 180) turned", first);
		Assert.NotEqual(first, game.Run("show"));
		Assert.Contains("scene Level1", game.Run("wait 1"));
	}
}
