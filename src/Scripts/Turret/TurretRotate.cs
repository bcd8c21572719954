/*
 * Turns a turret about its local Y axis from Heading input. On StoreRotation it alternates between
 * saving the current local rotation and easing back to that saved rotation.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class TurretRotate : MonoBehaviour
{
	float dif = 0;
	Quaternion to;
	float vel = 0;
	int hspeed = 0;
	FireProjectile firescript;
	object velocityGUI;
	
	// Use this for initialization
	public void Start () {
		velocityGUI = GameObject.Find("GUI/velocity");
		GameManager.headingReset = false;
	}
	
	// Update is called once per frame
	public void Update () {
		
		if(Input.GetButtonUp("StoreRotation")){
			if(!GameManager.storeHRotationState){
				GameManager.storeHRotationState = true;
				GameManager.headingReset = false;
				GameManager.instance.SetBonusIcon("storerot","on");
				to = transform.localRotation;
				GameManager.playWhichTurretSound = "rotSaved";
			}
			else{
				GameManager.storeHRotationState = false;
				GameManager.headingReset = true;
				GameManager.playWhichTurretSound = "rotRestored";
			}
		}
	
		if(GameManager.headingReset){

			// Each frame lerps by 5×deltaTime toward the saved rotation, ignoring input. Once
			// within 0.02 degrees it clears the icon and gives control back to input.
			dif = Quaternion.Angle(transform.localRotation, to);
			
			if(dif>0.02f){
				transform.localRotation = Quaternion.Lerp(transform.localRotation, to, Time.deltaTime*5);
			}
			else{
				GameManager.instance.SetBonusIcon("storerot","off");
				GameManager.headingReset = false;
			}
		}
		else{
			// Degrees per second per unit of axis, so at 50 with deltaTime 0.02 a full Heading
			// turns 1 degree per frame. Mouse heading is added only when go_mouse is nonzero.
			hspeed = 50;
			if(Input.GetButton("SlowModifier")) hspeed = 5;
			else if(Input.GetButton("FastModifier")) hspeed = 300;
				
			if(GameManager.go_mouse != 0){	
				transform.Rotate(new Vector3(0, Input.GetAxis("Heading")+Input.GetAxis("HeadingM"), 0) * hspeed * Time.deltaTime);
			}
			else transform.Rotate(new Vector3(0, Input.GetAxis("Heading"), 0) * hspeed * Time.deltaTime);
		}
		
	} 
}
