/*
 * Coroutines that download text over HTTP and show it on a GUIText in the scene. Each enumerator
 * finds its target object by name, starts a WWW request for the URL its owner's WhichScores
 * returns, and yields the request so that it resumes only after the download has finished. It then
 * writes either the unescaped response body or a fixed connection-error message into that object's
 * guiText. The two classes differ only in the object name and the owner type.
 */
namespace CompilerGenerated {
	[System.Serializable]
	internal class GettingScores___generator189_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public GettingScores___generator189_Enumerator(DisplayHighScores owner) {
			this.owner = owner;
		}

		/// <summary>
		/// State 0 starts the request and state 1 handles the result. The closing Yield(2, null)
		/// leaves a state with no case, so any later call returns false.
		/// </summary>
		public override bool MoveNext() {
			switch(_state) {
			case 0:
				highScores = null;
				highScores = UnityEngine.GameObject.Find("HighScores");
				highscoreURL = null;
				highscoreURL = new UnityEngine.WWW(owner.WhichScores());
				return Yield(1, highscoreURL);
			case 1:
				// A null error means success. Any error text takes the else branch and shows the
				// fixed message instead of the body.
				if (System.Object.ReferenceEquals(highscoreURL.error, null)) {
					scores = highscoreURL.data;
					// The body is percent-decoded before it is shown, so "Ann%2010" would show as
					// "Ann 10".
					scoresText = UnityEngine.WWW.UnEscapeURL(scores);
					scoresGuiText = Boo.Lang.Runtime.RuntimeServices.GetProperty(highScores, "guiText");
					Boo.Lang.Runtime.RuntimeServices.SetProperty(scoresGuiText, "text", scoresText);
					// guiText is reached through a runtime property lookup, and this call writes
					// the changed value back to the object's guiText member.
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(highScores, "guiText", scoresGuiText)});
				} else {
					errorText = "Unable to connect to the server";
					errorGuiText = Boo.Lang.Runtime.RuntimeServices.GetProperty(highScores, "guiText");
					Boo.Lang.Runtime.RuntimeServices.SetProperty(errorGuiText, "text", errorText);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(highScores, "guiText", errorGuiText)});
				}
				Yield(2, null);
				break;
			}
			return false;
		}

		protected object highScores;
		protected UnityEngine.WWW highscoreURL;
		protected string scores;
		protected string scoresText;
		protected object scoresGuiText;
		protected string errorText;
		protected object errorGuiText;
		protected DisplayHighScores owner;
	}
	[System.Serializable]
	internal class GettingStats___generator190_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public GettingStats___generator190_Enumerator(DisplayPlayerStats owner) {
			this.owner = owner;
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				playerStats = null;
				playerStats = UnityEngine.GameObject.Find("PlayerStats");
				highscoreURL = null;
				// This uses the same owner-supplied URL as the scores screen, but the text goes to
				// the "PlayerStats" object.
				highscoreURL = new UnityEngine.WWW(owner.WhichScores());
				return Yield(1, highscoreURL);
			case 1:
				if (System.Object.ReferenceEquals(highscoreURL.error, null)) {
					scores = highscoreURL.data;
					statsText = UnityEngine.WWW.UnEscapeURL(scores);
					statsGuiText = Boo.Lang.Runtime.RuntimeServices.GetProperty(playerStats, "guiText");
					Boo.Lang.Runtime.RuntimeServices.SetProperty(statsGuiText, "text", statsText);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(playerStats, "guiText", statsGuiText)});
				} else {
					errorText = "Unable to connect to the server";
					errorGuiText = Boo.Lang.Runtime.RuntimeServices.GetProperty(playerStats, "guiText");
					Boo.Lang.Runtime.RuntimeServices.SetProperty(errorGuiText, "text", errorText);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(playerStats, "guiText", errorGuiText)});
				}
				Yield(2, null);
				break;
			}
			return false;
		}

		protected object playerStats;
		protected UnityEngine.WWW highscoreURL;
		protected string scores;
		protected string statsText;
		protected object statsGuiText;
		protected string errorText;
		protected object errorGuiText;
		protected DisplayPlayerStats owner;
	}
}
