/*
 * Runs the player turret's armour, damage reactions and hit scoring. Update reads howMuchArmour
 * each frame and maps it to a smudge level and a damaged-texture tier, sending a message only when
 * the band changes. It also handles mega-health regeneration, shield activation, the HUD toggle
 * and the noise cameras after death. ExplosionPointPlayer matches the hit collider's name against
 * known target kinds and updates the shared GameManager time, score and counters, falling back to
 * a sphere search around the impact point. Every damage path lowers howMuchArmour, refreshes the
 * health GUI and destroys the turret once armour drops below zero.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;
using Runtime = Boo.Lang.Runtime;

[Serializable]
public class TurretGameLogic : MonoBehaviour
{
	/// <summary>
	/// Seconds gathered toward the next mega-health regeneration tick; reset to 0 each time more
	/// than one second has built up.
	/// </summary>
	private float arm;

	private GameObject GameLogicController;

	public Transform playerShield;

	private GameObject MainPanoCamera;

	private GameObject NoiseCamera;

	private GameObject NoiseCamera2;

	private GameObject HelpText;

	private GameObject barrelSmudgeGUI;

	/// <summary>
	/// Holds the shield object created by activateShields.
	/// </summary>
	private object shieldclone;

	/// <summary>
	/// Contact point of the last collision passed to ExplosionPointPlayer, later cast back to
	/// Vector3 by BlastRadiusHit.
	/// </summary>
	private object hitPnt;

	private object hitCount;

	private object diffculty;

	private bool projectileShot;

	private GameObject playerHealthGUI;

	/// <summary>
	/// Last smudge level sent to the barrel smudge GUI (0 to 10), kept so Update sends
	/// SetCameraSmudge only when the armour band changes rather than every frame.
	/// </summary>
	private int setSmudge;

	/// <summary>
	/// Last damaged-texture tier applied: 100 for the normal texture, 30 for the lightly damaged
	/// one, 70 for the heavily damaged one.
	/// </summary>
	private int damageTextApplied;

	/// <summary>
	/// Current armour. Full is 100, and the turret dies only when it falls below 0, so exactly 0 is
	/// still alive.
	/// </summary>
	public int howMuchArmour;

	public int shotDamage;

	public int radiusDamage;

	/// <summary>
	/// Radius of the Physics.OverlapSphere search that BlastRadiusHit makes around an impact point.
	/// </summary>
	public float projectileBlastRadius;

	public Texture SnowTex;

	public Texture SnowTex30;

	public Texture SnowTex70;

	public Texture NormalTex;

	public Texture NormalTex30;

	public Texture NormalTex70;

	public Camera myCamera;

	public TurretGameLogic()
	{
		// Sets the field defaults. Public values serialized in the inspector are applied after
		// construction and replace these.
		this.___initializer();
	}

	public void Awake()
	{
		// On the snow level the snow texture is applied at once, before Update starts choosing
		// damage tiers.
		if (GameManager.whichLevel == "SnowLevel")
		{
			// SendMessage reaches every component on this GameObject that has a ChangeTexture
			// method.
			base.gameObject.SendMessage("ChangeTexture", this.SnowTex);
		}
	}

	public void Start()
	{
		// Demo mode forces full armour whatever was set in the inspector.
		if (GameManager.DEMO)
		{
			howMuchArmour = 100;
		}
		// These lookups by name and path must succeed: Update, the damage methods and
		// SetGUITextureDisplay use the results without null checks.
		GameLogicController = GameObject.Find("GameLogic");
		MainPanoCamera = GameObject.Find("MainPanoCamera");
		playerHealthGUI = GameObject.Find("GUI/playerHealth");
		NoiseCamera = GameObject.Find("GUI/noiseCamera");
		NoiseCamera2 = GameObject.Find("GUI/noiseCamera2");
		HelpText = GameObject.Find("GUI/onlineHelp");
		barrelSmudgeGUI = GameObject.Find("GUI/barrelSmudgeGUI");
		// Picks the health texture index from armour in steps of 5; at full armour 100 / 5 + 1 =
		// 21.
		playerHealthGUI.SendMessage("SetHealthTexture", checked(howMuchArmour / 5 + 1));
	}

	public void Update()
	{
		// Maps armour onto smudge levels in bands ten wide: 95 and over gives 0, 85–94 gives 1,
		// and so on down to 10–14, which gives 9. Anything below 10, including negative values,
		// gives 10.
		if (howMuchArmour >= 95)
		{
			// setSmudge starts at 0, so at full armour no message is sent until the armour first
			// drops into another band.
			if (setSmudge != 0)
			{
				barrelSmudgeGUI.SendMessage("SetCameraSmudge", 0);
				setSmudge = 0;
			}
		}
		else if (howMuchArmour >= 85 && howMuchArmour <= 94)
		{
			if (setSmudge != 1)
			{
				barrelSmudgeGUI.SendMessage("SetCameraSmudge", 1);
				setSmudge = 1;
			}
		}
		else if (howMuchArmour >= 75 && howMuchArmour <= 84)
		{
			if (setSmudge != 2)
			{
				barrelSmudgeGUI.SendMessage("SetCameraSmudge", 2);
				setSmudge = 2;
			}
		}
		else if (howMuchArmour >= 65 && howMuchArmour <= 74)
		{
			if (setSmudge != 3)
			{
				barrelSmudgeGUI.SendMessage("SetCameraSmudge", 3);
				setSmudge = 3;
			}
		}
		else if (howMuchArmour >= 55 && howMuchArmour <= 64)
		{
			if (setSmudge != 4)
			{
				barrelSmudgeGUI.SendMessage("SetCameraSmudge", 4);
				setSmudge = 4;
			}
		}
		else if (howMuchArmour >= 45 && howMuchArmour <= 54)
		{
			if (setSmudge != 5)
			{
				barrelSmudgeGUI.SendMessage("SetCameraSmudge", 5);
				setSmudge = 5;
			}
		}
		else if (howMuchArmour >= 35 && howMuchArmour <= 44)
		{
			if (setSmudge != 6)
			{
				barrelSmudgeGUI.SendMessage("SetCameraSmudge", 6);
				setSmudge = 6;
			}
		}
		else if (howMuchArmour >= 25 && howMuchArmour <= 34)
		{
			if (setSmudge != 7)
			{
				barrelSmudgeGUI.SendMessage("SetCameraSmudge", 7);
				setSmudge = 7;
			}
		}
		else if (howMuchArmour >= 15 && howMuchArmour <= 24)
		{
			if (setSmudge != 8)
			{
				barrelSmudgeGUI.SendMessage("SetCameraSmudge", 8);
				setSmudge = 8;
			}
		}
		else if (howMuchArmour >= 10 && howMuchArmour <= 14)
		{
			if (setSmudge != 9)
			{
				barrelSmudgeGUI.SendMessage("SetCameraSmudge", 9);
				setSmudge = 9;
			}
		}
		else if (setSmudge != 10)
		{
			barrelSmudgeGUI.SendMessage("SetCameraSmudge", 10);
			setSmudge = 10;
		}
		// Chooses the damaged-texture tier: 31–70 uses the 30 variants, 30 and below uses the 70
		// variants, and above 70 returns to the undamaged texture. The level name decides between
		// snow and normal sets.
		if (howMuchArmour >= 31 && howMuchArmour <= 70)
		{
			if (damageTextApplied != 30)
			{
				if (GameManager.whichLevel == "SnowLevel")
				{
					base.gameObject.SendMessage("ChangeTexture", this.SnowTex30);
				}
				else
				{
					base.gameObject.SendMessage("ChangeTexture", this.NormalTex30);
				}
				damageTextApplied = 30;
			}
		}
		else if (howMuchArmour <= 30)
		{
			if (damageTextApplied != 70)
			{
				if (GameManager.whichLevel == "SnowLevel")
				{
					base.gameObject.SendMessage("ChangeTexture", SnowTex70);
				}
				else
				{
					base.gameObject.SendMessage("ChangeTexture", NormalTex70);
				}
				damageTextApplied = 70;
			}
		}
		else if (howMuchArmour > 70 && damageTextApplied != 100)
		{
			if (GameManager.whichLevel == "SnowLevel")
			{
				base.gameObject.SendMessage("ChangeTexture", this.SnowTex);
			}
			else
			{
				base.gameObject.SendMessage("ChangeTexture", this.NormalTex);
			}
			damageTextApplied = 100;
		}
		// While mega health is active and armour is under 100, armour goes up by 2 each time more
		// than one second has built up in arm, and the health GUI is refreshed.
		if (GameManager.megahealthAvailable && howMuchArmour < 100)
		{
			arm += Time.deltaTime;
			if (arm > 1)
			{
				arm = 0;
				howMuchArmour = checked(howMuchArmour + 2);
				SetGUITextureDisplay(howMuchArmour);
			}
		}
		// Fires when the button is released; shieldState stays true after activation, so the
		// shield cannot be started again while it is set.
		if (Input.GetButtonUp("EnableShields") && GameManager.shieldAvailable && !GameManager.shieldState)
		{
			activateShields();
		}
		// Flips the HUD flag between 0 and 1 and writes it to PlayerPrefs so the choice lasts
		// between sessions.
		if (Input.GetButtonUp("Info"))
		{
			if (GameManager.go_hud != 0)
			{
				GameManager.go_hud = 0;
			}
			else
			{
				GameManager.go_hud = 1;
			}
			PlayerPrefs.SetInt("go_hud", GameManager.go_hud);
		}
		// After death both noise cameras are forced on each frame, in case something switched them
		// off again.
		if (GameManager.playerDead && !NoiseCamera.camera.enabled)
		{
			NoiseCamera.camera.enabled = true;
		}
		if (GameManager.playerDead && !NoiseCamera2.camera.enabled)
		{
			NoiseCamera2.camera.enabled = true;
		}
	}

	/// <summary>
	/// Handles a projectile collision. The first contact point is stored for any blast-radius
	/// fallback, and a two-element array [0, shotDamage] is built as the damage message for
	/// directly hit turrets. The type 0 in it marks a direct hit, where ApplyBlastDamage sends type
	/// 1.
	/// </summary>
	public void ExplosionPointPlayer(Collision collision)
	{
		hitPnt = collision.contacts[0].point;
		UnityScript.Lang.Array hitTypeAndDamage = new UnityScript.Lang.Array(new object[]
		{
			0,
			shotDamage
		});
		// Each name test here is a substring check, IndexOf(...) > -1, run through the UnityScript
		// runtime. A name containing any of these words plays the hit sound; "healthBunker"
		// matches through "Bunker".
		if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[]
		{
			"Bunker"
		}), -1)) || Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[]
		{
			"shield"
		}), -1)) || Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[]
		{
			"missle"
		}), -1)) || Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[]
		{
			"health"
		}), -1)))
		{
			if (GameManager.instance.can_sfx())
			{
				base.audio.Play();
			}
		}
		// From here only the first branch whose name test matches runs, so the order decides which
		// reward applies. A name containing "turret" is handled here and never reaches the bunker
		// branches below.
		if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[]
		{
			"cpuTurret"
		}), -1)) || Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[]
		{
			"barrel"
		}), -1)) || Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[]
		{
			"turret"
		}), -1)))
		{
			// Sends the damage array to the root object of the hit collider, so whichever
			// component under that root has ApplyDamageFromPlayer receives it.
			UnityRuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(Runtime.RuntimeServices.GetProperty(collision.collider, "transform"), "root"), "SendMessage", new object[]
			{
				"ApplyDamageFromPlayer",
				hitTypeAndDamage
			}, typeof(MonoBehaviour));
			// Difficulty 1 to 4 adds 10 seconds and 250 points per level: difficulty 3 gives +30
			// seconds and +750. Any other value adds neither, but the score is still redrawn.
			int difficulty = GameManager.sel_diff;
			if (difficulty == 1)
			{
				GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 10));
				GameManager.gameScore = checked(GameManager.gameScore + 250);
			}
			else if (difficulty == 2)
			{
				GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 20));
				GameManager.gameScore = checked(GameManager.gameScore + 500);
			}
			else if (difficulty == 3)
			{
				GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 30));
				GameManager.gameScore = checked(GameManager.gameScore + 750);
			}
			else if (difficulty == 4)
			{
				GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 40));
				GameManager.gameScore = checked(GameManager.gameScore + 1000);
			}
			GameManager.instance.DisplayScore();
		}
		else if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[]
		{
			"healthBunker"
		}), -1)))
		{
			// Destroying a health bunker restores armour to full at once, in addition to the time
			// and score reward.
			howMuchArmour = 100;
			SetGUITextureDisplay(howMuchArmour);
			GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 30));
			GameManager.bunkerHDestroyed = checked(GameManager.bunkerHDestroyed + 1);
			int difficulty = GameManager.sel_diff;
			if (difficulty == 1)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 200);
			}
			else if (difficulty == 2)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 400);
			}
			else if (difficulty == 3)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 600);
			}
			else if (difficulty == 4)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 800);
			}
			GameManager.instance.DisplayScore();
			// The turret sound name is set only when sound effects are on; the other branches set
			// it without that check.
			if (GameManager.instance.can_sfx())
			{
				GameManager.playWhichTurretSound = "armourRestored";
			}
		}
		else if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[]
		{
			"nukeBunker"
		}), -1)))
		{
			GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 30));
			// Adds one nuke charge and updates the mega-blast icon to the new count.
			GameManager.nukeAvailable = checked(GameManager.nukeAvailable + 1);
			GameManager.bunkerMDestroyed = checked(GameManager.bunkerMDestroyed + 1);
			GameManager.instance.SetMegaBlastIcon(GameManager.nukeAvailable);
			int difficulty = GameManager.sel_diff;
			if (difficulty == 1)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 200);
			}
			else if (difficulty == 2)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 400);
			}
			else if (difficulty == 3)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 600);
			}
			else if (difficulty == 4)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 800);
			}
			GameManager.instance.DisplayScore();
			GameManager.playWhichTurretSound = "nukeAquired";
		}
		else if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[]
		{
			"missile"
		}), -1)))
		{
			GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 30));
			GameManager.bunkerMiDestroyed = checked(GameManager.bunkerMiDestroyed + 1);
			// The missile icon is always set to 3, while the stock given depends on difficulty: 6
			// at difficulty 0, 5, 4, 3, 3 for 1 to 4. Difficulty 0 sets the stock but adds no
			// score.
			GameManager.instance.SetMissileIcon(3);
			int difficulty = GameManager.sel_diff;
			if (difficulty == 0)
			{
				GameManager.missileAvailable = 6;
			}
			else if (difficulty == 1)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 200);
				GameManager.missileAvailable = 5;
			}
			else if (difficulty == 2)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 400);
				GameManager.missileAvailable = 4;
			}
			else if (difficulty == 3)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 600);
				GameManager.missileAvailable = 3;
			}
			else if (difficulty == 4)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 800);
				GameManager.missileAvailable = 3;
			}
			GameManager.instance.DisplayScore();
			GameManager.playWhichTurretSound = "missilesAquired";
		}
		else if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[]
		{
			"megaHealth"
		}), -1)))
		{
			GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 60));
			// Turns on mega health, which Update then uses to regenerate armour, and switches
			// SetGUITextureDisplay to its alternate texture message.
			GameManager.megahealthAvailable = true;
			GameManager.bunkerMHDestroyed = checked(GameManager.bunkerMHDestroyed + 1);
			int difficulty = GameManager.sel_diff;
			if (difficulty == 1)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 200);
			}
			else if (difficulty == 2)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 400);
			}
			else if (difficulty == 3)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 600);
			}
			else if (difficulty == 4)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 800);
			}
			GameManager.instance.DisplayScore();
			GameManager.playWhichTurretSound = "megahealthEnabled";
		}
		else if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[]
		{
			"bonusBunker"
		}), -1)) || Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[]
		{
			"dish"
		}), -1)))
		{
			// A name containing "bonusBunker" or "dish" gives the largest reward: +40 seconds and
			// 3000 to 9000 points as difficulty goes from 1 to 4.
			GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 40));
			GameManager.bunkerCDestroyed = checked(GameManager.bunkerCDestroyed + 1);
			int difficulty = GameManager.sel_diff;
			if (difficulty == 1)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 3000);
			}
			else if (difficulty == 2)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 5000);
			}
			else if (difficulty == 3)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 7000);
			}
			else if (difficulty == 4)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 9000);
			}
			GameManager.instance.DisplayScore();
			GameManager.playWhichTurretSound = "wellDone";
		}
		else if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(Runtime.RuntimeServices.GetProperty(Runtime.RuntimeServices.GetProperty(collision.collider, "transform"), "root"), "name"), "IndexOf", new object[]
		{
			"omber"
		}), -1)))
		{
			GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 40));
			int difficulty = GameManager.sel_diff;
			if (difficulty == 1)
			{
				// Bomber points go to a separate scoreBombers tally, not gameScore.
				GameManager.scoreBombers = checked(GameManager.scoreBombers + 1000);
			}
			else if (difficulty == 2)
			{
				GameManager.scoreBombers = checked(GameManager.scoreBombers + 2000);
			}
			else if (difficulty == 3)
			{
				GameManager.scoreBombers = checked(GameManager.scoreBombers + 3000);
			}
			else if (difficulty == 4)
			{
				GameManager.scoreBombers = checked(GameManager.scoreBombers + 4000);
			}
			GameManager.instance.DisplayScore();
			GameManager.playWhichTurretSound = "wellDone";
			GameManager.bombersDestroyed = checked(GameManager.bombersDestroyed + 1);
		}
		else if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[]
		{
			"drop"
		}), -1)))
		{
			GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 40));
			GameManager.dropshipsDestroyed = checked(GameManager.dropshipsDestroyed + 1);
			// Dropships give a flat 2000 points and +40 seconds whatever the difficulty.
			GameManager.scoreDropships = checked(GameManager.scoreDropships + 2000);
			GameManager.instance.DisplayScore();
			GameManager.playWhichTurretSound = "wellDone";
		}
		else if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Runtime.RuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[]
		{
			"shield"
		}), -1)))
		{
			GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 10));
			GameManager.bunkerSDestroyed = checked(GameManager.bunkerSDestroyed + 1);
			int difficulty = GameManager.sel_diff;
			if (difficulty == 1)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 100);
			}
			else if (difficulty == 2)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 200);
			}
			else if (difficulty == 3)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 400);
			}
			else if (difficulty == 4)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 800);
			}
			// Grants a shield pickup: Update will then let the EnableShields button call
			// activateShields.
			GameManager.shieldAvailable = true;
			GameManager.instance.SetBonusIcon("shield", "on");
			GameManager.instance.DisplayScore();
			GameManager.playWhichTurretSound = "shieldAquired";
		}
		else
		{
			// No named target was hit directly, so this looks for the player or a CPU turret
			// within projectileBlastRadius of the impact point and applies splash damage to the
			// first one found.
			string turretName = BlastRadiusHit(hitPnt);
			if (turretName != null)
			{
				ApplyBlastDamage(turretName);
				GameManager.instance.DisplayScore();
			}
			else if (GameManager.nukeEnabled)
			{
				GameManager.instance.DoneWithNuke();
			}
		}
	}

	public void activateShields()
	{
		// Spawns the shield prefab at the turret's current position and rotation; shieldState then
		// keeps Update from spawning another.
		this.shieldclone = UnityEngine.Object.Instantiate(this.playerShield, base.transform.position, base.transform.rotation);
		GameManager.shieldState = true;
		GameManager.playWhichTurretSound = "shieldEnabled";
	}

	/// <summary>
	/// Lowers armour by a fixed amount and redraws the health GUI; below zero the turret dies. Used
	/// by ApplyBlastDamage when the player is caught in their own splash.
	/// </summary>
	public void ApplyDamage(int damage)
	{
		howMuchArmour = checked(howMuchArmour - damage);
		SetGUITextureDisplay(howMuchArmour);
		// On death the orbit camera, both noise cameras and the help text are enabled, the death
		// flag is set, and the whole turret hierarchy is destroyed from its root.
		if (howMuchArmour < 0)
		{
			MainPanoCamera.camera.enabled = true;
			NoiseCamera.camera.enabled = true;
			NoiseCamera2.camera.enabled = true;
			HelpText.guiText.enabled = true;
			HelpText.guiText.text = "Use your mouse to orbit the playing arena to watch the outcome of the game.\nOr hit Escape to end the game now.";
			GameManager.playerDead = true;
			GameManager.instance.DisplayScore();
			UnityEngine.Object.Destroy(transform.root.gameObject);
		}
		else
		{
			GameManager.instance.DisplayScore();
		}
	}

	/// <summary>
	/// Takes a two-element array: element 0 is the hit type and element 1 is the damage. Type 1
	/// costs full damage, or half rounded on difficulty 1, plus 100 points. Any other type costs
	/// half, or a third on difficulty 1, plus 50 points. Damage 30 with type 0 on difficulty 1
	/// removes 10 armour.
	/// </summary>
	public void ApplyDamageToPlayer(object hitType)
	{
		if (Runtime.RuntimeServices.EqualityOperator(Runtime.RuntimeServices.GetSlice(hitType, "", new object[]
		{
			0
		}), 1))
		{
			if (GameManager.sel_diff == 1)
			{
				howMuchArmour = (int)((float)howMuchArmour - Mathf.Round(Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", Runtime.RuntimeServices.GetSlice(hitType, "", new object[]
				{
					1
				}), 2))));
			}
			else
			{
				howMuchArmour = Runtime.RuntimeServices.UnboxInt32(Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", howMuchArmour, Runtime.RuntimeServices.GetSlice(hitType, "", new object[]
				{
					1
				})));
			}
			// The score penalty is clamped so gameScore never goes below zero: a score of 60 minus
			// 100 gives 0.
			if (GameManager.gameScore >= 100)
			{
				GameManager.gameScore = checked(GameManager.gameScore - 100);
			}
			else
			{
				GameManager.gameScore = 0;
			}
		}
		else
		{
			if (GameManager.sel_diff == 1)
			{
				howMuchArmour = (int)((float)howMuchArmour - Mathf.Round(Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", Runtime.RuntimeServices.GetSlice(hitType, "", new object[]
				{
					1
				}), 3))));
			}
			else
			{
				howMuchArmour = (int)((float)howMuchArmour - Mathf.Round(Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", Runtime.RuntimeServices.GetSlice(hitType, "", new object[]
				{
					1
				}), 2))));
			}
			if (GameManager.gameScore >= 50)
			{
				GameManager.gameScore = checked(GameManager.gameScore - 50);
			}
			else
			{
				GameManager.gameScore = 0;
			}
		}
		SetGUITextureDisplay(howMuchArmour);
		// Unity destroys the object at the end of the frame, so the DisplayScore and ShakeCamera
		// calls after this block still run on a death hit.
		if (howMuchArmour < 0)
		{
			MainPanoCamera.camera.enabled = true;
			NoiseCamera.camera.enabled = true;
			NoiseCamera2.camera.enabled = true;
			HelpText.guiText.enabled = true;
			HelpText.guiText.text = "Use your mouse to orbit the playing arena to watch the outcome of the game.\nOr hit Escape to end the game.";
			GameManager.playerDead = true;
			GameManager.instance.DisplayScore();
			UnityEngine.Object.Destroy(transform.root.gameObject);
		}
		GameManager.instance.DisplayScore();
		ShakeCamera();
	}

	/// <summary>
	/// Searches colliders in a sphere around the point and returns the name of the first one named
	/// exactly "Player" or containing "cpuTurret". Returns null when neither is found, including
	/// when the sphere touches nothing.
	/// </summary>
	public string BlastRadiusHit(object hitPos)
	{
		Collider[] colliders = Physics.OverlapSphere((Vector3)hitPos, projectileBlastRadius);
		int i = 0;
		int length = colliders.Length;
		string turretName = default(string);
		while (i < length)
		{
			// The player test is an exact match and comes first within each collider, but the loop
			// stops at whichever qualifying collider OverlapSphere lists first.
			if (colliders[i].gameObject.name == "Player")
			{
				turretName = colliders[i].gameObject.name;
				break;
			}
			if (colliders[i].gameObject.name.IndexOf("cpuTurret") > -1)
			{
				turretName = colliders[i].gameObject.name;
				break;
			}
			checked
			{
				i++;
			}
		}
		return turretName;
	}

	/// <summary>
	/// Applies splash damage to the object found by BlastRadiusHit. The player takes armour damage
	/// plus a 50-point loss and a camera shake. A CPU turret gets [1, radiusDamage] on its
	/// CPUTowerGameLogic and may earn a time bonus.
	/// </summary>
	public void ApplyBlastDamage(string turretName)
	{
		object towerLogic = null;
		// Looks the target up again by name with GameObject.Find, so the turret found is whichever
		// object Find returns for that name.
		GameObject turret = GameObject.Find(turretName);
		UnityScript.Lang.Array hitTypeAndDamage = new UnityScript.Lang.Array(new object[]
		{
			1,
			radiusDamage
		});
		checked
		{
			if (turretName == "Player")
			{
				// On the monolith level self-inflicted splash costs only 1 armour instead of
				// radiusDamage.
				if (GameManager.whichLevel != "MonolithLevel")
				{
					ApplyDamage(radiusDamage);
				}
				else
				{
					ApplyDamage(1);
				}
				GameManager.gameScore -= 50;
				ShakeCamera();
				GameManager.playWhichTurretSound = "radiusHit";
			}
			else
			{
				// Assumes a non-player target has a CPUTowerGameLogic component; the method is
				// called through the UnityScript runtime with the damage array.
				towerLogic = turret.gameObject.GetComponent(typeof(CPUTowerGameLogic));
				UnityRuntimeServices.Invoke(towerLogic, "ApplyDamageFromPlayer", new object[]
				{
					hitTypeAndDamage
				}, typeof(MonoBehaviour));
				int sel_diff = GameManager.sel_diff;
				if (sel_diff == 1)
				{
					// The time bonus is granted only once at least N seconds have passed since
					// origTime, where N is 5 per difficulty level. For example, on difficulty 2
					// with origTime 120 and timeLeft 110, 110 <= 110 holds, so timeAdded becomes
					// 10 and 100 points are added.
					if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", GameManager.timeLeft, Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", GameManager.origTime, 5))))
					{
						GameManager.timeAdded = 5;
						GameManager.gameScore = checked(GameManager.gameScore + 50);
					}
				}
				else if (sel_diff == 2)
				{
					if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", GameManager.timeLeft, Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", GameManager.origTime, 10))))
					{
						GameManager.timeAdded = 10;
						GameManager.gameScore = checked(GameManager.gameScore + 100);
					}
				}
				else if (sel_diff == 3)
				{
					if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", GameManager.timeLeft, Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", GameManager.origTime, 15))))
					{
						GameManager.timeAdded = 15;
						GameManager.gameScore = checked(GameManager.gameScore + 150);
					}
				}
				else if (sel_diff == 4)
				{
					if (Runtime.RuntimeServices.ToBool(Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", GameManager.timeLeft, Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", GameManager.origTime, 20))))
					{
						GameManager.timeAdded = 20;
						GameManager.gameScore = checked(GameManager.gameScore + 200);
					}
				}
			}
		}
	}

	/// <summary>
	/// BroadcastMessage calls SetHit on this object and all its children, so any camera component
	/// under the turret can react.
	/// </summary>
	public void ShakeCamera()
	{
		base.gameObject.BroadcastMessage("SetHit");
	}

	/// <summary>
	/// Chooses between the normal health texture message and the alternate one used while mega
	/// health is active. val / 5 is integer division done before the float cast, so 47 gives 9, and
	/// the message carries 10.
	/// </summary>
	public void SetGUITextureDisplay(int val)
	{
		if (GameManager.megahealthAvailable)
		{
			playerHealthGUI.SendMessage("SetHealthTextureNS", Mathf.Round((float)(val / 5)) + 1);
		}
		else
		{
			playerHealthGUI.SendMessage("SetHealthTexture", Mathf.Round((float)(val / 5)) + 1);
		}
	}

	/// <summary>
	/// Default values: full armour of 100, a 34-point direct shot, 10-point splash within a 2-unit
	/// radius, and damageTextApplied at 100 so the undamaged tier counts as already shown.
	/// </summary>
	internal void ___initializer()
	{
		this.arm = 0f;
		this.projectileShot = false;
		this.setSmudge = 0;
		this.damageTextApplied = 100;
		this.howMuchArmour = 100;
		this.shotDamage = 34;
		this.radiusDamage = 10;
		this.projectileBlastRadius = 2f;
	}
}
