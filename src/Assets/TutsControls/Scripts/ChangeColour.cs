using UnityEngine;

[System.Serializable]
public class ChangeColour : MonoBehaviour
{
	//cycles the text colour back and forth between color1 and color2...
	
	//default direction, time...
	bool direction = false;
	float timer = 0.0f;
	
	//colours to blend between
	public Color color1 = Color.clear;
	public Color color2 = Color.clear;
	
	//rate of the colour change
	public float speed= 1.0f;
	
	public void Update()
	{
		if(direction == false)
	    	{
	        	timer = timer + Time.deltaTime * speed;
			}
			else timer = timer - Time.deltaTime * speed;

	
		
         	// timer moves between 0 and 1, and can pass either end by one frame's step before the
         	// direction flips. Color.Lerp clamps it, so the colour stays within color1..color2.
         	if(timer >= 1)
	    	{
		    	direction = true;
	    	}  

	    	if(timer <= 0)
	    	{
	    		direction = false;
	    	}
	
	//blend between the two colours
        guiText.material.color = Color.Lerp(color1, color2, timer);
        
    }



	public void Main()
	{
	}
}
