/// <summary>
/// Turns fog off when GameManager.whichLevel is "RingLevel" and on otherwise, both before and after
/// the attached camera renders.
/// </summary>
[System.Serializable]
public class FogSelector : UnityEngine.MonoBehaviour {
	public FogSelector ()
	{
	}

	public void OnPostRender ()
	{
		if (GameManager.whichLevel == "RingLevel")
		{
			UnityEngine.RenderSettings.fog = false;
		}
		else
		{
			UnityEngine.RenderSettings.fog = true;
		}
	}

	public void OnPreRender ()
	{
		if (GameManager.whichLevel == "RingLevel")
		{
			UnityEngine.RenderSettings.fog = false;
		}
		else
		{
			UnityEngine.RenderSettings.fog = true;
		}
	}

	public void Main ()
	{
	}
}
