using UnityEngine;

[System.Serializable]
public class GameStartCheck : MonoBehaviour {
	public void Start()  {
		Screen.lockCursor = false;
		if(!GameManager.DEMO && Application.platform != RuntimePlatform.WindowsPlayer) { 
			highscore = SetupHS.SetUpHS();
			if(DHS.getMac(PlayerPrefs.GetString("hsCache"),highscore,PlayerPrefs.GetString("hsEmail")) == 1) {
				GameManager.hsset = true;
			} else {
				Application.LoadLevel("HsNo");
			}
		}
	}

	private object highscore;
	public void Main() {
	}

}
