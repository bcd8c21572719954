using System.Linq;
using UnityEngine;
using Xunit;

// GameManager's scoring: points per kill by difficulty, the six-digit display, the end-of-game score.
public class ScoringTests
{
	[Fact]
	public void GameScoringAddsPointsByDifficulty()
	{
		Game.Start();
		Game.NewGame();
		int[] points = { 0, 500, 1000, 1500, 2000 };
		for (int d = 0; d <= 4; d++)
		{
			GameManager.sel_diff = d;
			GameManager.gameScore = GameManager.playerScore = 0;
			GameManager.instance.GameScoring();
			Assert.Equal((points[d], 1), (GameManager.gameScore, GameManager.playerScore));
		}
		Assert.Contains("image score_counter3: digits #2", Headless.Host.Screen());
	}

	[Fact]
	public void DisplayScoreShowsSixDigitsButNothingInPractice()
	{
		Game.Start();
		Game.NewGame();
		var digits = Enumerable.Range(1, 6).Select(i => Game.Find("score_counter" + i).guiTexture.texture).ToArray();
		string Shown(int score)
		{
			GameManager.gameScore = score;
			GameManager.instance.DisplayScore();
			return string.Concat(digits.Select(t => t.frame));
		}
		Assert.Equal("012345", Shown(12345));
		Assert.Equal("000000", Shown(-5));
		Assert.Equal(0, GameManager.gameScore);
		Assert.Equal("999999", Shown(999999));
		Assert.Equal("999999", Shown(1000000)); // seven digits don't fit: left as it was
		GameManager.sel_diff = 0;
		Assert.Equal("999999", Shown(42));
	}

	[Fact]
	public void CalculateGameScoreAddsTheLastStandingBonusOnlyToAWinnerAlive()
	{
		Game.Start();
		int[] bonus = { 0, 5000, 7500, 10000, 15000 };
		void Score(int difficulty, bool won, bool dead)
		{
			(GameManager.sel_diff, GameManager.youWon, GameManager.playerDead) = (difficulty, won, dead);
			(GameManager.gameScore, GameManager.playerScore, GameManager.realTime) = (3000, 2, 100.4f);
			(GameManager.sel_enemies, GameManager.enemiesFought, GameManager.scoreBombers, GameManager.scoreDropships) = (3, 1, 7, 11);
			GameManager.instance.CalculateGameScore();
			Assert.Equal((4, 2, 100, 3200), (GameManager.scoreTurretsFought, GameManager.scoreTurretsDestroyed, GameManager.scoreTimeLasted, GameManager.scoreGameScore));
		}
		for (int d = 0; d <= 4; d++)
		{
			Score(d, true, false);
			Assert.Equal((bonus[d], 1), (GameManager.scoreLastStanding, GameManager.lastStanding));
			Assert.Equal(3000 + bonus[d] + 100 + 200 + 18, GameManager.scoreFinalScore);
		}
		foreach (var (won, dead) in new[] { (true, true), (false, false) })
		{
			Score(4, won, dead);
			Assert.Equal((0, 0, 3318), (GameManager.scoreLastStanding, GameManager.lastStanding, GameManager.scoreFinalScore));
		}
	}
}
