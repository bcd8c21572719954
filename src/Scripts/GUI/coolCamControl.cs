/*
 * Keeps a camera on the tagged projectile and turned toward the nearest "cpu" object, showing that
 * target's root tag and armour in a HUD text. FixedUpdate tracks only while a projectile and
 * turret-table entries exist. Otherwise it starts a coroutine, and killme holds killingMe true
 * during its short run so no second run starts while it plays the noise sound and blanks the HUD.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;

[System.Serializable]
public class coolCamControl : MonoBehaviour
{
	object projectile;
	GameObject enemytolookat;
	float yMid = 0;
	float xMid = 0;
	GameObject coolHUD;
	GameObject noiseCam;
	bool killingMe = false;
	float deltaUp = 0f;
	public Camera cam;
	
	// Use this for initialization
	public void Start () {
		projectile = GameObject.FindWithTag("Projectile");
		
		coolHUD = GameObject.FindWithTag("coolCamHUD");
		noiseCam = GameObject.Find("/GUI/noiseCamera");
		
		cam.depth = 1;
		
		// Half the viewport height and half the width less 0.02, so a full-screen rect of 0 to 1
		// gives yMid 0.5 and xMid 0.48.
		yMid = (cam.rect.yMax - cam.rect.yMin)  / 2;
		xMid = (cam.rect.xMax - cam.rect.xMin) / 2 - 0.02f;
		 
		Color c = coolHUD.guiText.material.color;

		// Levels 1 to 3 switch the HUD text to black, and any other level keeps the material's own
		// colour; either way the alpha below is forced to 0.6.
		if(GameManager.instance.LevelNum(GameManager.whichLevel)==1)
		   coolHUD.guiText.material.color = Color.black;
		else if(GameManager.instance.LevelNum(GameManager.whichLevel)==2)
		   coolHUD.guiText.material.color = Color.black;	
		else if(GameManager.instance.LevelNum(GameManager.whichLevel)==3)
		   coolHUD.guiText.material.color = Color.black;		
		else
		   coolHUD.guiText.material.color = c;
		
		
		float alpha = 0.6f;
		Color color = coolHUD.guiText.material.color;
		color.a = alpha;
		coolHUD.guiText.material.color =  color;
		
	}
	
	public void FixedUpdate () {
		
		if(Boo.Lang.Runtime.RuntimeServices.ToBool(projectile) && GameManager.cpuTurretTable.Count>0 && !killingMe){
			 enemytolookat = FindClosestEnemy();
			
			if(enemytolookat){
			 float dist = Vector3.Distance(enemytolookat.transform.position, (Vector3)Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(projectile,"transform"), "position"));
			   if(dist > 10)
				{
					transform.position = (Vector3)Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(projectile,"transform"), "position");
					
					 // deltaUp lifts the camera above the projectile and grows by 0.1 per fixed
					 // step until it reaches 6. The lift therefore builds over about 60 steps, and
					 // only while the target is more than 10 units away.
					 float raisedY = transform.position.y + deltaUp;
					 Vector3 raised = transform.position;
					 raised.y = raisedY;
					 transform.position = raised;
					
					if(deltaUp < 6){
						deltaUp += .1f;
					} 
				} 
				
				transform.LookAt(enemytolookat.transform);	
			}
			
		} 
		else if(!killingMe) StartCoroutine_Auto(new CompilerGenerated.killme___generator188_Enumerator(this));
	}								
	
	public IEnumerator killme()
	{
		killingMe = true;
		noiseCam.audio.Play();
		
		
	        coolHUD.guiText.material.color = Color.clear;
		    coolHUD.guiText.text="";
		
		
	    yield return new WaitForSeconds(0.02f);	
		
		killingMe = false;
	}
	
	internal GameObject ___noiseCam() {
		return noiseCam;
	}

	internal GameObject ___coolHUD() {
		return coolHUD;
	}

	internal void ___killingMe(bool value) {
		killingMe = value;
	}

	/// <summary>
	/// Scans every "cpu"-tagged object for the one nearest this camera and writes its root's tag
	/// and armour into the HUD. If nothing is found or the turret table is empty, it returns null
	/// and leaves the HUD text as it was.
	/// </summary>
	public GameObject FindClosestEnemy() {
		GameObject[] gos  = GameObject.FindGameObjectsWithTag("cpu");

		 GameObject closest = null;
		 float distance = Mathf.Infinity;

	     foreach (GameObject go in gos) {
				  
	         float curDistance = Vector3.Distance(go.transform.position, transform.position);
			 
			 if (curDistance < distance) {
	             closest = go;
	             distance = curDistance;	
	         }
	     }
				
		if(closest && GameManager.cpuTurretTable.Count>0){
			CPUTowerGameLogic cpu = (CPUTowerGameLogic)closest.transform.root.GetComponent(typeof(CPUTowerGameLogic));
			coolHUD.guiText.text = closest.transform.root.tag + "\nArmor: " + cpu.howMuchArmour + "%";
			
			return closest;
		}
		else {
			return null;
		}
	}
}
