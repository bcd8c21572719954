using UnityEngine;

//attached to in-gamelevel GUI

//Shows the projectile image matching the player's turret, swapped for the megablast image while it is enabled

[System.Serializable]
public class ProjBGChooser : MonoBehaviour
{
	public Texture2D spacemen;
	public Texture2D reds;
	public Texture2D goodguys;
	public Texture2D tinmen;
	public Texture2D megablast;
	
	//place-holder for the sel_turret-matched texture being replaced if the player fires a megablast (so that when the megablast is to be replaced after firing the appropriate sel_turret texture will be restored)
	Texture2D old;
	
		public void Awake()
	{
		// Values outside 1 to 4 keep the scene's texture, and that texture is what old later
		// saves.
		int whatTurret = GameManager.sel_turret;
		
		//Every time a level is loaded, update the GUI image to match the appropriate sel_turret number
		switch(whatTurret)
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
	
		//Show the megablast image while the megablast is enabled, then restore the sel_turret-matched image.
		public void Update()
		{
			if(GameManager.nukeEnabled)
			{
				// old doubles as the "megablast shown" flag. While it is non-null the swap is
				// skipped, so the turret image is saved only once per megablast.
				if (old == null)
				{
					old = guiTexture.texture as Texture2D;
					guiTexture.texture = megablast;
				}	
			}
			else if (old != null)
				{
			    	// Clearing old after restoring lets the next megablast save the current image
			    	// again.
			    	guiTexture.texture = old;
			    	old = null;
				}
		}
	public void Main()
	{
		
	}
}
