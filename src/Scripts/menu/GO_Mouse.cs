/*
 * A menu option that flips GameManager.go_mouse between 0 and 1, the value turret heading checks
 * before adding mouse input. It shows item0 or item1 for the current value and saves it under the
 * "go_mouse" PlayerPrefs key. A click plays the item's sound if sound effects are allowed, steps
 * by the clicked arrow's name and wraps. Update runs the alpha cross-fade toward itemFade only
 * while fading is set.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class GO_Mouse : MonoBehaviour
{
	public Texture2D item0;
	public Texture2D item1;
	public Transform item;
	
	Texture2D itemFade;
	bool fading = false;
	
	// Use this for initialization
	public void Start () {	
		// A setting other than 0 or 1 changes no texture here, so itemFade below keeps the scene's
		// own texture.
		int setting = GameManager.go_mouse;
		if(setting==0)item.guiTexture.texture = item0;
		else if(setting==1)item.guiTexture.texture =item1;
		
		itemFade = (Texture2D)item.guiTexture.texture;
	}
	
	public void OnMouseUp(){	
		if(GameManager.instance.can_sfx()){ 
			item.audio.Play();
		}	
		
		if(name=="menu_arrow_left3_off"){	
			GameManager.go_mouse = GameManager.go_mouse -1;
		}
		if(name=="menu_arrow_right3_off"){	
			GameManager.go_mouse = GameManager.go_mouse +1;
		}	
		
		// 1 plus one wraps to 0 and 0 minus one wraps to 1, so either arrow toggles mouse heading
		// on or off.
		if (GameManager.go_mouse > 1) GameManager.go_mouse = 0;
		if(GameManager.go_mouse < 0) GameManager.go_mouse = 1;	
		
		int setting = GameManager.go_mouse;
		if(setting==0)item.guiTexture.texture = item0;
		else if(setting==1)item.guiTexture.texture =item1;
		
		PlayerPrefs.SetInt("go_mouse", GameManager.go_mouse);
		
	}
	
	// Update is called once per frame
	public void Update () {
		
		if(fading)
		{
			fade(item.guiTexture, itemFade);
		}
	}
	/// <summary>
	/// Lowers alpha by deltaTime×5 per call until it is not above 0, then swaps the texture to
	/// fadeto and raises alpha until it is not below 1. It then sets alpha to exactly 1 and stops
	/// fading, about 12 frames per phase at 60 frames a second.
	/// </summary>
	public void fade(object item, object fadeto){
		
		if(!RuntimeServices.EqualityOperator(fadeto,RuntimeServices.GetProperty(item,"texture"))){
			
			 if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan",RuntimeServices.GetProperty(RuntimeServices.GetProperty(item,"color"), "a")
				,0f)))
			 {
				 object alpha = RuntimeServices.InvokeBinaryOperator("op_Subtraction",RuntimeServices.GetProperty(RuntimeServices.GetProperty(item,"color"), "a")
					,Time.deltaTime * 5) ;
			     object color = RuntimeServices.GetProperty(item,"color");
				 RuntimeServices.SetProperty(color, "a", alpha);
				
			     UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(item,"color",color)});
			 }
			 else RuntimeServices.SetProperty(item,"texture",fadeto);
		}
		
		if(RuntimeServices.EqualityOperator(fadeto,RuntimeServices.GetProperty(item,"texture"))){
			
			 if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan",RuntimeServices.GetProperty(RuntimeServices.GetProperty(item,"color"), "a")
				,1f)))
			 {
				 object alpha = RuntimeServices.InvokeBinaryOperator("op_Addition",RuntimeServices.GetProperty(RuntimeServices.GetProperty(item,"color"), "a")
					,Time.deltaTime * 5) ;
			     object color = RuntimeServices.GetProperty(item,"color");
				 RuntimeServices.SetProperty(color, "a", alpha);
				
			     UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(item,"color",color)});
			 }
			 else {
				fading = false;
			     object color = RuntimeServices.GetProperty(item,"color");
				 RuntimeServices.SetProperty(color, "a", 1);
				
			     UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(item,"color",color)});
			 }
		}
	}
}
