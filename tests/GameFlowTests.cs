using Headless;
using UnityEngine;
using Xunit;

// Timer, pause and HUD; game end.
public class GameFlowTests
{
	static void Explode(string at, Vector3 point)
	{
		var collision = new Collision { collider = Game.Find(at).collider, contacts = new[] { new ContactPoint { point = point } } };
		Game.Find("Player").SendMessage("ExplosionPointPlayer", collision);
	}

	// The countdown falls, a blast bonus raises it; Pause stops time and music and says so; Info switches the HUD;
	// the FPS counter shows; at 0 the time-out screen, then the score sheet.
	[Fact]
	public void TheCountdownRunsPausesAndEndsTheGame()
	{
		Game.Start();
		Game.NewGame(1, 1);
		Host.Run(5.5f);
		float before = GameManager.timeLeft;
		Host.Run(1f);
		Assert.Equal(before - 1, GameManager.timeLeft, 1);
		Assert.Contains("image timer: timer #" + Mathf.RoundToInt(GameManager.timeLeft), Host.Screen());
		Assert.Contains("text  fps: FPS 50", Host.Screen());
		before = GameManager.timeLeft;
		Explode("GameTerrain", Game.Find("cpuTurret1").transform.position + Vector3.up);
		Host.Frames(1);
		Assert.Equal(before + 5 - Host.FrameTime, GameManager.timeLeft, 2);

		Host.Press("Pause");
		before = GameManager.timeLeft;
		Host.Run(1f);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(before, GameManager.timeLeft);
		Assert.Contains("text  fps: GAME PAUSED", Host.Screen());
		Assert.False(GameManager.instance.GameAudio.audio.isPlaying);
		Host.Press("Pause");
		Assert.Equal(1, Time.timeScale);
		Assert.True(GameManager.instance.GameAudio.audio.isPlaying);

		Host.Press("Info");
		Assert.Equal(0, GameManager.go_hud);
		Assert.Equal(0, PlayerPrefs.GetInt("go_hud", -1));
		Host.Press("Info");
		Assert.Equal(1, GameManager.go_hud);

		GameManager.timeLeft = 1;
		Host.Run(2.2f);
		Assert.Equal("Messages", Host.Level);
		Assert.True(GameManager.gameOver);
		Host.Run(5f);
		Assert.Equal("GameScore", Host.Level);
	}

	// After a practice game the time-out screen goes back to the menu.
	[Fact]
	public void PracticeTimesOutToTheMenu()
	{
		Game.Start();
		Game.NewGame(1, 0);
		GameManager.timeLeft = 1;
		Host.Run(7.2f);
		Assert.Equal("GameStart", Host.Level);
	}

	// With the FPS counter off its text stays blank.
	[Fact]
	public void NoFpsCounterWhenOff()
	{
		Game.Start();
		GameManager.go_fps = 0;
		Game.NewGame(1, 1);
		Host.Run(1f);
		Assert.DoesNotContain("text  fps", Host.Screen());
	}

	// The last enemy down: "GameYouWon" with the last-standing bonus in the final score, then the score sheet.
	[Fact]
	public void DestroyingTheLastEnemyWins()
	{
		Game.Start();
		Game.NewGame(1, 1);
		Host.Run(1f);
		Game.Find("cpuTurret1").SendMessage("ApplyDamageFromPlayer", new UnityScript.Lang.Array(new object[] { 0, 200 }));
		Host.Run(2.1f);
		Assert.Equal("GameYouWon", Host.Level);
		Assert.True(GameManager.youWon);
		Assert.Equal(1, GameManager.scoreTurretsDestroyed);
		Assert.Equal(5000, GameManager.scoreLastStanding);
		Assert.Equal(GameManager.scoreGameScore + 5000 + GameManager.scorePlusTimeTaken, GameManager.scoreFinalScore);
		Host.Run(9.5f);
		Assert.Equal("GameYouWon", Host.Level);
		Host.Run(1.5f);
		Assert.Equal("GameScore", Host.Level);
	}

	// The player destroyed: noise cameras, help text and "Game Over"; triple speed while two enemies fight on
	// (Pause does nothing then); when one falls, the score sheet without the last-standing bonus.
	[Fact]
	public void WhenThePlayerIsDestroyedTheEnemiesFightOnFast()
	{
		Game.Start();
		Game.NewGame(2, 1);
		Host.Run(2f);
		Game.Find("Player").SendMessage("ApplyDamage", 200);
		Host.Frames(2);
		var screen = Host.Screen();
		Assert.Contains("text  onlineHelp: Use your mouse to orbit the playing arena", screen);
		Assert.Contains("image game_over: game_over", screen);
		Assert.True(Game.Find("GUI/noiseCamera").camera.enabled && Game.Find("GUI/noiseCamera2").camera.enabled);
		Assert.Equal(3, Time.timeScale);
		Host.Press("Pause");
		Assert.False(GameManager.pausing);
		while (GameManager.cpuTurretTable.Count == 2 && Time.time < 200) Host.Frames(1);
		Assert.Equal("CanyonLevel", Host.Level);
		Host.Run(3.1f);
		Assert.Equal("GameScore", Host.Level);
		Assert.False(GameManager.youWon);
		Assert.Equal(0, GameManager.scoreLastStanding);
		Assert.Equal(2, GameManager.scoreTimeLasted);
		Assert.Equal(GameManager.scoreGameScore + GameManager.scorePlusTimeTaken, GameManager.scoreFinalScore);
	}
}
