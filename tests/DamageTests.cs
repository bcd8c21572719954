using Headless;
using UnityEngine;
using Xunit;

// The damage and bonus rules of TurretGameLogic (the player) and CPUTowerGameLogic (the enemies), per difficulty.
public class DamageTests
{
	static UnityScript.Lang.Array Hit(int kind, int damage) { return new UnityScript.Lang.Array(new object[] { kind, damage }); }

	// The player's shell exploding on the named object.
	static void Explode(GameObject on)
	{
		var collision = new Collision { collider = on.collider, contacts = new[] { new ContactPoint { point = on.transform.position } } };
		Game.Find("Player").SendMessage("ExplosionPointPlayer", collision);
	}

	// A direct hit ({1, dmg}) costs the full damage (half on beginner) and 100 points; a blast ({0, dmg}) half
	// (a third on beginner) and 50 points; no score goes below 0; below 0 armour the player is destroyed.
	[Fact]
	public void ThePlayersDamageDependsOnTheHitAndTheDifficulty()
	{
		Game.Start();
		Game.NewGame(1, 1);
		var player = Game.Find("Player").GetComponent<TurretGameLogic>();
		foreach (var (difficulty, kind, loss, points) in new[] { (1, 1, 15, 100), (2, 1, 30, 100), (1, 0, 10, 50), (3, 0, 15, 50) })
		{
			GameManager.sel_diff = difficulty;
			GameManager.gameScore = 1000;
			int armour = player.howMuchArmour;
			player.SendMessage("ApplyDamageToPlayer", Hit(kind, 30));
			Assert.Equal(armour - loss, player.howMuchArmour);
			Assert.Equal(1000 - points, GameManager.gameScore);
		}
		GameManager.gameScore = 0;
		player.SendMessage("ApplyDamageToPlayer", Hit(1, 31));
		Assert.Equal(0, GameManager.gameScore);
		Assert.True(GameManager.playerDead);
		Host.Frames(1);
		Assert.Null(Game.Find("Player"));
	}

	// The player's shell on a bunker or an enemy: each bunker's reward, and the score and time it gives by difficulty.
	[Fact]
	public void ShellsOnBunkersAndEnemiesRewardThePlayer()
	{
		Game.Start();
		Game.NewGame(1, 1);
		var player = Game.Find("Player").GetComponent<TurretGameLogic>();
		player.SendMessage("ApplyDamageToPlayer", Hit(1, 60));
		float time = GameManager.timeLeft;
		Explode(Game.Find("healthBunker0"));
		Assert.Equal(100, player.howMuchArmour);
		Explode(Game.Find("nukeBunker0"));
		Assert.Equal(1, GameManager.nukeAvailable);
		Explode(Game.Find("megaHealthBunker0"));
		Assert.True(GameManager.megahealthAvailable);
		Assert.Equal(time + 30 + 30 + 60, GameManager.timeLeft, 3);

		var bonus = new GameObject("bonusBunker0");
		bonus.AddComponent<BoxCollider>();
		var enemy = Game.Find("cpuTurret1").GetComponent<CPUTowerGameLogic>();
		int[] missiles = { 6, 5, 4, 3, 3 }, bonusPoints = { 0, 3000, 5000, 7000, 9000 }, hitTime = { 0, 10, 20, 30, 40 };
		for (int difficulty = 0; difficulty <= 4; difficulty++)
		{
			GameManager.sel_diff = difficulty;
			Explode(Game.Find("missileBunker0"));
			Assert.Equal(missiles[difficulty], GameManager.missileAvailable);
			int score = GameManager.gameScore;
			Explode(bonus);
			Assert.Equal(score + bonusPoints[difficulty], GameManager.gameScore);
			score = GameManager.gameScore;
			time = GameManager.timeLeft;
			enemy.howMuchArmour = 100;
			Explode(enemy.gameObject);
			Assert.Equal(66, enemy.howMuchArmour);
			Assert.Equal(time + hitTime[difficulty], GameManager.timeLeft, 3);
			Assert.Equal(score + hitTime[difficulty] * 25, GameManager.gameScore);
		}
	}

	// An enemy loses a direct hit's ({0, dmg}) or a blast's ({1, dmg}) damage; an armed megablast destroys on a direct
	// hit and takes 70 on a blast, then is disarmed; a missile takes 80 direct and 50 by blast.
	[Fact]
	public void AnEnemysDamageDependsOnWhatHitsIt()
	{
		Game.Start();
		Game.NewGame(1, 1);
		var enemy = Game.Find("cpuTurret1").GetComponent<CPUTowerGameLogic>();
		foreach (var (nuke, missile, kind, armour) in new[] { (false, false, 0, 75), (false, false, 1, 75), (true, false, 1, 30), (false, true, 0, 20), (false, true, 1, 50), (true, false, 0, -1) })
		{
			enemy.howMuchArmour = 100;
			GameManager.nukeEnabled = nuke;
			GameManager.fromMissile = missile;
			enemy.SendMessage("ApplyDamageFromPlayer", Hit(kind, 25));
			Assert.Equal(armour, enemy.howMuchArmour);
			Assert.False(GameManager.nukeEnabled || GameManager.fromMissile);
		}
		Assert.Equal(3, GameManager.directHits);
		Assert.Equal(3, GameManager.radiusblastHits);
	}

	// Below 0 armour an enemy is destroyed: smoke, out of the table, the kill on the HUD and scored when the player
	// did it; another enemy's shell destroys it without a score.
	[Fact]
	public void AnEnemyBelowZeroArmourIsDestroyed()
	{
		Game.Start();
		Game.NewGame(2, 2);
		Game.Find("cpuTurret1").SendMessage("ApplyDamageFromPlayer", Hit(0, 101));
		Host.Frames(1);
		Assert.Null(Game.Find("cpuTurret1"));
		Assert.NotNull(Game.Find("smoke(Clone)"));
		Assert.False(GameManager.cpuTurretTable.ContainsKey("cpuTurret1"));
		Assert.Contains("text  hud_kills: 1/1-2", Host.Screen());
		Assert.Equal(1000, GameManager.gameScore);
		Game.Find("cpuTurret2").SendMessage("ApplyDamage", 101);
		Host.Frames(1);
		Assert.Null(Game.Find("cpuTurret2"));
		Assert.Contains("text  hud_kills: 1/0-2", Host.Screen());
		Assert.Equal(1000, GameManager.gameScore);
	}
}
