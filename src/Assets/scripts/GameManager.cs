using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
// description:
// 	GameManager class used for managing common key variables throughout the game, as well as setting general game flow and logic decisions.
// 	Also includes methods for grabbing any game wide objects and changing object states.

[System.Serializable]
public partial class GameManager : MonoBehaviour
{
	public static GameManager instance;
	String vn = "1.7";
	public static bool DEMO = true;
	public static bool canPlay = false;
	public static bool pausing = false;
	public static bool ready = false;
	public static string errorMessage = "";
	public static bool hsset = false;
	public void OnApplicationQuit()
	{
		instance = null;
	}

	/* camera objects */
	public static object countdownGUITexture;
	public static object healthGUITexture;
	public static object velocityGUITexture;
	public static Transform coolCamGO;

	/* default game settings */
	public static int cpuWaitTime = 5; /* how long the cpu waits before making a move */
	public static float cpuDumbness = 1; /* how dumb the cpu is, 0 = available for face time, 1 = dynamite in back pocket when it tries to sit down */
	public static float gameWind = 0.0f; /* simplistic approach to what the cpu sees as wind, gameWindReal is what the wind actually is */
	public static float gameWindReal = 0.0f; /* not even half a level of physics being taken into account */
	public static int screenWidth = Screen.width;

	public static bool playerFired = false;
	public static bool playerProjectileInFlight = false;
	public static bool playerDead = false;

	public static string whichLevelHaveIPlayed = ""; /* if it isn't in here, it isn't game-mode random /..all levels or combination */
	public static string whichLevel = ""; /* can be over-written on the main menu, default is CanyonLevel */
	public static Hashtable cpuTurretTable = new Hashtable(); /* grabbing all the level objects we need to process */

	/* player settings */
	public static Hashtable pbSettings = new Hashtable(); /* keeps record of the players settings for new game screen etc */
	public static int playMusic = 1;


	/* scoreBoard related variables */
	public static int sel_enemies = 1; /* default number of enemies */
	public static int sel_turret = 1; /* default turret setting */
	public static int sel_env = 0; /* default map */
	public static int sel_diff = 1; /* default difficulty */
	public static string email = ""; /* default e-mail - show blank */
	public static int filterHS = 0;
	public static String userid = "";


	public void Awake()
	{
		// Keeps this object and its coroutines alive across Application.LoadLevel, which the game
		// flow relies on.
		DontDestroyOnLoad(this);
		Time.timeScale = 1;

		// Each saved preference falls back to the field's current value when it was never stored.
		go_sound = PlayerPrefs.GetInt("go_sound", go_sound);
		go_motionblur = PlayerPrefs.GetInt("go_motionblur", go_motionblur);
		go_fps = PlayerPrefs.GetInt("go_fps", go_fps);
		go_mouse = PlayerPrefs.GetInt("go_mouse", go_mouse);
		go_hud = PlayerPrefs.GetInt("go_hud", go_hud);
		sel_enemies = PlayerPrefs.GetInt("Number Of Opponents",sel_enemies);
		playMusic = PlayerPrefs.GetInt("playMusic", playMusic);
		pbSettings["filterHS"] = PlayerPrefs.GetInt("filterHS", filterHS);
		go_scores = 0; /* override, to stop score display remaining after play_again */
		sel_turret = 2; /* override, as this should never be random for the highscore filter */
		sel_env = 3; /* override, as this should never be random for the highscore filter */
		go_scores = 0;
		gameDifficulty = "beginner";
		// "beginner" maps to 1.
		sel_diff = ReturnLevelNumber((string)gameDifficulty);
	}


	public static bool grabbedBonusIconsGOs = false;
	public static int nukeAvailable = 0;
	public static int missileAvailable = 0;
	int healthIconCount = 0;
	int nukeIconCount = 0;
	public static bool fromMissile = false;
	public static bool nukeEnabled = false;
	public static int healthBunkerCount = 0;
	public static int nukeBunkerCount = 0; /* conquered bunkers */
	public static int bonusBunkerCount = 0; /* bunkers found */
	public static bool megahealthAvailable = false;
	public static bool shieldState = false;
	public static bool shieldAvailable = false;
	public static int shieldBunkerCount = 0;
	public static int shieldTime = 5;
	public static bool dropshipActive = false;
	public static UnityScript.Lang.Array replaceTurret = new UnityScript.Lang.Array();
	public static int dropshipMax = 6;


	/* stats-relevant */
	public static int dropshipsDestroyed = 0;
	public static int bombersDestroyed = 0;
	public static int bunkerMDestroyed = 0;
	public static int bunkerSDestroyed = 0;
	public static int bunkerHDestroyed = 0;
	public static int bunkerCDestroyed = 0;
	public static int bunkerMiDestroyed = 0;
	public static int bunkerMHDestroyed = 0;
	public static int enemiesDestroyed = 0;
	public static int enemiesFought = 0;
	public static int radiusblastHits = 0;
	public static int directHits = 0;
	public static int shotsFired = 0;

	public static string LastGameStats = "You haven't played any games yet this session!";

	public static Vector3 tempDropshipPos;

	public static bool storePRotationState = false;
	public static bool storeHRotationState = false;
	public static bool storeMuzzState = false;
	public static bool pitchReset = false;
	public static bool headingReset = false;
	public static bool muzzReset = false;

	public static int howManyEscapes = 0;
	public static int haveHit = 0;
	public static bool youWon = false;
	public static bool gameOver = false;

	/* scoring related */
	public static int scoreTurretsFought = 0;
	public static int scoreTurretsDestroyed = 0;
	public static int scoreTimeLasted = 0;
	public static int scoreGameScore = 0;
	public static int scoreLastStanding = 0;
	public static int scoreTurretsKilled = 0;
	public static int scorePlusTimeTaken = 0;
	public static int scoreFinalScore = 0;
	public static int scoreBombers = 0;
	public static int scoreDropships = 0;
	public static int scoreHBunkers = 0;
	public static int scoreMBunkers = 0;
	public static int scoreCBunkers = 0;
	public static int scoreSBunkers = 0;

	public static int playerScore = 0;
	public static string playWhichTurretSound = "";
	public static int gameScore = 0; /* the actual current score for the player this game */
	public static int lastStanding = 0;

	/* turret stuff */
	GameObject bonusHealth;
	GameObject bonusMegaHealth;
	GameObject bonusMissile;
	GameObject bonusNuke;
	GameObject bonusRadar;
	GameObject bonusBomber;
	GameObject bonusShield;
	GameObject bonusStoreRotate;

	object countDownGUI;
	public static float origTime;
	public static float realTime;
	public static float timeAdded;
	public static float timeLeft;
	bool startTimer;
	int timeToAdd = 15; /* how much time to add if we get a kill */
	GameObject ScoreText1;
	GameObject ScoreText2;
	GameObject ScoreText3;
	GameObject ScoreText4;
	GameObject ScoreText5;
	GameObject ScoreText6;

	public static int go_motionblur = 1; /* moved from options screen */
	public static int go_fps = 1; /* 0 = off, 1 = on */
	public static int go_scores = 1; /* 0 = off, 1 = on */
	public static int go_mouse = 0; /* 0 = tabs, 1 = mouse */
	public static int go_sound = 3; /* 0 = no sound, 1 = SFX/game, 2=menu, 3=both, */
	public static int go_hud = 1; /* 0 = off, 1 = on */
	public static bool scoreSet = false;

	public static bool selectPlayer = false;
	public static bool playerSelected = false;
	public static object gameDifficulty; /* practice, beginner, advanced, expert */
	public static object playerTurret;
	public static object gameArena;
	public static object playersName;
	GameObject countdownTextGO;
	bool findGONow = false; /* so we don't call it repeatedly */

	public void Start()
	{
		if (can_music()) {
			PlayMenuAudio();
		}
		ready = true;
	}

	public void Update()
	{
		if (startTimer)
		{
			// Time.timeScale is restored before the coroutine starts, since WaitForSeconds counts
			// scaled time and would never finish at scale 0.
			if ((float)RunTimer() <= 0)
			{
				Time.timeScale = 1;
				startTimer = false;
				timeLeft = origTime;
				youWon = false;
				// A game already ended by a win, loss or death does not also get the out-of-time
				// screen.
				if (!gameOver && !playerDead)
				{
					StartCoroutine(Waiting(1, "OutOfTime"));
				}
			}
			else
			{
				// A destroyed timer object tests false here, so a scene change does not throw.
				if (findGONow && countdownTextGO)
				{
					countdownTextGO.SendMessage("SetTimerTexture", timeLeft);
				}
		}
		
		}
	}

	public void GrabUserSelectedLevel(int lvl)
	{
		// Values outside 1 to 9 leave whichLevel unchanged.
		switch (lvl)
		{
			case 1:
				whichLevel = "AlpineLevel";
				break;
			case 2:
				whichLevel = "SnowLevel";
				break;
			case 3:
				whichLevel = "CanyonLevel";
				break;
			case 4:
				whichLevel = "MonolithLevel";
				break;
			case 5:
				whichLevel = "FaultlineLevel";
				break;
			case 6:
				whichLevel = "IslandsLevel";
				break;
			case 7:
				whichLevel = "LavaLevel";
				break;
			case 8:
				whichLevel = "MoonLevel";
				break;
			case 9:
				whichLevel = "RingLevel";
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Inverse of GrabUserSelectedLevel. Unknown names give 0.
	/// </summary>
	public int LevelNum(string lvl)
	{
		int levelNum=0;
		switch (lvl)
		{
			case"AlpineLevel":
				levelNum=1;
			break;
			case "SnowLevel":
				levelNum=2;
			break;
			case "CanyonLevel":
				levelNum=3;
			break;
			case "MonolithLevel":
				levelNum=4;
			break;
			case "FaultlineLevel":
				levelNum=5;
			break;
			case "IslandsLevel":
				levelNum=6;
			break;
			case "LavaLevel":
				levelNum=7;
			break;
			case "MoonLevel":
				levelNum=8;
			break;
			case "RingLevel":
				levelNum=9;
			break;
			default:
			break;
		}
		return levelNum;
	}


	public void GameScoring()
	{
		playerScore++;
		// Points per kill rise with difficulty. Practice (0) and unknown values add nothing and
		// skip the redraw, but playerScore still counts the kill.
		switch (sel_diff)
		{
			case 1:
				gameScore += 500;
				DisplayScore();
				break;
			case 2:
				gameScore += 1000;
				DisplayScore();
				break;
			case 3:
				gameScore += 1500;
				DisplayScore();
				break;
			case 4:
				gameScore += 2000;
				DisplayScore();
				break;
			default:
				break;
		}
		/* MAX SCORE 999999 */
	}


	public void DisplayScore()
	{
		// sel_diff 0 is practice. The digit objects are only looked up in SetUpScoreDisplay, which
		// must have run before this.
		if (sel_diff > 0)
		{ /* don't run if did practice */
			// Clamped first because a negative score would pad to a string holding '-', which
			// int.Parse cannot read as a digit.
			if (gameScore < 0)
			{
				gameScore = 0;
			}
			// Scores above 999999 give seven digits and fail this check, so the display simply
			// stops updating. For example, 1500 becomes "001500" and digit x goes to
			// ScoreText(x+1), leftmost first.
			String scoreString = gameScore.ToString().PadLeft(6, '0');
			if (scoreString.Length == 6)
			{
				for (int x = 0; x < 6; x++)
				{
					int y = int.Parse(scoreString.Substring(x, 1));
					switch (x + 1)
					{
						case 1:
							ScoreText1.SendMessage("SetScoreTexture", y);
						break;
						case 2:
							ScoreText2.SendMessage("SetScoreTexture", y);
						break;
						case 3:
							ScoreText3.SendMessage("SetScoreTexture", y);
						break;
						case 4:
							ScoreText4.SendMessage("SetScoreTexture", y);
						break;
						case 5:
							ScoreText5.SendMessage("SetScoreTexture", y);
						break;
						case 6:
							ScoreText6.SendMessage("SetScoreTexture", y);
						break;
						default:
						break;
					}
				}
			}
		}
	}


	public void CalculateGameScore() /* score sheet at the end of the game, stores relevant stuff before the objects are destroyed and the HUD reloaded */
	{
		scoreGameScore = gameScore;
		scoreFinalScore = scoreGameScore;
		// Worked example, beginner win with 5 kills, realTime 90.4 and no bombers or dropships:
		// gameScore 2500, final = 2500 + 5000 + 90 + 500 = 8090.
		scoreTurretsFought = enemiesFought + sel_enemies;
		scoreTurretsDestroyed = playerScore;
		scoreTimeLasted = (int)Mathf.Round(realTime);
		// A loss, or a win after the player died, leaves the last-standing bonus at 0.
		if (youWon && !playerDead)
		{
			switch (sel_diff)
			{
					/* beginner 5,000, advance 7,500, expert 10,000, uberhell 15,000, practice 0 */
				case 1:
					scoreFinalScore += 5000;
					scoreLastStanding = 5000;
					break;
				case 2:
					scoreFinalScore += 7500;
					scoreLastStanding = 7500;
					break;
				case 3:
					scoreFinalScore += 10000;
					scoreLastStanding = 10000;
					break;
				case 4:
					scoreFinalScore += 15000;
					scoreLastStanding = 15000;
					break;
				default:
					break;
			}
			lastStanding = 1;
		}
		else
		{
			lastStanding = 0;
			scoreLastStanding = 0;
		}

		// Convert.ToInt32 rounds halves to even, while scoreTimeLasted uses Mathf.Round, so the
		// two can differ only at exact .5 values.
		scorePlusTimeTaken = Convert.ToInt32(realTime);
		scoreFinalScore += scorePlusTimeTaken;

		/* playerScore = turrets destroyed, * 100 */
		scoreTurretsKilled = playerScore * 100;
		scoreGameScore += scoreTurretsKilled;
		scoreFinalScore += scoreTurretsKilled;
		scoreFinalScore += scoreBombers;
		scoreFinalScore += scoreDropships;
	}


	public void StartGame()
	{
		// Order matters: the HUD objects are looked up here, after the level has loaded, and
		// Update starts the clock on the next frame.
		gameScore = 0;
		startTimer = true;
		findGONow = true; /* run once, after that, leave it, going ot slow this way */
		SetUpHUDTimer();
		SetUpScoreDisplay(); /* fills in the score display, e.g. 000000 */
	}


	public object RunTimer()
	{
		// Bonus time is queued in timeAdded and folded in once per frame, then cleared so it is
		// never counted twice.
		timeLeft += timeAdded;
		timeAdded = 0;
		// The clock keeps draining after death, but realTime, which feeds the time score, stops.
		if (!playerDead)
		{
			realTime += Time.deltaTime;
		}
		timeLeft -= Time.deltaTime;
		return timeLeft;
	}


	public void ArePrefsSet()
	{
		gameWind = 0;
		gameWindReal = gameWind / 1000;
		cpuDumbness = 0.55f;
		cpuWaitTime = 6;
		// Three opponents give 181 + 6 = 187 seconds.
		origTime = 181 + (sel_enemies * 2);
		timeLeft = origTime;
		// Every call resets the level to CanyonLevel, so whatever whichLevel held before is
		// overwritten.
		whichLevel = "CanyonLevel";
	}

	public void GetPreferences() /* reads back the game settings the menus saved, so play_again starts the same game */
	{
		sel_enemies = PlayerPrefs.GetInt("Number Of Opponents", sel_enemies);
		// The saved difficulty text wins; with none saved, the current sel_diff is kept by
		// round-tripping it through its text.
		gameDifficulty = PlayerPrefs.GetString("Game Difficulty", ReturnLevelText(sel_diff));
		// Any unrecognised string maps to 0, which is practice.
		sel_diff = ReturnLevelNumber((string)gameDifficulty);
		sel_env = PlayerPrefs.GetInt("Game Arena", sel_env);
		ArePrefsSet();
	}

	public void GameOverStuff() /* out of time: the game is over, the timer stops, the time-out screen shows (and from it the score sheet) */
	{
		// gameOver is set first so the guard in Update cannot schedule this a second time.
		gameOver = true;
		StopResetTimer();
		// Scores are taken before LoadLevel, while this game's values are still in place.
		CalculateGameScore();
		Screen.showCursor = true;
		if (can_music())
		{
			StopGameAudio();
			PlayMenuAudio();
		}
		Application.LoadLevel("Messages");
	}

	public void StopResetTimer()
	{
		// Clearing findGONow also stops the per-frame countdown texture updates.
		startTimer = false;
		findGONow = false;
		timeLeft = origTime;
	}


	public IEnumerator Waiting(object t, string level)
	{
		// Convert.ToSingle accepts an int, a float or a numeric string for the delay.
		yield return new WaitForSeconds(Convert.ToSingle(t));
		// Any level name other than the two handled here does nothing after the delay.
		if (level == "play_again")
		{
			GetPreferences();
			yield return new WaitForSeconds(0.2f);
			timeLeft = origTime;
			Application.LoadLevel(whichLevel);
		}
		if (level == "OutOfTime")
		{
			GameOverStuff();
		}
	}


	/* only called by a special end-game object, not by the game itself, or live games will always get it */
	public IEnumerator WaitingTimeOut(object t, string level)
	{
		yield return new WaitForSeconds(Convert.ToSingle(t));
		if (level == "GameOver")
		{
			gameOver = true;
			timeLeft = origTime;
			//	get out of time game over screen, if you lose
			Application.LoadLevel("Messages");
		}
	}


	public void SetUpHUDTimer()
	{
		// GameObject.Find returns null when no "timer" object exists in the loaded scene, and the
		// SendMessage call would then throw.
		countdownTextGO = GameObject.Find("timer");
				countdownTextGO.SendMessage("SetTimerTexture", origTime - 1);
	}


	public void SetUpScoreDisplay()
	{
		// Must run before DisplayScore, hideScoreDisplay or showScoreDisplay, which use these
		// fields without null checks.
		ScoreText1 = GameObject.Find("ScoreDisplay/score_counter1");
		ScoreText2 = GameObject.Find("ScoreDisplay/score_counter2");
		ScoreText3 = GameObject.Find("ScoreDisplay/score_counter3");
		ScoreText4 = GameObject.Find("ScoreDisplay/score_counter4");
		ScoreText5 = GameObject.Find("ScoreDisplay/score_counter5");
		ScoreText6 = GameObject.Find("ScoreDisplay/score_counter6");
	}


	public void hideScoreDisplay()
	{
		/* parenting to turretCameraI doesn't like to be shown/hidden, so hide it it here */
		ScoreText1.active = false;
		ScoreText2.active = false;
		ScoreText3.active = false;
		ScoreText4.active = false;
		ScoreText5.active = false;
		ScoreText6.active = false;
	}


	public void showScoreDisplay()
	{
		/* parenting to turretCameraI doesn't like to be shown/hidden, so hide it it here */
		ScoreText1.active = true;
		ScoreText2.active = true;
		ScoreText3.active = true;
		ScoreText4.active = true;
		ScoreText5.active = true;
		ScoreText6.active = true;
	}


	public bool ReturnDemoState()
	{
		return DEMO;
	}


	public void PickMeAnUnplayedRandomLevel(int num)
	{
		
		switch (num)
		{
			case 1:
				whichLevel = "AlpineLevel";
				break;
			case 2:
				whichLevel = "SnowLevel";
				break;
			case 3:
				whichLevel = "CanyonLevel";
				break;
			case 4:
				whichLevel = "MonolithLevel";
				break;
			case 5:
				whichLevel = "FaultlineLevel";
				break;
			case 6:
				whichLevel = "IslandsLevel";
				break;
			case 7:
				whichLevel = "LavaLevel";
				break;
			case 8:
				whichLevel = "MoonLevel";
				break;
			case 9:
				whichLevel = "RingLevel";
				break;
			default:
				break;
				
		}
	}


	public void DoneWithNuke()
	{
		nukeEnabled = false;
	}


	public void GrabBonusIconsGOs()
	{
		bonusHealth = GameObject.Find("BonusDisplay/Health");
		bonusNuke = GameObject.Find("BonusDisplay/MegaBlast");
		bonusRadar = GameObject.Find("BonusDisplay/Radar");
		bonusShield = GameObject.Find("BonusDisplay/Shields");
		bonusStoreRotate = GameObject.Find("BonusDisplay/StoreRotation");
		bonusMegaHealth = GameObject.Find("BonusDisplay/MegaHealth");
		bonusMissile = GameObject.Find("BonusDisplay/Missile");
	}

	public void SetMegaBlastIcon(int frame_num)
	{
		// The lookup runs only while the flag is false. The flag is static, so its value outlives
		// any single scene.
		if (!grabbedBonusIconsGOs)
		{
			GrabBonusIconsGOs();
			grabbedBonusIconsGOs = true;
		}
		
		bonusNuke.guiTexture.texture.frame = frame_num;
	}


	public void SetMissileIcon(int frame_num)
	{
		if (!grabbedBonusIconsGOs)
		{
			GrabBonusIconsGOs();
			grabbedBonusIconsGOs = true;
		}
		
		bonusMissile.guiTexture.texture.frame = frame_num;
	}

	public void SetBonusIcon(string bunker, string state)
	{
		if (!grabbedBonusIconsGOs)
		{
			GrabBonusIconsGOs();
			grabbedBonusIconsGOs = true;
		}
		// Anything other than "on" switches the icon off: frame 1 is on, frame 0 is off. Unknown
		// bunker names are ignored.
		switch (state)
		{
			case "on":
				switch (bunker)
				{
					case "health":
						bonusHealth.guiTexture.texture.frame = 1;
						break;
					case "radar":
						bonusRadar.guiTexture.texture.frame = 1;
						break;
					case "shield":
						bonusShield.guiTexture.texture.frame = 1;
						break;
					case "storerot":
						bonusStoreRotate.guiTexture.texture.frame = 1;
						break;
					case "megahealth":
						bonusMegaHealth.guiTexture.texture.frame = 1;
						break;
					default:
						break;
				}
				break;
			default:
				switch (bunker)
				{
					case "health":
						bonusHealth.guiTexture.texture.frame = 0;
						break;
					case "radar":
						bonusRadar.guiTexture.texture.frame = 0;
						break;
					case "shield":
						bonusShield.guiTexture.texture.frame = 0;
						break;
					case "storerot":
						bonusStoreRotate.guiTexture.texture.frame = 0;
						break;
					case "megahealth":
						bonusMegaHealth.guiTexture.texture.frame = 0;
						break;
					default:
						break;
				}
				break;
			}
	}

	/// <summary>
	/// The keys must match exactly, including "advance". Unknown text and null both fall to the
	/// default, giving 0.
	/// </summary>
	public int ReturnLevelNumber(string str)
	{
		int lvl = 0;
		switch (str)
		{
			case "practice":
				lvl = 0;
			break;
			case "beginner":
				lvl = 1;
			break;
			case "advance":
				lvl = 2;
			break;
			case "expert":
				lvl = 3;
			break;
			case "uberhell":
				lvl = 4;
			break;
			default:
			break;
		}
		return lvl;
	}

	public string ReturnLevelText(int num)
	{

		// Numbers outside 0 to 4 return null.
		string levelname = null;
		switch (num)
		{
			case 0:
				levelname = "practice";
			break;
			case 1:
				levelname = "beginner";
			break;
			case 2:
				levelname = "advance";
			break;
			case 3:
				levelname = "expert";
			break;
			case 4:
				levelname = "uberhell";
			break;
			default:
			break;
		}
		return levelname;
	}

	public GameObject GameAudio;
	public GameObject MenuAudio;

	public void PlayGameAudio()
	{
		GameAudio.audio.Play();	
	}
	
	public void PlayMenuAudio()
	{
		MenuAudio.audio.Play();	
	}
	
	public void StopMenuAudio()
	{
		MenuAudio.audio.Stop();	
	}
	
	public void StopGameAudio()
	{
		GameAudio.audio.Stop();	
	}
	
	public bool can_sfx()
	{
		// go_sound 1 is SFX only and 3 is both.
		if (go_sound==1 || go_sound==3)
		{
			return true;
		}
		return false;
	}	
	public bool can_music()
	{
		// go_sound 2 is menu only and 3 is both.
		if (go_sound>1)
		{
			return true;
		}
		return false;
	}	
	
	public void Main()
	{
		if (instance == null)
		{
			// Runs only while instance is null, which OnApplicationQuit restores.
			instance = (GameManager)FindObjectOfType(typeof(GameManager));			
		}
	}
}
