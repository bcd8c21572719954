using UnityEngine;

[System.Serializable]
public class CheckHS : MonoBehaviour {
	public static bool done = false;
	public void Start()  {
		highscore = SetupHS.SetUpHS();
		hs = PlayerPrefs.GetString("hsCache");
		e = PlayerPrefs.GetString("hsEmail");
		UnityScript.Lang.Array arr = new UnityScript.Lang.Array();
		arr = hs.ToString().Split( "-"[0]);
		if(arr.length < 1) {
			Application.LoadLevel("HSNo");
		}
		if(!object.Equals(hs, "") && !object.Equals(e, "")) {
			if(DHS.getMac(hs,highscore,e) == 0) {
				Application.LoadLevel("HSNo");
			} else {
				Application.LoadLevel("GameStart");
			}
		} else {
			Application.LoadLevel("HSNo");
		}
	}

	private object hs;
	public static object highscore;
	private object e;
	public void Main() {
	}

}
