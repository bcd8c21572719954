using UnityEngine;

//Hides the cursor and fades into the level the player last played. 

[System.Serializable]
public class Loading : MonoBehaviour
{
	
	public void Awake()
	{
		//remove the cursor...
	Screen.showCursor = false;
	}
	
	public void Start()
	{
	//Fade in from black while loading the level the player last played...
	LevelLoadFade.FadeAndLoadLevel(GameManager.whichLevelHaveIPlayed, Color.black, 0.5f);
	}
	
	
	public void Main()
	{
		
	}
}
