using Xunit;

// GameManager's name <-> number mappings and what each sound setting allows.
public class GameManagerTests
{
	[Fact]
	public void LevelNamesAndNumbersMapBothWays()
	{
		Game.Start();
		var gm = GameManager.instance;
		string[] levels = { "AlpineLevel", "SnowLevel", "CanyonLevel", "MonolithLevel", "FaultlineLevel", "IslandsLevel", "LavaLevel", "MoonLevel", "RingLevel" };
		for (int n = 1; n <= 9; n++)
		{
			gm.GrabUserSelectedLevel(n);
			Assert.Equal(levels[n - 1], GameManager.whichLevel);
			Assert.Equal(n, gm.LevelNum(GameManager.whichLevel));
		}
		gm.GrabUserSelectedLevel(0);
		Assert.Equal("RingLevel", GameManager.whichLevel);
		Assert.Equal(0, gm.LevelNum("NoLevel"));
	}

	[Fact]
	public void DifficultyNamesAndNumbersMapBothWays()
	{
		Game.Start();
		var gm = GameManager.instance;
		string[] names = { "practice", "beginner", "advance", "expert", "uberhell" };
		for (int n = 0; n <= 4; n++)
		{
			Assert.Equal(names[n], gm.ReturnLevelText(n));
			Assert.Equal(n, gm.ReturnLevelNumber(names[n]));
		}
		Assert.Null(gm.ReturnLevelText(5));
		Assert.Equal(0, gm.ReturnLevelNumber("advanced"));
	}

	[Fact]
	public void SoundSettingAllowsEffectsAndMusic()
	{
		Game.Start();
		var allowed = new[] { (false, false), (true, false), (false, true), (true, true) };
		for (int s = 0; s <= 3; s++)
		{
			GameManager.go_sound = s;
			Assert.Equal(allowed[s], (GameManager.instance.can_sfx(), GameManager.instance.can_music()));
		}
	}
}
