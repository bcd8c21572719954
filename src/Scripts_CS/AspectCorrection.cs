using UnityEngine;

[System.Serializable]
public class AspectCorrection : MonoBehaviour {

	public void Awake()  {
		RefreshAspect();
	}

	public void RefreshAspect() {
		var x = 1/(Camera.main.aspect);
		var scale = ((transform.localScale.y * x) * ((GUITexture)guiElement).texture.width) / ((GUITexture)guiElement).texture.height;
		var tscale = transform.localScale;
		tscale.x = scale;
		transform.localScale = tscale;
		transform.position = transform.localPosition;
	}

	public void Main() {
	}

}
