using UnityEngine;

//attached to: TerrainGame object within each turret sub-level 
//reloads the level on click when the stored game state is 'ready'

[System.Serializable]
public class ReloadLevel : MonoBehaviour
{	
	
	public void OnMouseDown()
	{//Respond to clicking event - check the current game state and if it is 'ready' load the level...
	 // Clicks do nothing unless the stored state is exactly "ready".
	 if (PlayerPrefs.GetString("Game State") == "ready")
	 {
	    Application.LoadLevel("AlpineLevel");
	    }
	}

	public void OnApplicationQuit()
	{//listen for any quit events and declare a quit game state...
		// Written on every quit, so the next session starts with a state other than "ready" until
		// something sets it again.
		PlayerPrefs.SetString("Game State", "quit");
	}
	
	public void Main()
	{
		
	}
}
