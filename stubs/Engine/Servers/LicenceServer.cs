// Stand-in for the game's licence server (where the full version's registration screen "HSNo" sends the e-mail,
// licence name and machine id to get a serial), which can't be had: it refuses every request with a message and
// never makes a serial, so the licence check stays in force.
using System.Collections.Specialized;

namespace Servers
{
	public sealed class LicenceServer : LoopbackServer
	{
		public const int DefaultPort = 8017;

		// Answers on http://127.0.0.1:port/.
		public static LicenceServer Start(int port = DefaultPort)
		{
			var s = new LicenceServer();
			s.Listen(port);
			return s;
		}

		protected override string Answer(string path, NameValueCollection q, out int status)
		{
			status = 200;
			return "Licence not recognised: " + q["lname"] + " (" + q["email"] + ")";
		}
	}
}
