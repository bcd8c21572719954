using UnityEngine;

[System.Serializable]
public class BackButtonHS : MonoBehaviour
{
	//Attached in both sub-leveled High Scores screens

	public Texture2D overStart;
	
	public Texture2D normalStart;
	
	//Play a click sound and fade back to the start level
	public void OnMouseDown()
	{
		// The click sound plays only when GameManager allows sound effects; the level loads either
		// way.
		if(GameManager.instance.can_sfx())
		{
			audio.Play();
		}		
		
		// Half-second black fade back to "GameStart", the same call BackToStart makes.
		LevelLoadFade.FadeAndLoadLevel("GameStart",Color.black,0.5f);
	}
	
	
	//Provide a hover image for mouse entry
	public void OnMouseEnter()
	{
		guiTexture.texture = overStart;
	}
	
	//Provide the normal image on mouse exit...
	public void OnMouseExit()
	{
		guiTexture.texture = normalStart;
	}

	public void Main()
	{		
	}
}
