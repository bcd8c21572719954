using UnityEngine;

//Attached to the demo turret GUI
//Shows the GUI texture only in the demo version

[System.Serializable]
public class DisplayBetaGUI : MonoBehaviour
{
	
	public void Start()
	{
		// Set once at Start; in the full version the texture stays hidden.
		if(GameManager.DEMO)
		{
			guiTexture.enabled = true;
		}else guiTexture.enabled = false;
	}
	public void Main()
	{
		
	}
}
