// The start: does the Unity player's part for the game on the engine stand-in. It starts the high-score and licence
// server stand-ins on this machine, registers the scenes, loads "Setup", and then reads the player's commands from standard input, one a line, printing the screen after each:
//   click NAME | hover NAME | press BUTTON | hold BUTTON SECONDS | axis NAME VALUE SECONDS | type TEXT | wait SECONDS | quit
using System;
using System.Globalization;
using Headless;

public static class Program
{
	public static void Main()
	{
		Servers.HighScoreServer.Start();
		Servers.LicenceServer.Start();
		Scenes.Register();
		Host.Load("Setup");
		Host.Run(0.1f);
		Console.Write(Host.Screen());
		string line;
		while (!Host.Quitted && (line = Console.ReadLine()) != null)
		{
			var words = line.Trim().Split(' ', 2);
			string rest = words.Length > 1 ? words[1] : "";
			try
			{
				if (!Do(words[0], rest)) break;
			}
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("?? " + e.Message);
				continue;
			}
			Console.Write(Host.Screen());
		}
	}

	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static bool Do(string command, string rest)
	{
		var args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (command)
		{
			case "click": Host.Click(rest); break;
			case "hover": Host.Hover(rest); break;
			case "press": Host.Press(rest); break;
			case "hold": Host.Hold(args[0], Num(args[1])); break;
			case "axis": Host.Axis(args[0], Num(args[1]), Num(args[2])); break;
			case "type": Host.Type(rest.Replace("\\b", "\b")); break;
			case "wait": Host.Run(Num(rest)); break;
			case "quit": return false;
			case "": break;
			default: throw new ArgumentException("commands: click, hover, press, hold, axis, type, wait, quit");
		}
		return true;
	}
}
