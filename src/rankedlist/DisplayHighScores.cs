using UnityEngine;

// The high-score table of the full version's "HighScores" screen: sits on the GUIText object "HighScores",
// fetches the scores when the screen opens and again when the filter tick box sends "GettingScores".
[System.Serializable]
public class DisplayHighScores : MonoBehaviour {
	public string highscoreServer = "http://127.0.0.1:8016/";

	public System.Collections.IEnumerator Start() {
		return GettingScores();
	}

	public System.Collections.IEnumerator GettingScores() {
		// Each call builds a fresh enumerator, so every call sends a new request.
		return new CompilerGenerated.GettingScores___generator189_Enumerator(this);
	}

	// All scores, or with the filter on only the games played with this player's settings.
	public string WhichScores() {
		// Only a value equal to the boxed int 1 turns the filter on; anything else fetches all
		// scores.
		if(object.Equals(GameManager.pbSettings["filterHS"], 1)) {
			return highscoreServer + "scores?diff=" + GameManager.sel_diff + "&enemies=" + GameManager.sel_enemies + "&turret=" + GameManager.sel_turret + "&env=" + GameManager.sel_env;
		}
		return highscoreServer + "scores";
	}

	public void Main() {
	}

}
