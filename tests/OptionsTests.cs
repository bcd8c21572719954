using System;
using Headless;
using UnityEngine;
using Xunit;

// The options' arrows cycle, show, save each value; the next start reads them back.
public class OptionsTests
{
	static readonly (int row, string name, Func<int> value)[] Toggles =
	{
		(2, "scores", () => GameManager.go_scores), (3, "mouse", () => GameManager.go_mouse), (4, "fps", () => GameManager.go_fps),
		(5, "motionblur", () => GameManager.go_motionblur), (6, "hud", () => GameManager.go_hud),
	};

	static void Check(string name, int value, int expected)
	{
		Assert.Equal(expected, value);
		Assert.Equal(expected, PlayerPrefs.GetInt("go_" + name));
		Assert.Contains("image opt_" + name + ": opt_" + name + "_" + expected, Host.Screen());
	}

	[Fact]
	public void ArrowsCycleSaveAndAreReadBackAtTheNextStart()
	{
		Game.Start();
		var prefs = PlayerPrefs.path;
		var music = GameManager.instance.MenuAudio.audio;
		Host.Click("btn_menu");
		Host.Run(1.2f);
		Host.Click("btn_options");
		Host.Run(1.2f);
		foreach (var (arrow, sound) in new[] { ("right", 0), ("right", 1), ("right", 2), ("right", 3), ("left", 2), ("left", 1) })
		{
			Host.Click("menu_arrow_" + arrow + "1_off");
			Check("sound", GameManager.go_sound, sound);
			Assert.Equal(sound >= 2, music.isPlaying);
		}
		foreach (var (row, name, value) in Toggles)
		{
			int first = value();
			Host.Click("menu_arrow_right" + row + "_off");
			Check(name, value(), 1 - first);
			Host.Click("menu_arrow_left" + row + "_off");
			Check(name, value(), first);
			Host.Click("menu_arrow_left" + row + "_off");
		}
		Game.Start(prefs: prefs);
		Assert.Equal((1, 0, 1, 0, 0, 0), (GameManager.go_sound, GameManager.go_scores, GameManager.go_mouse, GameManager.go_fps, GameManager.go_motionblur, GameManager.go_hud));
	}
}
