using System.Linq;
using Headless;
using Servers;
using UnityEngine;
using Xunit;

// The full version's licence check and registration, against the licence server stand-in on a test port.
public class LicenceTests
{
	[Fact]
	public void UnregisteredMachineGoesToRegistrationWhereTheServerRefuses()
	{
		var server = LicenceServer.Start(18017);
		try
		{
			Game.Start();
			GameManager.DEMO = false;
			Host.Click("btn_menu"); // the full version's main menu checks the licence
			Host.Run(1.2f);
			Assert.Equal("HsNo", Host.Level);

			Host.Load("HSChecking"); // where the full version's start goes
			Host.Frames(1);
			Assert.Equal("HSNo", Host.Level);
			Game.Find("btn_send").GetComponent<SendHS>().licenceServer = "http://127.0.0.1:18017/";
			Assert.DoesNotContain("image btn_quit", Host.Screen());
			Host.Press("return");
			Assert.Equal("Please enter an email and licence name\nand try again.", Game.Find("feedback").guiText.text);
			Assert.Contains("image btn_quit", Host.Screen());

			Host.Click("email");
			Host.Type("a@b.cx\b");
			Host.Click("lname");
			Host.Type("Ann");
			Assert.Equal("a@b.c", Game.Find("email").guiText.text);
			Assert.Equal("Ann", Game.Find("lname").guiText.text);
			Host.Press("return");
			Assert.Equal("Licence not recognised: Ann (a@b.c)", Game.Find("feedback").guiText.text);
			Assert.Equal("HSNo", Host.Level);
			Assert.Equal("", PlayerPrefs.GetString("hsCache"));
			Assert.Equal("", PlayerPrefs.GetString("hsEmail"));
		}
		finally { server.Stop(); }
	}

	[Fact]
	public void SerialsForAnotherMachineOrOfTheWrongLengthAreRefused()
	{
		Assert.Equal("cba", DHS.rev("abc"));
		Assert.Equal("00042", DHS.rpad("42", 5));
		Assert.Equal("123456", DHS.rpad("123456", 5));
		var serial = string.Join("-", Enumerable.Repeat("07", 16)); // 47 characters, reads as "AAAA…" for a 5-letter e-mail
		Assert.Equal(0, DHS.getMac(serial, "ABCDEF123456", "a@b.c"));
		Assert.Equal(0, DHS.getMac(serial.Substring(0, 45), "AAAAAAAAAAAA", "a@b.c"));
		Assert.Equal(0, DHS.getMac(serial + "-07-07-07-07-07", "AAAAAAAAAAAA", "a@b.c"));

		Game.Start();
		GameManager.DEMO = false;
		PlayerPrefs.SetString("hsCache", serial);
		PlayerPrefs.SetString("hsEmail", "a@b.c");
		Host.Load("HSChecking");
		Host.Frames(1);
		Assert.Equal("HSNo", Host.Level);
	}
}
