using Headless;
using Servers;
using UnityEngine;
using Xunit;

// The full version's high-score screen, fed by the high-score server stand-in on a test port.
public class HighScoreTests
{
	// Loads "HighScores" behind the check and points its fetches at the port before the first frame fetches.
	static void OpenHighScores(int port, string email = "")
	{
		Game.Start();
		GameManager.DEMO = false;
		GameManager.email = email;
		Host.Load("HighScores");
		var address = "http://127.0.0.1:" + port + "/";
		Game.Find("HighScores").GetComponent<DisplayHighScores>().highscoreServer = address;
		Game.Find("PlayerStats").GetComponent<DisplayPlayerStats>().highscoreServer = address;
		Host.Frames(2);
	}

	[Fact]
	public void HighScoresShowTheTableStatsAndFilterThenGoBack()
	{
		var server = HighScoreServer.Start(18016);
		try
		{
			OpenHighScores(18016, "ace@example.com");
			var screen = Host.Screen();
			Assert.Contains("text  HighScores: 1. Ace Gunner  15230 / 2. Mortar Mary  14110 / 3. Big Bertha  12875", screen);
			Assert.Contains("text  PlayerStats: Games played: 3 / Total score: 31755 / Best score: 15230", screen);

			Host.Click("filter_tick"); // beginner, 1 enemy, turret 2, arena 3
			Assert.Equal("1. Ace Gunner  15230\n2. Big Bertha  12875\n3. Ace Gunner  10420\n4. Mortar Mary  7300", Game.Find("HighScores").guiText.text);
			Assert.Equal(1, PlayerPrefs.GetInt("filterHS"));

			GameManager.DEMO = true; // the full version's menu check is the licence tests'
			Host.Click("btn_back");
			Host.Run(1.2f);
			Assert.Equal("GameStart", Host.Level);
		}
		finally { server.Stop(); }
	}

	[Fact]
	public void WithoutAServerTheScreenSaysSo()
	{
		OpenHighScores(18019);
		var screen = Host.Screen();
		Assert.Contains("text  HighScores: Unable to connect to the server", screen);
		Assert.Contains("text  PlayerStats: Unable to connect to the server", screen);
	}
}
