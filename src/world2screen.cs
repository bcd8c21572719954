/*
 * Shows a translucent GUIText label with a target's tag and armour percentage, placed near the
 * target's viewport position. FixedUpdate acts only while GameManager.go_hud is nonzero and uses
 * the shared static cam. A linecast from the camera must first hit something whose name contains
 * turret, cpu or barrel. The label then stays visible only while the camera-to-target distance
 * keeps dropping below old_dist.
 */
using System;
using UnityEngine;
using System.Runtime.CompilerServices;



using Boo.Lang.Runtime;
[Serializable()]
public class world2screen : MonoBehaviour
{
	public static Camera
	cam;
	/// <summary>
	/// Smallest camera-to-target distance seen so far; it is reset to 100000 whenever cam or target
	/// is missing.
	/// </summary>
	private 	float   old_dist   =   100000;
	
	public  	Transform
	target;
	
	public  	CPUTowerGameLogic
	GLscript;
	
	public  	LayerMask
	mask   =   - 1;
	
	public  	static float armour   =   0;
	
	public  	void     Start()
	{
		RuntimeServices.SetProperty(GetComponent<GUIElement>(),"enabled", false);
		((GUIText)GetComponent("GUIText")).text   =   "";
		Color guicolor = ((GUIText)GetComponent("GUIText")).material.color;
		int levnum = GameManager.instance.LevelNum(GameManager.whichLevel);
		// Levels 1 to 3 force black text, and other levels keep the material's colour; alpha is
		// then set to 0.4 in every case.
		if (levnum   ==    1)((GUIText)GetComponent("GUIText")).material.color   =   Color.black;
		else {if (levnum   ==    2)((GUIText)GetComponent("GUIText")).material.color   =   Color.black;
		else {if (levnum   ==    3)((GUIText)GetComponent("GUIText")).material.color   =   Color.black;
		else((GUIText)GetComponent("GUIText")).material.color   =   guicolor;
		}}
		float   alpha      = 0.4f;
		Color   cl         = (((GUIText)GetComponent("GUIText")).material.color);
		cl.a               = alpha;
		((GUIText)GetComponent("GUIText")).material.color     = cl;
	}
	
	public  	void     FixedUpdate()
	{
		if (GameManager.go_hud != 0)
		{
			if (cam && target)
			{
				RaycastHit line = new RaycastHit();
				if (Physics.Linecast(cam.transform.position, target.position, out line, mask.value))
				{
					// Substring checks on the first object the line hits; any other hit hides the
					// label but keeps its text.
					if ((line.transform.name.IndexOf("turret")   >  (- 1)) || (line.transform.name.IndexOf("cpu")   >  (- 1)) || (line.transform.name.IndexOf("barrel")   >  (- 1)))
					{
						float distance = Vector3.Distance(cam.transform.position, target.position);
						// An equal or greater distance hides and clears the label, so a camera
						// that stops moving shows it for only one step.
						if (old_dist  >  distance)
						{
							old_dist   =   distance;
							RuntimeServices.SetProperty(GetComponent<GUIElement>(),"enabled", true);
							((GUIText)GetComponent("GUIText")).text   =   (RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(target.tag,"\nArmor: "), (object)GLscript.howMuchArmour),"%"));
							Vector3 cord = cam.WorldToViewportPoint(target.position);
							// Mathf.Lerp clamps its factor, so after the first second of play this
							// moves the label straight to the viewport point, with y raised by
							// 0.09.
							float   screen_x   =   Mathf.Lerp(transform.position.x, cord.x, Time.time);
							Vector3 temp_vec   =   transform.position;
							temp_vec.x   =   screen_x;
							transform.position   =   temp_vec;
							float   screen_y   =   Mathf.Lerp(transform.position.y, cord.y + 0.09f, Time.time);
							Vector3 temp_vec2  =   transform.position;
							temp_vec2.y   =   screen_y;
							transform.position   =   temp_vec2;
						}
						else
						{
							RuntimeServices.SetProperty(GetComponent<GUIElement>(),"enabled", false);
							((GUIText)GetComponent("GUIText")).text   =   "";
						}
					}
					else
					{
						RuntimeServices.SetProperty(GetComponent<GUIElement>(),"enabled", false);
					}
				}
			}
			else
			{
				RuntimeServices.SetProperty(GetComponent<GUIElement>(),"enabled", false);
				old_dist   =   100000;
				((GUIText)GetComponent("GUIText")).text   =   "";
			}
		}
		else
		{
			RuntimeServices.SetProperty(GetComponent<GUIElement>(),"enabled", false);
		}
	}
	
	public  	void     Main()
	{
	}
}
