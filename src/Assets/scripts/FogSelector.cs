[System.Serializable]
public class FogSelector : UnityEngine.MonoBehaviour {
	public FogSelector ()
	{
	}

	public void OnPostRender ()
	{
		if (GameManager.whichLevel == "RingLevel")
		{
			UnityEngine.RenderSettings.fog = ((bool) (false));
		}
		else
		{
			UnityEngine.RenderSettings.fog = ((bool) (true));
		}
	}

	public void OnPreRender ()
	{
		if (GameManager.whichLevel == "RingLevel")
		{
			UnityEngine.RenderSettings.fog = ((bool) (false));
		}
		else
		{
			UnityEngine.RenderSettings.fog = ((bool) (true));
		}
	}

	public void Main ()
	{
	}
}
