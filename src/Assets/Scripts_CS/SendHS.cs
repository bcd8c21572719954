using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class SendHS : MonoBehaviour {
	public GUIText email;
	public GUIText lname;
	public GUIText Feedback2;
	public GameObject quitButton;
	public static string ma = "";
	public string licenceServer = "http://127.0.0.1:8017/";
	
	// Update is called once per frame
	public void Update()  {
		if((Input.GetKeyDown("return") || Input.GetKeyDown("enter"))) {
			if(email.text != "" && lname.text != "") {
				StartCoroutine(PostHS());
			} else {
				Feedback2.text = "Please enter an email and licence name\nand try again.";
				quitButton.guiTexture.enabled = true;
			}
		}
	}
	
	public void OnMouseDown()  {
		if(email.text != "" && lname.text != "") {
			StartCoroutine(PostHS());
		} else {
			Feedback2.text = "Please enter an email and licence name\nand try again.";
			quitButton.guiTexture.enabled = true;
		}
	}
	
	// Asks the licence server for this machine's serial: one that DHS.getMac accepts is kept and the check runs again.
	public IEnumerator PostHS() {
		WWW www = new WWW(licenceServer + "?email=" + WWW.EscapeURL(email.text) + "&lname=" + WWW.EscapeURL(lname.text) + "&ma=" + WWW.EscapeURL(ma));
		yield return www;
		string answer = www.text.Trim();
		bool valid;
		try {
			valid = www.error == null && DHS.getMac(answer, ma, email.text) == 1;
		} catch(System.Exception) {
			valid = false; // not a serial at all: getMac can't read it
		}
		if(valid) {
			PlayerPrefs.SetString("hsCache", answer);
			PlayerPrefs.SetString("hsEmail", email.text);
			Application.LoadLevel("HSChecking");
		} else {
			Feedback2.text = answer != "" ? answer : www.error;
			quitButton.guiTexture.enabled = true;
		}
	}

	public void Main() {
	}

}
