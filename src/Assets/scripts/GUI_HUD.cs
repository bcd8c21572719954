using UnityEngine;

//This script controls the on-screen display (GUIText) during a game.  
//This includes updating:
//  1) the player's wind conditions
//  2) the player's current launch angle
//  3) the player's tally of enemy turrets shot

//attached to: Scripts object
[System.Serializable]
public partial class GameState: MonoBehaviour
{

	//Potential values for the current game's difficulty (used to pick the appropriate texture for the HUDdifficulty GUITexture)
	public Texture2D advance2DTexture;
	public Texture2D beginner2DTexture;
	public Texture2D expert2DTexture;
	
	//variables to store our references to the player's turret and barrel - used to interrogate their pitch, heading and muzzelVelocity
	private GameObject playerTurret;
	private GameObject playerBarrel;
	
	private FireProjectile firescript;
	private BarrelPitch barrelscript;
	
	//Used for heads up display
	public GUIText HUDwind;	// heads-up display for displaying wind conditions
	public GUIText HUDangle; // heads-up display for displaying gun heading, barrel pitch and firing velocity
	public GUIText HUDkills; // heads-up display for displaying level progress in terms of 'enemy turrets shot/remaining'
	public GUITexture HUDdifficulty; // heads-up display for displaying the difficulty level the user last selected
	
	private bool turretsAllGone= false; // have all the CPU turrets been destroyed?
	
	//Level failure messages to in-level GUI
	public Transform GameOver;
	
	//Implemented to replicate Advance turret functionality
	public Camera noiseCam;
	
	public static object windStrength;
	
	
	//initial wind values
	public static float xWind = 0;
	public static float zWind = 0;
	
	public void Awake()
	{
		// Integer Random.Range excludes the upper bound, so each roll is 1 to 9. "Above 5" means 6
		// to 9, 4 chances in 9.
		int positiveLuck = Random.Range(1,10);
		int negativeLuck = Random.Range(1,10);
		
		//Set the wind according to the player's selection (gameWind is float set in GameManager);
		xWind = GameManager.gameWindReal;
		zWind = GameManager.gameWindReal;
		
		//Randomise the direction of each wind component.
		if(positiveLuck > 5)
		{
			// Only the sign is random; both axes keep the magnitude of gameWindReal. For example,
			// 6 becomes 6 or -6.
			xWind = ToNegative(xWind);
		}else 
			xWind = ToPositive(xWind);
		
		// This test is the reverse of the x test: a roll above 5 makes z positive.
		if(negativeLuck > 5)
		{
			zWind = ToPositive(zWind);
		}else 
			zWind = ToNegative(zWind);
		
		
		//Display wind conditions under heading according to the selected wind setting
		if(GameManager.gameWind == 0)
		{
			HUDwind.text = "Calm";
			windStrength = "Calm";
		}else if (GameManager.gameWind == 6)
		{
			HUDwind.text = "Windy";
			windStrength = "Windy";
		}else if (GameManager.gameWind == 16)
		{
			HUDwind.text = "Gale";
			windStrength = "Gale";
		}
	
		//Display HUD/GUI kills - tally of enemy turrets shot to enemy turrets remaining...
		HUDkills.text = GameManager.playerScore + "/" + GameManager.sel_enemies;
		
		//Ensure game failure message is disabled.
		GameOver.guiElement.enabled=false;
		
		//Return an integer value indicating the intensity of the player's selected difficulty setting, then display the appropriate GUI texture.
		int levelIntensity = GameManager.sel_diff;
		// 3 and 4 share the expert texture; values outside 1 to 4 leave the scene texture.
		switch(levelIntensity)
		{
			case 2:
				HUDdifficulty.texture = advance2DTexture;
				break;
			case 1:
				HUDdifficulty.texture = beginner2DTexture;
				break;
			case 3:
				HUDdifficulty.texture = expert2DTexture;
				break;
			case 4:
				HUDdifficulty.texture = expert2DTexture;
				break;
			default:
				break;
		}

	}
	
	
	
	public void Start()
	{
	//return to the 'GameStart' level when the cached high-score check fails
	 	if(!GameManager.DEMO)
		{
			// A result of 0 sends the player back to GameStart. The rest of Start still runs in
			// this call.
			if(DHS.getMac(PlayerPrefs.GetString("hsCache"), CheckHS.highscore, PlayerPrefs.GetString("hsEmail")) == 0)
			{
				Application.LoadLevel("GameStart");
			}
		}
	
	//Adjust volume settings, cease menus' chimes
	 	if (GameManager.instance.can_music())
	 	{	//turn off/mute MainMenu chimes
				GameManager.instance.StopMenuAudio();
				
			//turn (on) repsective GameLevel chimes
				GameManager.instance.PlayGameAudio();
		}
	
	//lock cursor, reset instances of projectile firing
	Screen.lockCursor = true;
	// GameManager fields are static and survive level loads, so this flag is reset for each new
	// level.
	GameManager.playerFired = false;
	
	}

	
	
	public void Update()
	{
	
	//apply 'pause' functionality
		
		if (Input.GetButtonDown("Pause") && Time.timeScale < 2)
	        {
			    //return to play if currently paused
			    if(GameManager.pausing)
			    {
	                Time.timeScale = 1;
	                GameManager.pausing = false;
	            
		            if(GameManager.instance.can_music())
					{
						//turn on GameLevel chimes
						GameManager.instance.PlayGameAudio();
					}
			    }
			    else
			    {
				    //pause
	                Time.timeScale = 0;
	                GameManager.pausing = true;
	                
	                if(GameManager.instance.can_music())
					{
						//turn off GameLevel chimes
						GameManager.instance.StopGameAudio();
	                }
	                
	            }
	        }
	        
	
	
	//Find player's turret/barrel if unable to locate in a previous Update() call
	if(playerTurret == null)
		playerTurret = GameObject.FindWithTag("player_turret");
		
	if(playerBarrel == null)
		playerBarrel = GameObject.FindWithTag("player_barrel");
	
	
	//Calculate heading and barrel pitch, as well as its muzzle velocity when determining the player turret's launch
	if(playerTurret != null && playerBarrel != null)
		HUDangle.text = "Heading: "+ Mathf.Round(playerTurret.transform.eulerAngles.y *10)/10 + "\nPitch: " + Mathf.Round(BarrelPitch.publishPitch*10)/10 + "\nVelocity: " + Mathf.Round(FireProjectile.muzzleVelocity *100)/100;
			
	
	// A sel_diff of zero or less skips the win and loss checks.
	if(GameManager.sel_diff > 0)
	{
		//Game won - last CPU turret destroyed by the player, last projectile has hit terrain
		if(GameManager.cpuTurretTable.Count == 0 && GameManager.playerProjectileInFlight == false)
		{
		 	StartCoroutine(Waiting());
		}
		//Player dead - reveal GameOver message and speed up time in-game to track the game's resultant CPU firing
		else if(GameManager.playerDead && GameManager.playerProjectileInFlight == false && GameManager.cpuTurretTable.Count >=2)
		{
		 	GameOver.guiElement.enabled= true;
			Time.timeScale = 3;	
		}else if(GameManager.playerDead && GameManager.cpuTurretTable.Count < 2)
		{
		 	GameOver.guiElement.enabled= true;
			StartCoroutine(SpeedUpWait());
		}
	}
	
	//Implemented to replicate Advance turret functionality
	//Provides changing notice over the game's terrain when played at x3 speed (faster than real-time play)
	if(Time.timeScale == 3 && noiseCam.enabled == false)
		{
			noiseCam.enabled = true;
			noiseCam.depth = 1;
		}
	}
	
	
	//Display HUD/GUI kills - tally of enemy turrets shot to enemy turrets remaining...
	public void TurretHUDDisplay()
	{
		// Format is score/remaining-total. For example, 2/3-5 means two kills, three turrets left,
		// five chosen.
		HUDkills.text = GameManager.playerScore + "/" + GameManager.cpuTurretTable.Count + "-" + GameManager.sel_enemies;
	}

	public System.Collections.IEnumerator Waiting()
	{
		return new CompilerGenerated.Waiting___generator172_Enumerator();
	}

	public System.Collections.IEnumerator SpeedUpWait()
	{
		return new CompilerGenerated.SpeedUpWait___generator173_Enumerator();
	}

	/// <summary>
	/// Both helpers keep the magnitude and force the sign: -4 and 4 give 4 here and -4 in
	/// ToNegative. The argument must unbox as a float.
	/// </summary>
	public float ToPositive(System.Object number)
	{
	return Mathf.Abs(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(number));
	}
	
	public float ToNegative(System.Object number)
	{
	return Mathf.Abs(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(number))*-1;
	
	}
	
	public void Main()
	{
	}

	}
