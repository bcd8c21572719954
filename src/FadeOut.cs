/*
 * Small Unity behaviours for menus, HUD and end-of-game screens, each attached to a GUI object and
 * driven by Unity callbacks such as Awake, Start, Update and the mouse events. Most buttons play
 * their own click sound when GameManager.instance.can_sfx() allows it, then change scene through
 * LevelLoadFade.FadeAndLoadLevel or Application.LoadLevel. Shared state lives in static
 * GameManager fields. The selected turret, difficulty, arena and level are read here, and the
 * start buttons wipe the per-game counters before loading a level. Several HUD components hold a
 * texture and set its frame when another script passes them a boxed number. Many property writes
 * go through the Boo RuntimeServices helpers, which set members by name at run time.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// Fades this object's AudioSource out once the static DoFadeOut has been called. Because the flag
/// and start time are static, one call starts the fade on every instance at once.
/// </summary>
[Serializable]
public class FadeOutAudio : MonoBehaviour
{
	/// <summary>
	/// Set by DoFadeOut and read each frame by every instance's Update.
	/// </summary>
	public static bool doIt = false;
	/// <summary>
	/// Time.time at which DoFadeOut was last called; the fade measures elapsed seconds from here.
	/// </summary>
	private static float fadeStart = 0f;

	public void Update()
	{
		if (doIt)
		{
			FadeOut();
		}
	}

	public void FadeOut()
	{
		// Mathf.Lerp clamps its third argument to 0..1, so volume falls linearly from 0.5 to 0
		// over one second and then stays at 0. For example, 0.4 s after DoFadeOut it is 0.5 -
		// 0.4*0.5 = 0.3.
		audio.volume=Mathf.Lerp(0.5f, 0f, UnityEngine.Time.time - fadeStart);
	}

	/// <summary>
	/// Static, so any script can start the fade without a reference; calling it again restarts the
	/// one-second ramp from 0.5.
	/// </summary>
	public static void DoFadeOut()
	{
		doIt=true;
		fadeStart=UnityEngine.Time.time;
	}
}

	[Serializable]
	public class GUIBGChooser : MonoBehaviour
	{
		public Texture2D spacemen;

		public Texture2D reds;

		public Texture2D goodguys;

		public Texture2D tinmen;

		 public void Awake()
		{
			// Turret values 1 to 4 map to the four assigned textures; any other value leaves the
			// texture set in the scene.
			int turret = GameManager.sel_turret;
			if (turret == 1)
			{
				RuntimeServices.SetProperty(guiElement, "texture", spacemen);
			}
			else if (turret == 2)
			{
				RuntimeServices.SetProperty(guiElement, "texture", reds);
			}
			else if (turret == 3)
			{
				RuntimeServices.SetProperty(guiElement, "texture", goodguys);
			}
			else if (turret == 4)
			{
				RuntimeServices.SetProperty(guiElement, "texture", tinmen);
			}
		}

	}
	[Serializable]
	public class GameOptionsButton : MonoBehaviour
	{
		 /// <summary>
		 /// Fires on mouse release, unlike the other buttons here, which react on press; the sound
		 /// starts before the half-second fade to the GameOptions scene.
		 /// </summary>
		 public void OnMouseUp()
		{
			if (GameManager.instance.can_sfx())
			{
				audio.Play();
			}
			LevelLoadFade.FadeAndLoadLevel("GameOptions", Color.black, 0.5f);
		}

	}
	/// <summary>
	/// Drives the health display by choosing a frame of the assigned texture, and also writes a
	/// derived value adj and a hasSet flag, which this class never reads.
	/// </summary>
	[Serializable]
	public class HealthTextureSet : MonoBehaviour
	{
		public Texture2D texture;

		internal bool hasSet = true;

		/// <summary>
		/// Typed object, so it holds either the boxed int 21 from Start or the boxed float produced
		/// by the rounding in the setters.
		/// </summary>
		internal object adj;

		 public void Start()
		{
			texture.frame=21;
			adj=21;
		}

		 /// <summary>
		 /// Unity calls Reset in the editor when the component is added or reset. It copies the
		 /// texture from the renderer's shared material and does nothing when the object has no
		 /// renderer.
		 /// </summary>
		 public void Reset()
		{
			if (renderer!=null)
			{
				texture=(Texture2D)renderer.sharedMaterial.mainTexture;
			}
		}

		public void SetHealthTexture(object frm)
		{
			PlayWarning(frm);
			// adj is frm times 5, rounded, minus one: frm 4 gives 20, then 19. The multiply is
			// late-bound because frm is object, so frm must be a boxed number.
			adj=Mathf.Round(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", frm, 5)))-1;
			hasSet=false;
			texture.frame=RuntimeServices.UnboxInt32(frm);
		}

		/// <summary>
		/// Same update as SetHealthTexture but without the low-health warning check.
		/// </summary>
		public void SetHealthTextureNS(object frm)
		{
			adj=Mathf.Round(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", frm, 5)))-1;
			hasSet=false;
			texture.frame=RuntimeServices.UnboxInt32(frm);
		}

		 public void PlayWarning(object amt)
		{
			// Any amount below 8 queues the armorWarning sound through a static GameManager field;
			// 8 or more leaves whatever sound was already queued.
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", amt, 8)))
			{
				GameManager.playWhichTurretSound="armorWarning";
			}
		}

	}
	[Serializable]
	public class HelpButton : MonoBehaviour
	{
		/// <summary>
		/// Seconds left in the current fade. Fade-in and fade-out share it, and it is refilled to
		/// fadeDuration whenever a fade has reached its end.
		/// </summary>
		internal float timeLeft = 0.5f;

		internal bool mouseIn = false;

		public Texture2D overStart;

		public Texture2D normalStart;

		public GUITexture helpScreen;

		public float fadeDuration = 0.5f;

		public float initialDelay = 1f;

		 public void Awake()
		{
			// Starts the countdown full so the first fade begins from its starting alpha.
			timeLeft=fadeDuration;
		}

		 public void Update()
		{
			// The delay counts down first. Only afterwards does the hover state pick, every frame,
			// between fading the help screen in and out.
			if (initialDelay>0)
			{
				initialDelay-=UnityEngine.Time.deltaTime;
			}
			else if (mouseIn)
			{
				fade(true);
			}
			else
			{
				fade(false);
			}
		}

		 public void OnMouseEnter()
		{
			RuntimeServices.SetProperty(guiElement, "texture", overStart);
			mouseIn=true;
		}

		 public void OnMouseExit()
		{
			mouseIn=false;
			RuntimeServices.SetProperty(guiElement, "texture", normalStart);
		}

		 /// <summary>
		 /// dir true fades the help screen's alpha up toward 0.5, false fades it down toward 0.
		 /// Each step derives alpha from the remaining time rather than adding to the current
		 /// alpha.
		 /// </summary>
		 public void fade(bool dir)
		{
			object ratio = null;
			if (dir)
			{
				// Fade-in runs only while alpha is below 0.5, using alpha = 0.5 - ratio/2. With
				// fadeDuration 0.5 and 0.25 s elapsed, ratio is 0.5 and alpha is 0.25; alpha
				// reaches 0.5 when timeLeft hits 0.
				if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.GetProperty(RuntimeServices.GetProperty(helpScreen.guiElement, "color"), "a"), 0.5f)))
				{
					timeLeft-=UnityEngine.Time.deltaTime;
					ratio=timeLeft/fadeDuration;
					object alpha = RuntimeServices.InvokeBinaryOperator("op_Subtraction", 0.5f, RuntimeServices.InvokeBinaryOperator("op_Division", ratio, 2));
					// Colour is a struct, so the copy is changed and then written back to the
					// element through PropagateValueTypeChanges; changing the copy alone would
					// leave the screen as it was.
					object color = RuntimeServices.GetProperty(helpScreen.guiElement, "color");
					RuntimeServices.SetProperty(color, "a", alpha);
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[1] { new UnityRuntimeServices.MemberValueTypeChange(helpScreen.guiElement, "color", color) });
				}
				else
				{
					// Once fully faded in, the countdown is refilled so the next fade-out starts
					// with a full duration.
					timeLeft=fadeDuration;
				}
			}
			else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.GetProperty(RuntimeServices.GetProperty(helpScreen.guiElement, "color"), "a"), 0)))
			{
				timeLeft-=UnityEngine.Time.deltaTime;
				ratio=timeLeft/fadeDuration;
				// Fade-out uses alpha = ratio/2, falling from 0.5 at full time to 0 when the
				// countdown runs out; half the time left gives 0.25.
				object alpha = RuntimeServices.InvokeBinaryOperator("op_Division", ratio, 2);
				object color = RuntimeServices.GetProperty(helpScreen.guiElement, "color");
				RuntimeServices.SetProperty(color, "a", alpha);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[1] { new UnityRuntimeServices.MemberValueTypeChange(helpScreen.guiElement, "color", color) });
			}
			else
			{
				timeLeft=fadeDuration;
			}
		}

	}
	[Serializable]
	public class HighScoreButton : MonoBehaviour
	{
		 public void OnMouseDown()
		{
			if (GameManager.instance.can_sfx())
			{
				audio.Play();
			}
			// In the demo build the high score scene is replaced by Demo_Intro.
			if (!GameManager.DEMO)
			{
				LevelLoadFade.FadeAndLoadLevel("HighScores", Color.black, 0.5f);
			}
			else
			{
				LevelLoadFade.FadeAndLoadLevel("Demo_Intro", Color.black, 0.5f);
			}
		}

	}
	[Serializable]
	public partial class LastTowerStanding : MonoBehaviour
	{
		internal bool playedOnce = false;

		public string whichScreen = "";

		public GUIText GT;

		 public void Awake()
		{
			// Time scale is set to normal in both Awake and Start, so this screen runs at normal
			// speed whatever scale the previous scene left.
			UnityEngine.Time.timeScale=1f;
		}

		 public void Start()
		{
			UnityEngine.Time.timeScale=1f;
			Screen.lockCursor=false;
			if (GameManager.instance.can_sfx())
			{
				// The volume is raised to 0.9 only around the Play call, and the previous setting
				// is put back afterwards.
				float volume = audio.volume;
				audio.volume=0.9f;
				audio.Play();
				audio.volume=volume;
			}
			StartCoroutine_Auto(Waiting());
		}

		 public void Update()
		{
			// Either the main Return key or the keypad Enter key moves on to GameScore, the same
			// as clicking.
			if (Input.GetKeyDown("return")||Input.GetKeyDown("enter"))
			{
				LevelLoadFade.FadeAndLoadLevel("GameScore", Color.black, 0.5f);
			}
		}

		 public void OnMouseDown()
		{
			LevelLoadFade.FadeAndLoadLevel("GameScore", Color.black, 0.5f);
		}

		public System.Collections.IEnumerator Waiting()
		{
			return new CompilerGenerated.Waiting___generator192_Enumerator();
		}

	}
	[Serializable]
	public class MenuButton : MonoBehaviour
	{
		 public void OnMouseDown()
		{
			LevelLoadFade.FadeAndLoadLevel("GameStart", Color.black, 0.5f);
		}

	}
	[Serializable]
	public class MouseClickHide : MonoBehaviour
	{
		 public void OnMouseDown()
		{
			// Clicking disables the GUI element, hiding it; nothing in this class re-enables it.
			RuntimeServices.SetProperty(guiElement, "enabled", false);
		}

	}
	[Serializable]
	public partial class Quit : MonoBehaviour
	{
		 public void OnMouseDown()
		{
			Application.Quit();
		}

		 public void Update()
		{
			// Starts a new Waiting coroutine on every frame, so several can be running at once.
			StartCoroutine_Auto(Waiting());
		}

		public System.Collections.IEnumerator Waiting()
		{
			return new CompilerGenerated.Waiting___generator193_Enumerator();
		}

	}
	[Serializable]
	public class QuitButton : MonoBehaviour
	{
		 public void OnMouseDown()
		{
			if (GameManager.instance.can_sfx())
			{
				audio.Play();
			}
			// Goes to the GameQuit scene rather than quitting; YesButton is the one that calls
			// Application.Quit.
			LevelLoadFade.FadeAndLoadLevel("GameQuit", Color.black, 0.5f);
		}

	}
	[Serializable]
	public class ScoreBackButton : MonoBehaviour
	{
		public Texture2D overStart;

		public Texture2D normalStart;

		public GUIText PlayersName;

		public GameObject dialog;

		 public void OnMouseDown()
		{
			if (GameManager.instance.can_sfx())
			{
				audio.Play();
			}
			LevelLoadFade.FadeAndLoadLevel("GameStart", Color.black, 0.5f);
		}

		 public void OnMouseEnter()
		{
			// Swaps to the hover texture on enter and back to the normal one on exit.
			RuntimeServices.SetProperty(guiElement, "texture", overStart);
		}

		 public void OnMouseExit()
		{
			RuntimeServices.SetProperty(guiElement, "texture", normalStart);
		}

	}
	[Serializable]
	public class ScorePlayButton : MonoBehaviour
	{
		public Texture2D loadingText;

		public GameObject GUIBackground;

		public Texture2D overStart;

		public Texture2D normalStart;

		public GUIText PlayersName;

		public GameObject dialog;

		 public void OnMouseDown()
		{
			if (GameManager.instance.can_sfx())
			{
				audio.Play();
			}
			// StartAgain does the same reset and level load as StartButton, so a new game from the
			// score screen begins from the same state.
			StartAgain();
		}

		 public void OnMouseEnter()
		{
			RuntimeServices.SetProperty(guiElement, "texture", overStart);
		}

		 public void OnMouseExit()
		{
			RuntimeServices.SetProperty(guiElement, "texture", normalStart);
		}

		 public void StartAgain()
		{
			if (UnityEngine.Time.timeScale != 1f)
			{
				UnityEngine.Time.timeScale=1f;
			}
			// Every per-game counter, flag and score total in GameManager returns to its starting
			// value. dropshipMax resets to 6 rather than zero, and cpuTurretTable is emptied.
			GameManager.timeAdded=0;
			GameManager.realTime=0;
			GameManager.playerDead=false;
			GameManager.gameScore=0;
			GameManager.playerScore=0;
			GameManager.scoreSet=false;
			GameManager.lastStanding=0;
			GameManager.playWhichTurretSound="";
			GameManager.scoreTurretsFought=0;
			GameManager.scoreTurretsDestroyed=0;
			GameManager.scoreTimeLasted=0;
			GameManager.scoreGameScore=0;
			GameManager.scoreLastStanding=0;
			GameManager.scoreTurretsKilled=0;
			GameManager.scorePlusTimeTaken=0;
			GameManager.scoreFinalScore=0;
			GameManager.scoreDropships=0;
			GameManager.scoreBombers=0;
			GameManager.grabbedBonusIconsGOs=false;
			GameManager.healthBunkerCount=0;
			GameManager.nukeBunkerCount=0;
			GameManager.nukeEnabled=false;
			GameManager.bonusBunkerCount=0;
			GameManager.nukeAvailable=0;
			GameManager.shieldAvailable=false;
			GameManager.shieldState=false;
			GameManager.shieldBunkerCount=0;
			GameManager.dropshipMax=6;
			GameManager.gameOver=false;
			GameManager.playerFired=false;
			GameManager.megahealthAvailable=false;
			GameManager.pausing=false;
			GameManager.dropshipsDestroyed=0;
			GameManager.bombersDestroyed=0;
			GameManager.bunkerMDestroyed=0;
			GameManager.bunkerMiDestroyed=0;
			GameManager.bunkerMHDestroyed=0;
			GameManager.bunkerSDestroyed=0;
			GameManager.bunkerHDestroyed=0;
			GameManager.bunkerCDestroyed=0;
			GameManager.enemiesDestroyed=0;
			GameManager.enemiesFought=0;
			GameManager.radiusblastHits=0;
			GameManager.directHits=0;
			GameManager.shotsFired=0;
			GameManager.cpuTurretTable.Clear();
			// Shield duration follows difficulty: 0 and 1 give 7, 2 gives 6, and 3 and 4 give 5.
			// Any other value keeps the previous shieldTime.
			int difficulty = GameManager.sel_diff;
			if (difficulty == 0)
			{
				GameManager.shieldTime=7;
			}
			else if (difficulty == 1)
			{
				GameManager.shieldTime=7;
			}
			else if (difficulty == 2)
			{
				GameManager.shieldTime=6;
			}
			else if (difficulty == 3)
			{
				GameManager.shieldTime=5;
			}
			else if (difficulty == 4)
			{
				GameManager.shieldTime=5;
			}
			// The chosen arena is saved to PlayerPrefs before ArePrefsSet is called.
			PlayerPrefs.SetInt("Game Arena", GameManager.sel_env);
			GameManager.instance.ArePrefsSet();
			// Shows the loading texture on the background and sets its z to 10; for GUI elements,
			// z orders drawing.
			RuntimeServices.SetProperty(GUIBackground.guiElement, "texture", loadingText);
			Vector3 position = GUIBackground.transform.position;
			position.z=10;
			GUIBackground.transform.position=position;
			Screen.showCursor=false;
			if (GameManager.instance.can_sfx())
			{
				audio.Play();
			}
			// Loads the level named in GameManager.whichLevel directly, without the fade the other
			// buttons use.
			Application.LoadLevel(GameManager.whichLevel);
		}

	}
	[Serializable]
	public class ScoreTextureSet : MonoBehaviour
	{
		public Texture2D texture;

		 public void Start()
		{
			// The score display starts on frame 0; SetScoreTexture takes a boxed int frame index.
			texture.frame=0;
		}

		public void SetScoreTexture(object frm)
		{
			texture.frame=RuntimeServices.UnboxInt32(frm);
		}

	}
	[Serializable]
	public class SetTextColour : MonoBehaviour
	{
		public Color Colour;

		 public void Start()
		{
			// Tints the text once at start through its material's colour.
			guiText.material.color=Colour;
		}

	}
	[Serializable]
	public class StartButton : MonoBehaviour
	{
		public Texture2D loadingText;

		public GameObject GUIBackground;

		 /// <summary>
		 /// Resets the same GameManager fields and loads the level the same way as
		 /// ScorePlayButton.StartAgain; only the position of the pausing reset differs.
		 /// </summary>
		 public void OnMouseDown()
		{
			if (UnityEngine.Time.timeScale != 1f)
			{
				UnityEngine.Time.timeScale=1f;
			}
			GameManager.timeAdded=0;
			GameManager.realTime=0;
			GameManager.playerDead=false;
			GameManager.gameScore=0;
			GameManager.playerScore=0;
			GameManager.scoreSet=false;
			GameManager.lastStanding=0;
			GameManager.playWhichTurretSound="";
			GameManager.scoreTurretsFought=0;
			GameManager.scoreTurretsDestroyed=0;
			GameManager.scoreTimeLasted=0;
			GameManager.scoreGameScore=0;
			GameManager.scoreLastStanding=0;
			GameManager.scoreTurretsKilled=0;
			GameManager.scorePlusTimeTaken=0;
			GameManager.scoreFinalScore=0;
			GameManager.scoreDropships=0;
			GameManager.scoreBombers=0;
			GameManager.grabbedBonusIconsGOs=false;
			GameManager.healthBunkerCount=0;
			GameManager.nukeBunkerCount=0;
			GameManager.nukeEnabled=false;
			GameManager.bonusBunkerCount=0;
			GameManager.nukeAvailable=0;
			GameManager.shieldAvailable=false;
			GameManager.shieldState=false;
			GameManager.shieldBunkerCount=0;
			GameManager.dropshipMax=6;
			GameManager.gameOver=false;
			GameManager.playerFired=false;
			GameManager.megahealthAvailable=false;
			GameManager.dropshipsDestroyed=0;
			GameManager.bombersDestroyed=0;
			GameManager.bunkerMDestroyed=0;
			GameManager.bunkerMiDestroyed=0;
			GameManager.bunkerMHDestroyed=0;
			GameManager.bunkerSDestroyed=0;
			GameManager.bunkerHDestroyed=0;
			GameManager.bunkerCDestroyed=0;
			GameManager.enemiesDestroyed=0;
			GameManager.enemiesFought=0;
			GameManager.radiusblastHits=0;
			GameManager.directHits=0;
			GameManager.shotsFired=0;
			GameManager.cpuTurretTable.Clear();
			GameManager.pausing=false;
			// Same difficulty-to-shieldTime table as in ScorePlayButton.
			int difficulty = GameManager.sel_diff;
			if (difficulty == 0)
			{
				GameManager.shieldTime=7;
			}
			else if (difficulty == 1)
			{
				GameManager.shieldTime=7;
			}
			else if (difficulty == 2)
			{
				GameManager.shieldTime=6;
			}
			else if (difficulty == 3)
			{
				GameManager.shieldTime=5;
			}
			else if (difficulty == 4)
			{
				GameManager.shieldTime=5;
			}
			PlayerPrefs.SetInt("Game Arena", GameManager.sel_env);
			GameManager.instance.ArePrefsSet();
			RuntimeServices.SetProperty(GUIBackground.guiElement, "texture", loadingText);
			Vector3 position = GUIBackground.transform.position;
			position.z=10;
			GUIBackground.transform.position=position;
			Screen.showCursor=false;
			if (GameManager.instance.can_sfx())
			{
				audio.Play();
			}
			Application.LoadLevel(GameManager.whichLevel);
		}

	}
	[Serializable]
	public partial class TimeOutScreen : MonoBehaviour
	{
		 public void Start()
		{
			if (UnityEngine.Time.timeScale != 1f)
			{
				UnityEngine.Time.timeScale=1f;
			}
			// Time scale is restored and the cursor unlocked, so the screen can take the click
			// handled below.
			Screen.lockCursor=false;
		}

		 public void Update()
		{
			// Starts a fresh Waiting coroutine every frame.
			StartCoroutine_Auto(Waiting());
		}

		public System.Collections.IEnumerator Waiting()
		{
			return new CompilerGenerated.Waiting___generator194_Enumerator();
		}

		 public void OnMouseDown()
		{
			// Difficulty 0 returns to GameStart, and every other difficulty goes to GameScore,
			// both without a fade.
			if (GameManager.sel_diff==0)
			{
				Application.LoadLevel("GameStart");
			}
			else
			{
				Application.LoadLevel("GameScore");
			}
		}

	}
	[Serializable]
	public class TimerTextureSet : MonoBehaviour
	{
		public Texture2D texture;

		 public void Start()
		{
			// The timer display starts on frame 1.
			texture.frame=1;
		}

		public void SetTimerTexture(object frm)
		{
			texture.frame=RuntimeServices.UnboxInt32(frm);
		}

	}
	[Serializable]
	public class VelocityTextureSet : MonoBehaviour
	{
		public Texture2D texture;

		 public void Start()
		{
			// The velocity display starts on frame 61; Reset picks up the renderer's texture as
			// HealthTextureSet does.
			texture.frame=61;
		}

		 public void Reset()
		{
			if (renderer!=null)
			{
				texture=(Texture2D)renderer.sharedMaterial.mainTexture;
			}
		}

		public void SetVelocityTexture(object frm)
		{
			texture.frame=RuntimeServices.UnboxInt32(frm);
		}

	}
	[Serializable]
	public class YesButton : MonoBehaviour
	{
		public Texture2D overStart;

		public Texture2D normalStart;

		 public void OnMouseDown()
		{
			// Stops both the menu and game audio before quitting.
			GameManager.instance.StopMenuAudio();
			GameManager.instance.StopGameAudio();
			Application.Quit();
		}

		 public void OnMouseEnter()
		{
			RuntimeServices.SetProperty(guiElement, "texture", overStart);
		}

		 public void OnMouseExit()
		{
			RuntimeServices.SetProperty(guiElement, "texture", normalStart);
		}

	}
	[Serializable]
	public class scoreDebug : MonoBehaviour
	{
		 public void Update()
		{
			// Rewrites the text every frame with the current GameManager.gameScore.
			guiText.text=GameManager.gameScore.ToString();
		}

	}
	[Serializable]
	public class setupTxt : MonoBehaviour
	{
		 public void Start()
		{
			// Sets a fixed label string once at start.
			guiText.text="v1.7.2 - UnRegistered";
		}

	}
