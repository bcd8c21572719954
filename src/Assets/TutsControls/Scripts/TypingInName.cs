/*
 * In the full game, Start fills the GUIText with the saved player name. In the demo, it is left
 * empty.
 */
using UnityEngine;

//assisted by NameEntry

[System.Serializable]
public class TypingInName: MonoBehaviour
{
	
 	public void Start()
	{
 	 	 if(!GameManager.DEMO)
		 {
			if(PlayerPrefs.GetString("Player's Name") != "")
			{
   		 	    guiText.text = PlayerPrefs.GetString("Player's Name");
			}else guiText.text="";
		 }else guiText.text="";
 } 
	

	public void Main()
	{			
	}
}
