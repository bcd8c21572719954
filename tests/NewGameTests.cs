using System.Linq;
using Headless;
using UnityEngine;
using Xunit;

// New game and aim.
public class NewGameTests
{
	[Fact]
	public void StartLoadsTheLevelWithTurretsBunkersCountdownAndHud()
	{
		Game.Start();
		Game.NewGame(3, 2);
		Assert.Equal("CanyonLevel", Host.Level);
		Assert.Equal("CanyonLevel", GameManager.whichLevel);
		var turrets = new[] { "Player", "cpuTurret1", "cpuTurret2", "cpuTurret3" }.Select(n => Game.Find(n).transform.position).ToArray();
		Assert.Null(Game.Find("cpuTurret4"));
		Assert.All(turrets, p => Assert.Equal(0, p.y, 3));
		Assert.Equal(4, turrets.Select(ArenaTests.Zone).Distinct().Count());
		Assert.Equal((3, 3, 1), (GameManager.healthBunkerCount, GameManager.nukeBunkerCount, GameManager.shieldBunkerCount));
		foreach (var bunker in new[] { "healthBunker2", "nukeBunker2", "shieldBunker0", "missileBunker0", "megaHealthBunker0" }) Assert.NotNull(Game.Find(bunker));
		Host.Run(1);
		var screen = Host.Screen();
		foreach (var line in new[] { "image timer: timer #186", "image score_counter6: digits #0", "text  hud_wind: Calm", "text  hud_kills: 0/3",
			"image hud_difficulty: advance", "image turret_picture: reds", "image gui_background: reds", "image velocity: velocity #40", "sound game_music" })
			Assert.Contains(line, screen);
		Assert.DoesNotContain("sound menu_music", screen);
	}

	[Fact]
	public void HeadingPitchAndVelocityAimAndStoreRotationReturnsToTheStoredAim()
	{
		Game.Start();
		Game.NewGame();
		var turret = GameObject.FindWithTag("player_turret").transform;
		var barrel = GameObject.FindWithTag("player_barrel").transform;
		Host.Hold("PitchDown", 0.5f);
		Host.Press("StoreRotation");
		var (heading, pitch, rotation) = (turret.eulerAngles.y, BarrelPitch.publishPitch, barrel.localRotation);
		Assert.Equal(20, pitch, 0);
		Host.Axis("Heading", 1, 1);
		Assert.Equal(heading + 50, turret.eulerAngles.y, 0);
		Host.Hold("PitchDown", 3);
		Assert.Equal(80, BarrelPitch.publishPitch, 0);
		Host.Hold("PitchUp", 3);
		Assert.Equal(0, BarrelPitch.publishPitch, 0);
		Host.Hold("VelocityUp", 4);
		var screen = Host.Screen();
		Assert.Contains("Pitch: 0 / Velocity: 71", screen);
		Assert.Contains("image velocity: velocity #71", screen);
		Host.Hold("VelocityDown", 7);
		Assert.Equal(10, FireProjectile.muzzleVelocity);
		Host.Press("StoreRotation");
		Host.Run(2);
		Assert.Equal(heading, turret.eulerAngles.y, 0);
		Assert.True(Quaternion.Angle(rotation, barrel.localRotation) < 0.1f);
		Assert.Equal(40, FireProjectile.muzzleVelocity, 1);
		Assert.InRange(Game.Find("velocity").guiTexture.texture.frame, 39, 40);
		Assert.Equal(pitch, BarrelPitch.publishPitch, 0); // the HUD's pitch returns with the barrel
	}
}
