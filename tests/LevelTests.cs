/*
 * Drives whole play sessions through the Session host with scripted commands, and checks each
 * level by what the host prints and by static game state. Each test starts a fresh Session from
 * saved-progress text, usually with ten levels unlocked. Enter walks from the menu into a numbered
 * level, and Ready closes the set-target popup that stops time two seconds in. Counters such as
 * DinoTarget.dinokilled and DinoHeadDieCount are read or set directly. Tests share this static
 * state and one output writer, and Session turns off parallel runs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void HudShowsTheCountdownAndTheTargetOrTheHealthBar()
	{
		// Walks Enter's path by hand for level 1 and shows only 1.5 s in, before the popup, so the
		// countdown still reads its full 30 s.
		var game = new Session("LevelsUnlocked=10");
		var shown = game.Run("click Play", "wait 2", "click Buybtn", "wait 1.5", "click Level1", "wait 1.5", "click nextbt", "wait 1.5", "show");
		Assert.Contains("label Target : 0/1\nlabel 00:30\n", shown);
		Assert.DoesNotContain("\nHealthBar", shown);
		// Level 8 has two targets and 90 s, and shows a target patch; level 2 shows a health bar
		// in its place.
		game = new Session("LevelsUnlocked=10").Enter(8);
		Assert.Contains("\nTargetpatch", game.Run("show"));
		// Printed holds everything since this start, so it also covers what Enter printed.
		Assert.Contains("label Target : 0/2\nlabel 01:30\n", game.Printed);
		shown = new Session("LevelsUnlocked=10").Enter(2).Run("wait 1.2", "show");
		Assert.Contains("\nHealthBar rect (51, 662, 200, 24)", shown);
		Assert.DoesNotContain("\nTargetpatch", shown);
	}

	[Fact]
	public void TouchesWalkAimJumpShootZoomReloadAndChangeGuns()
	{
		// The two unlocks let the shop page on; Enter's gun argument pages twice before Buybtn, so
		// Gun3 is the one equipped.
		var game = new Session("LevelsUnlocked=10 GunNumber3=true GunNumber4=true");
		game.Enter(1, "click 1100 300\nwait 0.5\nclick 1100 300\nwait 0.5").Ready();
		var player = Session.Find("PlayerN").transform;
		// Holding a left-side point for 1 s walks the player 3 to 4 units along z.
		game.Run("hold 320 600 1");
		Assert.InRange(player.position.z, 3, 4);
		game.Run("drag 960 360 1060 360");
		Assert.True(player.forward.x > 0.1f);
		// The jump lifts the player above 0.1 within 0.2 s, and a second later it is back at
		// height 0 to three decimals.
		game.Run("jump", "wait 0.2");
		Assert.True(player.position.y > 0.1f);
		game.Run("wait 1");
		Assert.Equal(0, player.position.y, 3);
		// Zoom narrows the view to 20, and two rounds are gone after the shoot button and the
		// touch at 1180 620.
		var shown = game.Run("touch ZommingBtn", "touch ShootingBtn", "touch 1180 620", "show");
		Assert.Equal(20, Camera.main.fieldOfView);
		Assert.Contains("Ammo text \"8/10\"", shown);
		Assert.Contains("\nGun3 at", shown);
		// The touch at 980 620 restores the 60-degree view, reload refills to 10/10, and the gun
		// change swaps Gun3 for Gun4.
		shown = game.Run("touch 980 620", "touch BulletReloadBtn", "touch GunChangeBtn", "show");
		Assert.Equal(60, Camera.main.fieldOfView);
		Assert.Contains("Ammo text \"10/10\"", shown);
		Assert.Contains("\nGun4 at", shown);
		Assert.DoesNotContain("\nGun3 at", shown);
		var held = Session.Find("ShootingBtn").guiTexture.GetScreenRect().center;
		// One frame with a touch resting on the shoot button and another starting at 960 360 fires
		// nothing, since ammo stays at 10/10.
		Input.Feed(held, false, false, new[] { new Touch { position = held, phase = TouchPhase.Stationary }, new Touch { position = new Vector2(960, 360), phase = TouchPhase.Began } });
		Engine.Frame(1 / 30f);
		Assert.Contains("Ammo text \"10/10\"", game.Run("show"));
	}

	[Fact]
	public void CreaturesWalkTakeHitsRunAndDieLeavingTheirBody()
	{
		var game = new Session("LevelsUnlocked=10").Enter(4).Ready();
		var dino = Session.Find("Dino1");
		float z = dino.transform.position.z;
		game.Run("wait 0.5");
		// The creature walks 2.5 units toward negative z in 0.5 s, checked to one decimal.
		Assert.Equal(z - 2.5f, dino.transform.position.z, 1);
		// The first shot plays Hit, and the creature stands still through the next 0.5 s.
		game.Run("touch ShootingBtn", "wait 0.3");
		z = dino.transform.position.z;
		Assert.Equal("Hit", dino.animation.playing);
		game.Run("wait 0.5");
		Assert.Equal(z, dino.transform.position.z);
		game.Run("wait 0.7");
		Assert.Equal("Run", dino.animation.playing);
		// The second shot kills it: the creature is removed, a Dino1Dead clone takes its place,
		// time slows to 0.6, Bcam is turned off and GunView's near clip becomes 0.01.
		var shown = game.Run("touch ShootingBtn", "wait 0.3", "show");
		Assert.DoesNotContain("\nDino1 at", shown);
		Assert.Contains("Dino1Dead(Clone) at", shown);
		Assert.Contains("timeScale 0.6", shown);
		Assert.False(Session.Find("Bcam").camera.enabled);
		Assert.Equal(0.01f, Session.Find("GunView").camera.nearClipPlane);
		Assert.Equal(1, DinoTarget.dinokilled);
	}

	[Fact]
	public void CreatureBitesTillTheLevelFails()
	{
		// Within 9 s the level 2 creature bites: blood shows, the health bar drops below its 200
		// width, and the main camera has left its start point.
		var game = new Session("LevelsUnlocked=10").Enter(2).Ready();
		var shown = game.Run("wait 9", "show");
		Assert.Contains("plays Bite", shown);
		Assert.Contains("\nBlood1 rect", shown);
		Assert.Matches("HealthBar rect \\(51, 662, ([0-9]|[0-9][0-9]|1[0-9][0-9]), 24\\)", shown);
		Assert.DoesNotContain("Main Camera at (0.0, 1.6, 0.0)", shown);
		// Later the level fails, showing the ad, the try-again button and the Zoomintxt message.
		shown = game.Run("wait 17", "show");
		Assert.Contains("level fail", shown);
		Assert.Contains("ad: the LEVELFAIL_page", shown);
		Assert.Contains("tryagain rect (576, 144, 128, 80)", shown);
		Assert.Contains("Zoomintxt rect (358, 252,", shown);
	}

	[Fact]
	public void TheDeerReactsToHealthAndShootingItFailsTheLevel()
	{
		var game = new Session("LevelsUnlocked=10").Enter(5).Ready();
		// Shooting the stag in level 5 removes it and fails the level within 3 s.
		var shown = game.Run("touch ShootingBtn", "wait 3", "show");
		Assert.DoesNotContain("\nSTAG at", shown);
		Assert.Contains("level fail", shown);

		// In level 9 the deer plays Hit at 1.6 s with no shot fired, and during the next 0.1 s its
		// sound is not played again.
		game = new Session("LevelsUnlocked=10").Enter(9).Ready();
		var deer = Session.Find("Deer").animation;
		game.Run("wait 1.6");
		Assert.Equal("Hit", deer.playing);
		var sound = deer.audio;
		sound.played = null;
		game.Run("wait 0.1");
		Assert.Null(sound.played);
		game.Run("wait 2.8");
		Assert.Equal("Die", deer.playing);
		Assert.Contains("level fail", game.Run("wait 4"));
	}

	[Fact]
	public void KillingTheTargetWinsLevel1()
	{
		var game = new Session("LevelsUnlocked=10").Enter(1).Ready();
		Assert.Contains("label Target : 1/1", game.Run("touch ShootingBtn", "wait 1"));
		Assert.Contains("scene LevelComplete", game.Run("wait 6"));
	}

	[Fact]
	public void EachKindOfLevelHasItsWinningRule()
	{
		// Setting the counters directly: five kills alone do not finish level 8, but two head
		// deaths do within 2.5 s. In level 2, one kill is enough.
		var game = new Session("LevelsUnlocked=10").Enter(8).Ready();
		DinoTarget.dinokilled = 5;
		Assert.DoesNotContain("scene LevelComplete", game.Run("wait 2.5"));
		DinoTarget.DinoHeadDieCount = 2;
		Assert.Contains("scene LevelComplete", game.Run("wait 2.5"));

		game = new Session("LevelsUnlocked=10").Enter(2).Ready();
		DinoTarget.dinokilled = 1;
		Assert.Contains("scene LevelComplete", game.Run("wait 2.5"));
	}

	[Fact]
	public void HeadShotKillsAtOnceAndCountsWhileABodyShotDoesNot()
	{
		var game = new Session("LevelsUnlocked=10").Enter(8).Ready();
		// Aim drags to the body's collider, so this shot only plays Hit and adds no head count.
		game.Run(Session.Aim("Dino1"), "touch ShootingBtn", "wait 0.5");
		Assert.Equal("Hit", Session.Find("Dino1").animation.playing);
		Assert.Equal(0, DinoTarget.DinoHeadDieCount);
		// A head shot removes the creature at once, counts one head death, sets HeadScore to 100
		// and moves the target to 1/2.
		game.Run(Session.Aim("Dino1", "Head"), "touch ShootingBtn", "wait 0.5");
		Assert.False(Session.Find("Dino1"));
		Assert.Equal(1, DinoTarget.DinoHeadDieCount);
		Assert.Equal(100, Menu.HeadScore);
		Assert.Contains("label Target : 1/2", game.Printed);
		game.Run(Session.Aim("Dino2"), "touch ShootingBtn", "wait 0.5");
		Assert.Equal("Hit", Session.Find("Dino2").animation.playing);
		Assert.Equal(1, DinoTarget.DinoHeadDieCount);
	}

	[Fact]
	public void ASecondKillingHitOnTheDeadIsIgnored()
	{
		// No Ready is needed, since ApplyDamage is called straight on Status. The second lethal
		// hit adds no second body and no second kill.
		new Session("LevelsUnlocked=10").Enter(1);
		var status = Session.Find("Dino1").GetComponent<Status>();
		status.ApplyDamage(100, Vector3.forward, 1);
		status.ApplyDamage(100, Vector3.forward, 1);
		Assert.Single(Engine.objects, o => o.name == "Dino1Dead(Clone)");
		Assert.Equal(1, DinoTarget.dinokilled);
	}

	[Fact]
	public void TimeUpFailsTheLevelWithTheTimeupMessage()
	{
		var game = new Session("LevelsUnlocked=10").Enter(1).Ready();
		// 28.5 s after the popup closes, the clock reads 00:00 and the level fails; 3.5 s later
		// the Timeup message shows in place of Zoomintxt.
		var shown = game.Run("wait 28.5", "show");
		Assert.Contains("label 00:00", shown);
		Assert.Contains("level fail", shown);
		shown = game.Run("wait 3.5", "show");
		Assert.Contains("Timeup rect (358, 324,", shown);
		Assert.DoesNotContain("Zoomintxt rect (358", shown);
		Assert.Contains("scene SelectGun", game.Run("click tryagain"));
	}

	[Fact]
	public void PauseStopsTimeAndSoundAndItsButtonsWork()
	{
		var game = new Session("LevelsUnlocked=10").Enter(1).Ready();
		// Pausing sets both time scale and volume to 0, shows CloseBtn and hides the gun view;
		// closing restores both to 1.
		var shown = game.Run("click PuaseButton", "show");
		Assert.Contains("timeScale 0 volume 0\n", shown);
		Assert.Contains("\nCloseBtn rect", shown);
		Assert.DoesNotContain("\nGunView", shown);
		Assert.Contains("more games:", game.Run("click More_BT"));
		shown = game.Run("click CloseBtn", "show");
		Assert.Contains("timeScale 1 volume 1\n", shown);
		Assert.Contains("\nGunView", shown);
		Assert.Contains("scene Level1", game.Run("click PuaseButton", "click Reset"));
		// After Reset reloads Level1, the 2.5 s wait lets the new popup appear so closeButton can
		// close it before pausing again.
		Assert.Contains("scene Menu", game.Run("wait 2.5", "click closeButton", "click PuaseButton", "click Home_BT"));
	}

	[Fact]
	public void SetTargetPopupStopsTimeTillClosed()
	{
		// Without Ready, at 2 s the popup stops time and hides the gun view until closeButton is
		// clicked.
		var game = new Session("LevelsUnlocked=10").Enter(1);
		var shown = game.Run("wait 2", "show");
		Assert.Contains("timeScale 0 ", shown);
		Assert.DoesNotContain("\nGunView", shown);
		Assert.Contains("\ncloseButton rect", shown);
		shown = game.Run("click closeButton", "show");
		Assert.Contains("timeScale 1 ", shown);
		Assert.Contains("\nGunView", shown);
		Assert.DoesNotContain("\ncloseButton", shown);
	}

	[Fact]
	public void ShellsSoundOnTheGroundAndEffectsGoAfterASecond()
	{
		var game = new Session("LevelsUnlocked=10").Enter(3).Ready();
		// Within 0.8 s the ejected shell lands, plays its sound and leaves a ShellHit effect,
		// which is gone a second later.
		game.Run("touch ShootingBtn", "wait 0.8");
		var shell = Session.Find("Shell(Clone)");
		Assert.NotNull(shell.audio.played);
		Assert.True(Session.Find("ShellHit(Clone)"));
		// With the time scale at 0.3 the shell's pitch reads 0.5; the scale is put back to 1
		// before waiting on.
		Time.timeScale = 0.3f;
		game.Run("wait 0.1");
		Assert.Equal(0.5f, shell.audio.pitch);
		Time.timeScale = 1;
		game.Run("wait 1");
		Assert.False(Session.Find("ShellHit(Clone)"));
	}
}
