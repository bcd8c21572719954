using UnityEngine;

[System.Serializable]
public class FogOff : MonoBehaviour {

	public void OnPreRender()  {
		RenderSettings.fog = false;
	}
	
	public void OnPostRender()  {
		RenderSettings.fog = true;
	}

	public void Main() {
	}

}
