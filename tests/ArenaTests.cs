using System.Linq;
using UnityEngine;
using Xunit;

// prepareGameArena: the turrets' zones, the bunkers per difficulty.
public class ArenaTests
{
	// The canyon's nine zones: the centre and eight around it, 2/3 of the half-width (260 / 2 * 2 / 3) apart.
	public static (int, int) Zone(Vector3 p) { return ((int)Mathf.Round(p.x / 86.67f), (int)Mathf.Round(p.z / 86.67f)); }

	[Fact]
	public void NoTwoTurretsShareAZoneEvenWithSevenEnemies()
	{
		for (int seed = 0; seed < 10; seed++)
		{
			Game.Start();
			Random.seed = seed;
			Game.NewGame(7);
			var names = new[] { "Player" }.Concat(Enumerable.Range(1, 7).Select(i => "cpuTurret" + i));
			Assert.Equal(8, names.Select(n => Zone(Game.Find(n).transform.position)).Distinct().Count());
		}
	}

	[Fact]
	public void BonusBunkersFollowTheDifficulty()
	{
		int[] perDifficulty = { 4, 2, 3, 4, 6 };
		for (int d = 0; d <= 4; d++)
		{
			Game.Start();
			Game.NewGame(1, d);
			int n = perDifficulty[d];
			foreach (var kind in new[] { "healthBunker", "nukeBunker" })
			{
				Assert.NotNull(Game.Find(kind + (n - 1)));
				Assert.Null(Game.Find(kind + n));
			}
			foreach (var kind in new[] { "shieldBunker", "missileBunker", "megaHealthBunker" }) Assert.NotNull(Game.Find(kind + "0"));
		}
	}
}
