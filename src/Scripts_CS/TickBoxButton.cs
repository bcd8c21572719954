using UnityEngine;

[System.Serializable]
public class TickBoxButton : MonoBehaviour {
	private int state = 0;
	public Texture2D onState;
	public Texture2D offState;
	public Texture2D overStateOff;
	public Texture2D overStateOn;
	
	public void Start()  {
		SetState(GameManager.pbSettings["filterHS"]);
	}
	
	public void OnMouseDown()  {
		if(GameManager.instance.can_sfx()) {
			this.audio.Play();
		}
		SendMessage("UserInput",0);
		GetComponent<GUITexture>().texture = onState;
	}
	
	public void OnMouseUp()  {
		SendMessage("UserInput",1);
	}
	
	public void OnMouseEnter()  {
		if(state == 0) {
			GetComponent<GUITexture>().texture = overStateOff;
		} else {
			GetComponent<GUITexture>().texture = overStateOn;
		}
	}
	
	public void OnMouseExit()  {
		if(state == 0) {
			GetComponent<GUITexture>().texture = offState;
		} else {
			GetComponent<GUITexture>().texture = onState;
		}
	}

	public void SetState(object st) {
		if(offState != null && onState != null) {
			state = (int)st;
			if(state == 0) {
				GetComponent<GUITexture>().texture = offState;
			} else {
				GetComponent<GUITexture>().texture = onState;
			}
		}
	}

	public void Main() {
	}

}
