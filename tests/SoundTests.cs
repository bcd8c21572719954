using System.Linq;
using Headless;
using Xunit;

// A game event's sound plays once, one at a time, and only with sound effects on.
public class SoundTests
{
	static int Played(string clip) { return Host.SoundsPlayed.Count(s => s == clip); }

	[Fact]
	public void EventSoundsPlayOnceOneAtATimeAndOnlyWithEffectsOn()
	{
		Game.Start();
		Game.NewGame();
		GameManager.playWhichTurretSound = "directHit";
		Host.Frames(1);
		GameManager.playWhichTurretSound = "radiusHit";
		Host.Run(0.5f);
		Assert.Equal((1, 0), (Played("directHit"), Played("radiusHit")));
		Host.Run(2.5f);
		Assert.Equal((1, 1), (Played("directHit"), Played("radiusHit")));
		Host.Press("StoreRotation");
		Host.Run(1.1f);
		Host.Press("StoreRotation");
		Host.Run(1.1f);
		Assert.Equal((1, 1), (Played("rotSaved"), Played("rotRestored")));
		GameManager.go_sound = 2;
		GameManager.playWhichTurretSound = "directHit";
		Host.Run(1);
		Assert.Equal(1, Played("directHit"));
	}
}
