using UnityEngine;

// The player's own totals on the full version's "HighScores" screen, shown in the GUIText object "PlayerStats".
[System.Serializable]
public class DisplayPlayerStats : MonoBehaviour {
	public string highscoreServer = "http://127.0.0.1:8016/";

	public System.Collections.IEnumerator Start() {
		return GettingStats();
	}

	public System.Collections.IEnumerator GettingStats() {
		return new CompilerGenerated.GettingStats___generator190_Enumerator(this);
	}

	public string WhichScores() {
		return highscoreServer + "stats?userid=" + WWW.EscapeURL(GameManager.userid) + "&email=" + WWW.EscapeURL(GameManager.email);
	}

	public void Main() {
	}

}
