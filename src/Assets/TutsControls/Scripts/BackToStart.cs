/*
 * Clicking plays its audio if sound effects are allowed, then fades to black and loads GameStart.
 */
using UnityEngine;

[System.Serializable]
public class BackToStart : MonoBehaviour {

	public void OnMouseDown()
	{
		if(GameManager.instance.can_sfx())
		{
			audio.Play();
		}
		
		LevelLoadFade.FadeAndLoadLevel("GameStart",Color.black, 0.5f);
	}
	
	public void Main()
	{
	}
}
