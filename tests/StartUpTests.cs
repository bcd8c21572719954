using System.IO;
using Headless;
using UnityEngine;
using Xunit;

// Start-up to the demo intro, and from its menu button to the main menu.
public class StartUpTests
{
	[Fact]
	public void StartGoesThroughTheDemoIntroToTheMenu()
	{
		Game.Start();
		Assert.Equal("Demo_Intro", Host.Level);
		Assert.True(GameManager.instance.MenuAudio.audio.isPlaying);
		Host.Click("btn_menu");
		Host.Run(1.2f);
		var screen = Host.Screen();
		Assert.Equal("GameStart", Host.Level);
		Assert.Contains("text  version: v1.7.2 - UnRegistered", screen);
		Assert.Contains("image demo_badge: demo_badge", screen);
		Assert.Same(GameManager.instance, Object.FindObjectOfType(typeof(GameManager)));
	}

	[Fact]
	public void SavedOptionsAreReadBackAtTheNextStart()
	{
		PlayerPrefs.path = Path.GetTempFileName();
		PlayerPrefs.SetInt("go_sound", 1);
		PlayerPrefs.SetInt("go_scores", 1);
		PlayerPrefs.SetInt("Number Of Opponents", 5);
		Game.Start(prefs: PlayerPrefs.path);
		Assert.Equal(1, GameManager.go_sound);
		Assert.Equal(0, GameManager.go_scores);
		Assert.Equal(5, GameManager.sel_enemies);
		Assert.False(GameManager.instance.MenuAudio.audio.isPlaying);
	}
}
