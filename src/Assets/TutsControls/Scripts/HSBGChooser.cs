using UnityEngine;
using Boo.Lang.Runtime;

//attached as a component within each High Score sub-level 
//Assisting function is HSBGChooserLTS

[System.Serializable]
public class HSBGChooser : MonoBehaviour
{
	
	public Texture2D spacemen;
	public Texture2D reds;
	public Texture2D goodguys;
	public Texture2D tinmen;
	
	public Texture2D sc_demo;
	public Texture2D sc_full;
	
	public Transform sc;
	
	public void Awake()
	{
		// sel_turret is matched against 1 to 4 only; any other value leaves the texture set in the
		// scene.
		int whatTurret = GameManager.sel_turret;
		
		//Check to see which turret was active and show the matching texture
		if(whatTurret == 1)
			guiTexture.texture = spacemen;
		else if (whatTurret == 2)
			guiTexture.texture = reds;
		else if(whatTurret ==3)
			guiTexture.texture = goodguys;
		else if(whatTurret == 4)
			guiTexture.texture = tinmen;
	}

//Show the full or the demo score texture

	public void Start()
	{
	 	// sc must be assigned and must carry a GUITexture. Demo and full builds show different
	 	// score images.
	 	if(!GameManager.DEMO)
		{
			sc.guiTexture.texture = sc_full;
		}else
			{sc.guiTexture.texture = sc_demo;}
	}
	public void Main()
	{
	}
}
