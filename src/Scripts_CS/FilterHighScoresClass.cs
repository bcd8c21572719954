using UnityEngine;

[System.Serializable]
public class FilterHighScoresClass : MonoBehaviour {

	private GameObject buttonTxt;
	private string funcName = "SetState";
	private string varName = "filterHS";
	public Transform hsText;

	public void Awake()  {
	}
	
	public void OnEnable()  {
		UserInput(1);
	}
	
	public void UserInput(object action) {
		if(object.Equals(GameManager.pbSettings[varName], 1)) {
		        if(object.Equals(action, 0)) {
			        SendMessageUpwards(funcName,0);
			        GameManager.pbSettings[varName] = 0;
			        PlayerPrefs.SetInt(varName,(int)GameManager.pbSettings[varName]);
			        hsText.SendMessage("GettingScores");
		        } else {
			        SendMessageUpwards(funcName,1);
		        }
		} else {
		        if(object.Equals(action, 0)) {
			        SendMessageUpwards(funcName,1);
			        GameManager.pbSettings[varName] = 1;
			        PlayerPrefs.SetInt(varName,(int)GameManager.pbSettings[varName]);
			        hsText.SendMessage("GettingScores");
		        } else {
			        SendMessageUpwards(funcName,0);
		        }
		}
	}

	public void Main() {
	}

}
