using UnityEngine;

//very simple class declaration - used with menu-music source - declare the object persistent in-game and destroy it upon application 'quit' event...

[System.Serializable]
public class DontDestroyGO: MonoBehaviour
{
	
	public void Awake()
	{
		// Keeps this across level loads; it is destroyed only on the quit event below.
		DontDestroyOnLoad(this);
	}
	
		
	public void OnApplicationQuit()
	{
		Destroy(this);
		
	}
	
	
	public void Main()
	{
		
	}
}
