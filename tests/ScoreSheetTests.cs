using Headless;
using UnityEngine;
using Xunit;

// The score sheet's Play again and Back.
public class ScoreSheetTests
{
	[Fact]
	public void PlayAgainStartsTheSameGameAfreshAndBackReturnsToTheMenu()
	{
		Game.Start();
		Game.NewGame(2);
		Host.Press("Fire");
		GameManager.instance.GameScoring();
		Host.Run(2);
		Assert.Equal((1, 500, 1), (GameManager.shotsFired, GameManager.gameScore, GameManager.playerScore));
		Host.Load("GameScore");
		Host.Click("btn_play_again");
		Host.Run(0.1f);
		Assert.Equal("CanyonLevel", Host.Level);
		Assert.Equal((0, 0, 0, false), (GameManager.shotsFired, GameManager.gameScore, GameManager.playerScore, GameManager.playerDead));
		Assert.NotNull(Game.Find("cpuTurret2"));
		Assert.Null(Game.Find("cpuTurret3"));
		Assert.Contains("text  hud_kills: 0/2", Host.Screen());
		Host.Load("GameScore");
		Host.Click("btn_back");
		Host.Run(1.2f);
		Assert.Equal("GameStart", Host.Level);
	}
}
