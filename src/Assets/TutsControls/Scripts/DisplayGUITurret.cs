using UnityEngine;

//attached to in-gamelevel GUI

//assisted by ProjBGChooser

[System.Serializable]
public class DisplayGUITurret : MonoBehaviour
{
	//Each texture below matches the turret type the player last selected...
	
	public Texture2D spacemen;
	public Texture2D reds;
	public Texture2D goodguys;
	public Texture2D tinmen;
	
	public void Awake()
	{
		//int of the turret geo model chosen by player - render in-game GUI as the current turret's 'turret'				
		int whatTurret = GameManager.sel_turret;
		
		//assignment based on last call...
		if(whatTurret ==1)
			guiTexture.texture = spacemen;
		if(whatTurret ==2)
			guiTexture.texture = reds;
		if(whatTurret ==3)
			guiTexture.texture = goodguys;
		if(whatTurret ==4)
			guiTexture.texture = tinmen;
	}
    
    //method to update the displayed turret to the given turret number
    public void LoadInTurretToDisplay(System.Object turretNumber)
    {
    	switch(turretNumber)
    	{
    		case 1:
    			guiTexture.texture = spacemen;
    			break;
    		case 2:
    			guiTexture.texture = reds;
    			break;
    		case 3:
    			guiTexture.texture = goodguys;
    			break;
    		case 4:
    			guiTexture.texture = tinmen;
    			break;
    		default:
    			break;
    		}
    	}
    
	public void Main()
	{
	}
}
