/*
 * Checks that the menu loads saved money and gun unlocks into static fields and writes a default
 * LevelsUnlocked=1 to the progress file. It also checks that Play opens the gun shop and that each
 * Sound click flips mute and the printed volume.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuLoadsSavedProgressAndPlayOpensTheShop()
	{
		var game = new Session("totmoney=7000 GunNumber2=true");
		var shown = game.Run("show");
		Assert.Contains("scene Menu", shown);
		Assert.Contains("\nPlay rect", shown);
		Assert.Contains("\nSound rect", shown);
		Assert.True(Menu.frommenu);
		Assert.Equal(7000, Menu.Money);
		Assert.True(SelectGun.UnlockGuns[1]);
		Assert.False(SelectGun.UnlockGuns[2]);
		Assert.Contains("LevelsUnlocked=1", System.IO.File.ReadAllText(game.File));
		Assert.Contains("scene SelectGun", game.Run("click Play"));
	}

	[Fact]
	public void SoundButtonTogglesMute()
	{
		var game = new Session();
		Assert.Contains("volume 0\n", game.Run("click Sound", "show"));
		Assert.True(mute.mute1);
		Assert.Contains("volume 1\n", game.Run("click Sound", "show"));
		Assert.False(mute.mute1);
	}
}
