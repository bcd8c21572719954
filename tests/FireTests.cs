using System.Linq;
using Headless;
using UnityEngine;
using Xunit;

// Fire: the shell flies, hits, and the coolcam follows it.
public class FireTests
{
	// Turn the turret to face the target, raise the barrel to about 45° and set the velocity that lands the shell
	// on the target's point `height` above its base (y = x tan p - g x² / (2 v² cos² p)), all with the player's keys.
	internal static void Aim(string target, float height)
	{
		var turret = GameObject.FindWithTag("player_turret").transform;
		var goal = Game.Find(target).transform.position + new Vector3(0, height, 0);
		var d = goal - turret.position;
		Host.Axis("Heading", (Mathf.Repeat(Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg - turret.eulerAngles.y + 180, 360) - 180) / 50, 1);
		float up = 45 - BarrelPitch.publishPitch;
		if (Mathf.Abs(up) > 0.4f) Host.Hold(up > 0 ? "PitchDown" : "PitchUp", Mathf.Abs(up) / 40);
		var from = Game.Find("Player/playerTurret/playerBarrel/shootFrom").transform;
		d = goal - from.position;
		float x = Mathf.Sqrt(d.x * d.x + d.z * d.z), p = (float)System.Math.Asin(from.forward.y), cos = Mathf.Cos(p);
		float v = Mathf.Sqrt(9.81f * x * x / (2 * cos * cos * (x * Mathf.Tan(p) - d.y))), change = v - FireProjectile.muzzleVelocity;
		if (Mathf.Abs(change) > 0.1f) Host.Hold(change > 0 ? "VelocityUp" : "VelocityDown", Mathf.Round(Mathf.Abs(change) / 0.2f) * Host.FrameTime);
	}

	// Fire, and wait (at most 20 s) until the shell is gone: where it was last.
	internal static Vector3 Shoot() { Host.Press("Fire"); return Land(); }
	internal static Vector3 Land()
	{
		var last = Vector3.zero;
		for (int i = 0; i < 1000 && Game.Find("shell(Clone)") != null; i++) { last = Game.Find("shell(Clone)").transform.position; Host.Frames(1); }
		return last;
	}

	[Fact]
	public void ThreeDirectHitsDestroyAnEnemyWhileTheCoolcamFollowsEachShell()
	{
		Game.Start();
		Game.NewGame(1, 1);
		var enemy = Game.Find("cpuTurret1").GetComponent<CPUTowerGameLogic>();
		Aim("cpuTurret1", 2);
		float time = GameManager.timeLeft;
		Host.Press("Fire");
		Assert.Equal("Projectile", Game.Find("shell(Clone)").tag);
		Assert.NotNull(Game.Find("coolcam(Clone)"));
		Host.Frames(3);
		Assert.Contains("text  coolCamHUD: cpu / Armor: 100%", Host.Screen());
		Land();
		Assert.Equal(66, enemy.howMuchArmour);
		Assert.Contains("directHit", Host.SoundsPlayed);
		Assert.Equal(250, GameManager.gameScore);
		Assert.True(GameManager.timeLeft > time, "the hit's 10 s outweigh the flight");
		Host.Run(2.6f);
		Assert.Null(Game.Find("coolcam(Clone)"));
		Assert.DoesNotContain("coolCamHUD", Host.Screen());
		Shoot();
		Assert.Equal(32, enemy.howMuchArmour);
		Assert.Equal("turret_NormalTex30", enemy.renderer.material.mainTexture.name); // the damaged turret's look
		Assert.Null(Game.Find("smoke(Clone)"));
		Shoot();
		Assert.Null(Game.Find("cpuTurret1"));
		Assert.NotNull(Game.Find("smoke(Clone)"));
		Assert.Contains("text  hud_kills: 1/0-1", Host.Screen());
		Assert.Equal(3 * 250 + 500, GameManager.gameScore);
	}

	// With wind on, the same shot lands downwind.
	[Fact]
	public void WindCarriesTheShellDownwind()
	{
		Game.Start();
		Game.NewGame();
		var calm = Shoot();
		GameManager.gameWind = 6;
		GameState.xWind = 1;
		var windy = Shoot() - calm;
		Assert.InRange(windy.x, 3, 20);
		Assert.Equal(0, windy.z, 1);
	}
}
