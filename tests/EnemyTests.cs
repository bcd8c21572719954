using System.Collections.Generic;
using System.Linq;
using Headless;
using UnityEngine;
using Xunit;

// Enemy turrets and dropships.
public class EnemyTests
{
	// The enemy shells in the air, as the screen shows them.
	static IEnumerable<Vector3> Shells()
	{
		return Host.Screen().Split('\n').Where(l => l.StartsWith("  object cpuShell(Clone) (")).Select(l =>
		{
			var v = l.Substring(l.IndexOf('(', 20) + 1).TrimEnd(')').Split(", ").Select(x => float.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
			return new Vector3(v[0], v[1], v[2]);
		});
	}

	static UnityScript.Lang.Array Kill { get { return new UnityScript.Lang.Array(new object[] { 0, 200 }); } }

	// How far (degrees, on the ground) an enemy turns from facing the named turret.
	static float Angle(Transform from, string to)
	{
		var d = Game.Find(to).transform.position - from.position;
		d.y = 0;
		return Vector3.Angle(from.forward, d);
	}

	// The enemy waits its hunt delay, turns to the player, fires, lands closer shot by shot and hits:
	// armour, health display and smudge go down, the camera shakes.
	[Fact]
	public void AnEnemyWaitsThenClosesInOnThePlayerUntilItHits()
	{
		Game.Start();
		Game.NewGame(1, 1);
		float start = Time.time, firstShot = 0;
		var player = Game.Find("Player");
		var logic = player.GetComponent<TurretGameLogic>();
		var landed = new List<float>();
		Vector3? shell = null;
		while (logic.howMuchArmour > 90 && Time.time < start + 60)
		{
			Host.Frames(1);
			var s = Game.Find("cpuShell(Clone)");
			if (s != null && firstShot == 0) firstShot = Time.time - start;
			if (s != null) shell = s.transform.position;
			else if (shell != null) { landed.Add(Vector3.Distance(shell.Value, player.transform.position)); shell = null; }
		}
		Host.Frames(2);
		var screen = Host.Screen();
		Assert.InRange(firstShot, GameManager.cpuWaitTime - 0.3f, GameManager.cpuWaitTime + 0.1f);
		Assert.InRange(Angle(Game.Find("cpuTurret1").transform, "Player"), 0, 1);
		Assert.True(landed.Count >= 3 && landed.First() > 4 * landed.Last(), string.Join(", ", landed));
		Assert.InRange(logic.howMuchArmour, 0, 90);
		Assert.Contains("image playerHealth: health #" + (logic.howMuchArmour / 5 + 1), screen);
		Assert.DoesNotContain("barrelSmudgeGUI: smudge_0", screen);
		Assert.NotEqual(1.6f, Game.Find("Player/PanoCamera").transform.localPosition.y);
	}

	// A second hit while the camera still shakes: once the shaking ends, the camera is back where it was.
	[Fact]
	public void TheCameraComesToRestAfterHitsInQuickSuccession()
	{
		Game.Start();
		Game.NewGame(2, 1);
		var camera = Game.Find("Player/PanoCamera").transform;
		Game.Find("cpuTurret1").SendMessage("ApplyBlastDamage", "Player");
		Host.Run(0.1f);
		Game.Find("cpuTurret2").SendMessage("ApplyBlastDamage", "Player");
		Host.Run(1f);
		Assert.Equal(1.6f, camera.localPosition.y, 3);
		Assert.Equal(0f, camera.eulerAngles.z, 3);
	}

	// An enemy whose target is gone picks another: with the player destroyed, its hunter turns on the other enemy.
	[Fact]
	public void AnEnemyWhoseTargetIsDestroyedTurnsToAnother()
	{
		Game.Start();
		Game.NewGame(2, 1);
		Host.Run(7f);
		var hunter = new[] { "cpuTurret1", "cpuTurret2" }.Select(n => Game.Find(n).transform).Single(t => Angle(t, "Player") < 1);
		var other = hunter.name == "cpuTurret1" ? "cpuTurret2" : "cpuTurret1";
		Assert.True(Angle(hunter, other) > 10);
		Game.Find("Player").SendMessage("ApplyDamage", 200);
		Host.Run(2f);
		Assert.InRange(Angle(hunter, other), 0, 1);
	}

	// On uberhell a destroyed enemy brings a dropship that lands a replacement; the HUD counts it and it hunts.
	[Fact]
	public void OnUberhellADropshipLandsAReplacementTurret()
	{
		Game.Start();
		Game.NewGame(2, 4);
		Host.Run(1f);
		Game.Find("cpuTurret1").SendMessage("ApplyDamageFromPlayer", Kill);
		Host.Frames(1);
		Assert.Contains("object dropship(Clone)", Host.Screen());
		Assert.Contains("text  hud_kills: 1/1-2", Host.Screen());
		Assert.Equal(5, GameManager.dropshipMax);
		float start = Time.time;
		while (Game.Find("cpuTurret1") == null && Time.time < start + 20) Host.Frames(1);
		var replacement = Game.Find("cpuTurret1").transform;
		Assert.True(GameManager.cpuTurretTable.ContainsKey("cpuTurret1"));
		Assert.Contains("text  hud_kills: 1/2-2", Host.Screen());
		bool fired = false;
		for (int i = 0; i < 100 && !fired; i++) { Host.Frames(1); fired = Shells().Any(p => Vector3.Distance(p, replacement.position) < 6); }
		Assert.True(fired);
		Assert.True(Angle(replacement, "Player") < 1 || Angle(replacement, "cpuTurret2") < 1);
	}

	// At most GameManager.dropshipMax (6) dropships a game.
	[Fact]
	public void NoMoreThanSixDropshipsAGame()
	{
		Game.Start();
		Game.NewGame(7, 4);
		Host.Run(1f);
		for (int i = 1; i <= 7; i++) Game.Find("cpuTurret" + i).SendMessage("ApplyDamageFromPlayer", Kill);
		Assert.Equal(6, GameObject.FindGameObjectsWithTag("dropship").Length);
		Assert.Equal(0, GameManager.dropshipMax);
	}
}
