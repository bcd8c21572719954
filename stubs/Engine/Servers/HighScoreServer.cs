// Stand-in for the game's high-score web server (behind the full version's "HighScores" screen), which can't be had:
// a small HttpListener on 127.0.0.1 that answers from the scores file shipped beside it (Servers/scores.txt, one game
// a line: name|score|difficulty|enemies|turret|env|email), as URL-escaped text:
//   GET /scores                                   the table of all scores, best first
//   GET /scores?diff=D&enemies=N&turret=T&env=E   only the games played with those settings
//   GET /stats?userid=U&email=M                   that player's own totals (games by that e-mail, or by that name without one)
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Servers
{
	// A plain-text server on 127.0.0.1:port, answering each GET from its path and query.
	public abstract class LoopbackServer
	{
		readonly HttpListener listener = new HttpListener();
		public string Address { get; private set; }

		protected void Listen(int port)
		{
			Address = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(Address);
			listener.Start();
			Task.Run(Loop);
		}

		public void Stop() { listener.Close(); }

		protected abstract string Answer(string path, NameValueCollection query, out int status);

		async Task Loop()
		{
			while (true)
			{
				HttpListenerContext c;
				try { c = await listener.GetContextAsync(); } catch (Exception) { return; }
				var body = Encoding.UTF8.GetBytes(Answer(c.Request.Url.AbsolutePath, c.Request.QueryString, out int status));
				c.Response.StatusCode = status;
				c.Response.ContentType = "text/plain; charset=utf-8";
				c.Response.ContentLength64 = body.Length;
				c.Response.OutputStream.Write(body, 0, body.Length);
				c.Response.Close();
			}
		}
	}

	public sealed class HighScoreServer : LoopbackServer
	{
		public const int DefaultPort = 8016;
		readonly string[][] games;

		HighScoreServer(string scoresFile)
		{
			games = File.ReadAllLines(scoresFile).Where(l => l.Trim() != "" && !l.StartsWith("#")).Select(l => l.Split('|').Select(f => f.Trim()).ToArray()).ToArray();
		}

		// Serves scoresFile (by default the shipped Servers/scores.txt) on http://127.0.0.1:port/.
		public static HighScoreServer Start(int port = DefaultPort, string scoresFile = null)
		{
			var s = new HighScoreServer(scoresFile ?? Path.Combine(AppContext.BaseDirectory, "Servers", "scores.txt"));
			s.Listen(port);
			return s;
		}

		static int Score(string[] g) { return int.Parse(g[1]); }

		protected override string Answer(string path, NameValueCollection q, out int status)
		{
			status = 200;
			string text;
			if (path == "/scores")
			{
				var columns = new[] { "diff", "enemies", "turret", "env" };
				var shown = games.Where(g => columns.Select((name, i) => q[name] == null || q[name] == g[2 + i]).All(ok => ok)).OrderByDescending(Score).Take(10).ToArray();
				text = shown.Length == 0 ? "No scores yet" : string.Join("\n", shown.Select((g, i) => (i + 1) + ". " + g[0] + "  " + g[1]));
			}
			else if (path == "/stats")
			{
				string email = q["email"] ?? "", userid = q["userid"] ?? "";
				var mine = games.Where(g => email != "" ? string.Equals(g[6], email, StringComparison.OrdinalIgnoreCase) : userid != "" && g[0] == userid).ToArray();
				text = mine.Length == 0 ? "No games played yet" :
					"Games played: " + mine.Length + "\nTotal score: " + mine.Sum(Score) + "\nBest score: " + mine.Max(Score) + "\nAverage score: " + mine.Sum(Score) / mine.Length;
			}
			else { status = 404; text = "Not found"; }
			return Uri.EscapeDataString(text);
		}
	}
}
