using UnityEngine;

[System.Serializable]
public class ButtonStates : MonoBehaviour {
	public Texture normal;
	public Texture over;

	public void OnMouseEnter() {
		this.guiTexture.texture = over;
	}

	public void OnMouseExit() {
		this.guiTexture.texture = normal;
	}

	public void Main() {
	}

}
