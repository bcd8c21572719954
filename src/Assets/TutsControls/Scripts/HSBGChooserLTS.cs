using UnityEngine;
using Boo.Lang.Runtime;

//High Score turret selector - this time textures
//Assisting instance of HSBGChooser

//attached to: object containing 'HSLevel' script

[System.Serializable]
public class HSBGChooserLTS : MonoBehaviour {

	public Texture2D spacemen;
	public Texture2D reds;
	public Texture2D goodguys;
	public Texture2D tinmen;

	public void Awake()
	{
		// Same 1 to 4 mapping as HSBGChooser; keep the two in step. Other values leave the scene
		// texture.
		int whatTurret = GameManager.sel_turret;
		
	//Check for the active turret and show the matching texture
		if(whatTurret == 1)
			guiTexture.texture = spacemen;
		else if (whatTurret == 2)
			guiTexture.texture = reds;
		else if(whatTurret ==3)
			guiTexture.texture = goodguys;
		else if(whatTurret == 4)
			guiTexture.texture = tinmen;
	}
	
	public void Main()
	{
	}
}
