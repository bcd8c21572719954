/*
 * Finds the feedbackText object at start, then shows and logs a fixed message on ApplyDamage.
 */
using UnityEngine;

[System.Serializable]
public class TerrainGameLogic: MonoBehaviour
{	
	
	private object feedbackText;
	
	public void Start ()
	{
	    feedbackText = GameObject.Find("/feedbackText");
	}
	
	public void ApplyDamage()
	{
		string text = "burn baby burn!";
		((GameObject)feedbackText).guiText.text = text;
		Debug.Log(text);
	}



	public void Main()
	{
	}
}
