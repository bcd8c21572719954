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
	
	public IEnumerator PostHS() {
		yield return null;
	}

	public void Main() {
	}

}
