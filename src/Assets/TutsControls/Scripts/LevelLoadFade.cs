using UnityEngine;

//This script provides functionality to the LevelLoad and Loading scripts/levels, 
//providing a gradual colour transition while a level is loaded...  
//attached to: object containing LevelLoad script

[System.Serializable]
public partial class LevelLoadFade: MonoBehaviour
{
	//Fade using the given texture (white when none is given) over fadeLength, then load the level.
	public static void FadeAndLoadLevel(object level, Texture2D fadeTexture, float fadeLength)
	{
		// A null texture falls back to the colour overload with white. That overload builds its
		// own texture, which the fade may later destroy.
		if(fadeTexture == null)
		{
					FadeAndLoadLevel(level, Color.white, fadeLength);
					return;
		}
		
		//Create a new game object, add the LevelLoadFade script then a GUITexture, position it far in the distance (much like a heads-up display),
	    //then set its texture and start the fade.
		GameObject obj = new GameObject("Fade");
		obj.AddComponent (typeof(LevelLoadFade));
		obj.AddComponent (typeof(GUITexture));
		// Viewport centre (0.5, 0.5). The large z draws this GUITexture in front of GUI elements
		// with smaller z.
		obj.transform.position = new Vector3(0.5f, 0.5f, 1000);
		obj.guiTexture.texture = fadeTexture;
		LevelLoadFade fade = (LevelLoadFade)obj.GetComponent(typeof(LevelLoadFade));
		// false: the texture belongs to the caller, so the fade must not destroy it.
		fade.StartCoroutine(fade.DoFade(level, fadeLength, false));
	}
	
	//Fade using a single-coloured texture over fadeLength, then load the level.
	public static void FadeAndLoadLevel(object level, Color color, float fadeLength)
	{
	   //Create a new game object, add the LevelLoadFade script then a GUITexture, position it far in the distance (much like a heads-up display), 
	   //then colour the guiTexture instance with the given colour...
		Texture2D temp = new Texture2D(1,1);
		temp.SetPixel(0,0,color);
		temp.Apply();
		
		GameObject obj = new GameObject("Fade");
        obj.AddComponent (typeof(LevelLoadFade));
        obj.AddComponent (typeof(GUITexture));
        obj.transform.position = new Vector3(0.5f, 0.5f, 1000);
        obj.guiTexture.texture = temp;
        // Keeps the texture alive through the level load that happens mid-fade; passing true below
        // lets the fade destroy it afterwards.
        DontDestroyOnLoad(temp);
        LevelLoadFade fade = (LevelLoadFade)obj.GetComponent(typeof(LevelLoadFade));
        fade.StartCoroutine(fade.DoFade(level, fadeLength, true));
	
	}

	//Fade in over fadeLength, load the level, then fade out and remove the fade object (and its texture when asked).
	public System.Collections.IEnumerator DoFade(object level, float fadeLength, bool destroyTexture)
	{
		// The fade runs as a coroutine on the new Fade object's own script, so it lives and dies
		// with that object.
		return new CompilerGenerated.DoFade___generator157_Enumerator(level, fadeLength, destroyTexture, this);
	}

	public void Main()
	{
		
	}
}
