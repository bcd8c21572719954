using System.Collections.Generic;
using System.Linq;
using Headless;
using UnityEngine;
using Xunit;

// Menu buttons and game settings.
public class MenuTests
{
	static void ToMenu()
	{
		Host.Click("btn_menu");
		Host.Run(1.2f);
	}

	[Fact]
	public void MenuButtonsOpenTheirScenesAndYesQuits()
	{
		Game.Start();
		ToMenu();
		Host.Hover("btn_options");
		Assert.Contains("image btn_options: btn_options_over", Host.Screen());
		Host.Hover("btn_help");
		Host.Run(1.5f);
		Assert.Contains("image btn_help: btn_help_over", Host.Screen());
		Assert.InRange(Game.Find("help_screen").guiTexture.color.a, 0.45f, 0.51f);
		Host.Click("btn_buy");
		Host.Click("btn_website");
		var said = Host.Screen();
		Assert.Contains("said  OpenURL http://store.example/turret_buy.aspx", said);
		Assert.Contains("said  OpenURL http://games.example/", said);
		Host.Click("btn_options");
		Host.Run(1.2f);
		Assert.Equal("GameOptions", Host.Level);
		Host.Click("btn_back");
		Host.Run(1.2f);
		Host.Click("btn_highscores");
		Host.Run(1.2f);
		Assert.Equal("Demo_Intro", Host.Level);
		ToMenu();
		Host.Click("btn_quit");
		Host.Run(1.2f);
		Assert.Equal("GameQuit", Host.Level);
		var music = GameManager.instance.MenuAudio.audio;
		Host.Click("btn_yes");
		Assert.True(Host.Quitted);
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void PickedEnemiesAndDifficultyAreSavedAndUsedByTheNextGame()
	{
		Game.Start();
		ToMenu();
		Host.Click("menu_enemy_4");
		var screen = Host.Screen();
		Assert.Contains("image menu_enemy_4: menu_enemy_4_sel", screen);
		Assert.Contains("image menu_enemy_1: menu_enemy_1_off", screen);
		Assert.Equal(4, PlayerPrefs.GetInt("Number Of Opponents"));
		Host.Click("menu_arrow_right2_off");
		Assert.Equal(1, GameManager.sel_diff); // the demo keeps beginner
		GameManager.DEMO = false;
		var saved = new List<string>();
		for (int i = 0; i < 4; i++)
		{
			Host.Click("menu_arrow_right2_off");
			Host.Run(1); // each arrow fades the picture to its own pick: clicked as a player does, after the fade
			saved.Add(PlayerPrefs.GetString("Game Difficulty"));
		}
		Assert.Equal(new[] { "advance", "expert", "uberhell", "practice" }, saved);
		Host.Click("menu_arrow_left2_off");
		Host.Run(1);
		Assert.Equal("uberhell", PlayerPrefs.GetString("Game Difficulty"));
		Assert.Contains("image difficulty: diff_uberhell", Host.Screen());
		GameManager.DEMO = true; // the level's licence check would send a full version without a licence back
		Host.Click("btn_start");
		Host.Run(0.1f);
		Assert.Equal(4, Host.Screen().Split('\n').Count(l => l.StartsWith("  object cpuTurret")));
		Assert.Equal(6, GameManager.healthBunkerCount);
	}
}
