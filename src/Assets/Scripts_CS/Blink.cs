using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public partial class Blink : MonoBehaviour {
	private bool direction = false;
	private float timer = 0;
	private bool stopBlinking = false;
	public GUIText textToWatch;
	public Color color1;
	public Color color2;
	public float speed = 1.0f;
	public bool useOther = false;
	private bool val = false;
	public void Start()  {
		
		if(!GameManager.DEMO) {
			if(textToWatch.text != "") {
				this.guiText.text = "";
				stopBlinking = true;
			}
		} else {
			this.guiText.text = "";
		}
	}
	
	// Update is called once per frame
	public void Update()  {
		if(!GameManager.DEMO) {
			if(!stopBlinking) {
				
				if(Input.anyKey) {
					this.guiText.text = "";
					stopBlinking = true;
				} else {
					FadeInFadeOut();
				}
			} else {
				if(textToWatch.text == "") {
					if(useOther) {
						this.guiText.text = "i";
						stopBlinking = false;
					} else {
						this.guiText.text = "|";
						stopBlinking = false;
					}
				}
			}
		}
	}
	
	public IEnumerator b(System.Object t) {
		yield return new WaitForSeconds(((float)(t)));
		val = (!val);
		yield return null;
	}

	public void FadeInFadeOut() {
		if(!direction) {
			timer += Time.deltaTime * speed;
		} else {
			timer -= Time.deltaTime * speed;
		}
		if(timer >= 1) {
			direction = true;
		}
		if(timer <= 0) {
			direction = false;
		}
		this.guiText.material.color = Color.Lerp(color1,color2,timer);
	}

	public void Main() {
	}

}
