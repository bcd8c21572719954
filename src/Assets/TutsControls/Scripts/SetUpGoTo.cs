using UnityEngine;

//once the game is ready, go to the high-score check (full game) or the demo intro (demo)

[System.Serializable]
public class SetUpGoTo : MonoBehaviour
{	
	public void Update()
	{
		// Polled every frame until GameManager.ready; demo builds skip the high-score check.
		if(GameManager.ready)
		{
			if(!GameManager.DEMO)
			{
				Application.LoadLevel("HSChecking");
			}else
				Application.LoadLevel("Demo_Intro");
		}
	}
	
	
	public void Main()
	{
	}
}
