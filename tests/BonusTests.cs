using System.Linq;
using Headless;
using UnityEngine;
using Xunit;

// Bonus bunkers and special weapons.
public class BonusTests
{
	// A real shot at a bunker gives its reward; the bonus bunker comes after a random time and gives a big score.
	[Fact]
	public void ShotBunkersGiveTheirRewardsAndTheBonusBunkerArrivesLater()
	{
		Game.Start();
		Game.NewGame(1, 1);
		Game.Find("cpuTurret1").GetComponent<CPUTurretAI>().enabled = false; // the enemy holds fire while the test waits
		Assert.Null(Game.Find("bonusBunker0"));
		float time = GameManager.timeLeft, start = Time.time;
		FireTests.Aim("nukeBunker0", 1);
		FireTests.Shoot();
		Assert.Equal(1, GameManager.nukeAvailable);
		Assert.Contains("image MegaBlast: icon_MegaBlast #1", Host.Screen());
		FireTests.Aim("missileBunker0", 1);
		FireTests.Shoot();
		Host.Run(1);
		Assert.Equal(5, GameManager.missileAvailable);
		Assert.Contains("image Missile: icon_Missile #3", Host.Screen());
		Assert.Equal(400, GameManager.gameScore);
		Assert.InRange(GameManager.timeLeft - (time + 60 - (Time.time - start)), -0.5f, 0.5f);
		Assert.Equal(new[] { "megablastAquired", "missilesAquired" }, Host.SoundsPlayed.Where(s => s.EndsWith("Aquired")));
		while (Game.Find("bonusBunker0") == null && Time.time < start + 200) Host.Frames(1);
		Host.Frames(1);
		Assert.Contains("image Radar: icon_Radar #1", Host.Screen());
		Assert.Contains("bonusAnnounce", Host.SoundsPlayed);
		FireTests.Aim("bonusBunker0", 1);
		FireTests.Shoot();
		Assert.Equal(3400, GameManager.gameScore);
		Host.Run(1);
		Assert.Contains("wellDone", Host.SoundsPlayed);
	}

	// An armed megablast shows its picture until it is used, then destroys the enemy it hits at full armour;
	// a missile (with its camera) homes on the nearest enemy and hits it for 80.
	[Fact]
	public void MegaBlastDestroysTheEnemyItHitsAndAMissileHomesOnTheNearest()
	{
		Game.Start();
		Game.NewGame(2, 1);
		var second = Game.Find("cpuTurret2").GetComponent<CPUTowerGameLogic>();
		GameManager.nukeAvailable = 1;
		Host.Press("SetMegaBlast");
		FireTests.Aim("cpuTurret1", 2);
		Assert.Contains("image projectile_picture: megablast", Host.Screen());
		FireTests.Shoot();
		Host.Frames(1);
		Assert.Null(Game.Find("cpuTurret1"));
		Assert.Contains("image projectile_picture: reds", Host.Screen());
		Assert.Equal(100, second.howMuchArmour);
		GameManager.missileAvailable = 1;
		// aimed level at the enemy: the launch's ray finds it and the missile flies at the point it saw
		FireTests.Aim("cpuTurret2", 2);
		Host.Hold("PitchUp", 3);
		Host.Press("LaunchMissile");
		Assert.NotNull(Game.Find("missileCam(Clone)"));
		for (int i = 0; i < 1000 && Game.Find("missile(Clone)") != null; i++) Host.Frames(1);
		Host.Frames(1);
		Assert.Equal(20, second.howMuchArmour);
		Assert.Null(Game.Find("missileCam(Clone)"));
	}

	// Shields stop the player firing for GameManager.shieldTime; turret 1 blows its shell up in the air,
	// turret 3 (which can't) nudges its shell left and right.
	[Fact]
	public void ShieldsBlockFireUntilTheyEndAndTurretsOneAndThreeSteerTheirShells()
	{
		Game.Start();
		GameManager.sel_turret = 1;
		Game.NewGame(1, 1);
		GameManager.shieldAvailable = true;
		GameManager.instance.SetBonusIcon("shield", "on");
		Host.Press("EnableShields");
		Assert.Equal(Game.Find("Player").transform.position, Game.Find("shield(Clone)").transform.position);
		Host.Run(GameManager.shieldTime - 0.5f);
		Host.Press("Fire");
		Assert.Null(Game.Find("shell(Clone)"));
		Assert.NotNull(Game.Find("shield(Clone)"));
		Host.Run(0.5f);
		Assert.Null(Game.Find("shield(Clone)"));
		Assert.Contains("image Shields: icon_Shields #0", Host.Screen());
		Host.Hold("PitchDown", 1);
		Host.Press("Fire");
		Host.Run(1);
		var shell = Game.Find("shell(Clone)").transform.position;
		Host.Press("ProjectileDestruct");
		Assert.Null(Game.Find("shell(Clone)"));
		Assert.InRange(Vector3.Distance(shell, Game.Find("explosion(Clone)").transform.position), 0, 1);

		Game.Start();
		GameManager.sel_turret = 3;
		Game.NewGame(1, 1);
		Host.Hold("PitchDown", 1);
		var from = Game.Find("Player/playerTurret/playerBarrel/shootFrom").transform;
		foreach (var (button, side) in new[] { ("ProjectileDestruct", 0), ("NudgeLeft", -1), ("NudgeRight", 1) })
		{
			Host.Press("Fire");
			Host.Run(0.2f);
			Host.Press(button);
			float sideways = Vector3.Dot(FireTests.Land() - from.position, from.right);
			Assert.True(side == 0 ? Mathf.Abs(sideways) < 0.1f : sideways * side > 3, button + ": " + sideways);
		}
	}
}
