using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;
using Runtime = Boo.Lang.Runtime;

[Serializable]
public class TurretGameLogic : MonoBehaviour
{
	private float arm;

	private GameObject GameLogicController;

	public Transform playerShield;

	private GameObject MainPanoCamera;

	private GameObject NoiseCamera;

	private GameObject NoiseCamera2;

	private GameObject HelpText;

	private GameObject barrelSmudgeGUI;

	private object shieldclone;

	private object hitPnt;

	private object hitCount;

	private object diffculty;

	private bool projectileShot;

	private GameObject playerHealthGUI;

	private int setSmudge;

	private int damageTextApplied;

	public int howMuchArmour;

	public int shotDamage;

	public int radiusDamage;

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
		this.___initializer();
	}

	public void Awake()
	{
		if (GameManager.whichLevel == "SnowLevel")
		{
			base.gameObject.SendMessage("ChangeTexture", this.SnowTex);
		}
	}

	public void Start()
	{
		if (GameManager.DEMO)
		{
			howMuchArmour = 100;
		}
		GameLogicController = GameObject.Find("GameLogic");
		MainPanoCamera = GameObject.Find("MainPanoCamera");
		playerHealthGUI = GameObject.Find("GUI/playerHealth");
		NoiseCamera = GameObject.Find("GUI/noiseCamera");
		NoiseCamera2 = GameObject.Find("GUI/noiseCamera2");
		HelpText = GameObject.Find("GUI/onlineHelp");
		barrelSmudgeGUI = GameObject.Find("GUI/barrelSmudgeGUI");
		playerHealthGUI.SendMessage("SetHealthTexture", checked(howMuchArmour / 5 + 1));
	}

	public void Update()
	{
		TurretGameLogic a = this;
		if (a.howMuchArmour >= 95)
		{
			if (a.setSmudge != 0)
			{
				a.barrelSmudgeGUI.SendMessage("SetCameraSmudge", 0);
				a.setSmudge = 0;
			}
		}
		else if (a.howMuchArmour >= 85 && a.howMuchArmour <= 94)
		{
			if (a.setSmudge != 1)
			{
				a.barrelSmudgeGUI.SendMessage("SetCameraSmudge", 1);
				a.setSmudge = 1;
			}
		}
		else if (a.howMuchArmour >= 75 && a.howMuchArmour <= 84)
		{
			if (a.setSmudge != 2)
			{
				a.barrelSmudgeGUI.SendMessage("SetCameraSmudge", 2);
				a.setSmudge = 2;
			}
		}
		else if (a.howMuchArmour >= 65 && a.howMuchArmour <= 74)
		{
			if (a.setSmudge != 3)
			{
				a.barrelSmudgeGUI.SendMessage("SetCameraSmudge", 3);
				a.setSmudge = 3;
			}
		}
		else if (a.howMuchArmour >= 55 && a.howMuchArmour <= 64)
		{
			if (a.setSmudge != 4)
			{
				a.barrelSmudgeGUI.SendMessage("SetCameraSmudge", 4);
				a.setSmudge = 4;
			}
		}
		else if (a.howMuchArmour >= 45 && a.howMuchArmour <= 54)
		{
			if (a.setSmudge != 5)
			{
				a.barrelSmudgeGUI.SendMessage("SetCameraSmudge", 5);
				a.setSmudge = 5;
			}
		}
		else if (a.howMuchArmour >= 35 && a.howMuchArmour <= 44)
		{
			if (a.setSmudge != 6)
			{
				a.barrelSmudgeGUI.SendMessage("SetCameraSmudge", 6);
				a.setSmudge = 6;
			}
		}
		else if (a.howMuchArmour >= 25 && a.howMuchArmour <= 34)
		{
			if (a.setSmudge != 7)
			{
				a.barrelSmudgeGUI.SendMessage("SetCameraSmudge", 7);
				a.setSmudge = 7;
			}
		}
		else if (a.howMuchArmour >= 15 && a.howMuchArmour <= 24)
		{
			if (a.setSmudge != 8)
			{
				a.barrelSmudgeGUI.SendMessage("SetCameraSmudge", 8);
				a.setSmudge = 8;
			}
		}
		else if (a.howMuchArmour >= 10 && a.howMuchArmour <= 14)
		{
			if (a.setSmudge != 9)
			{
				a.barrelSmudgeGUI.SendMessage("SetCameraSmudge", 9);
				a.setSmudge = 9;
			}
		}
		else if (a.setSmudge != 10)
		{
			a.barrelSmudgeGUI.SendMessage("SetCameraSmudge", 10);
			a.setSmudge = 10;
		}
		if (a.howMuchArmour >= 31 && a.howMuchArmour <= 70)
		{
			if (a.damageTextApplied != 30)
			{
				if (GameManager.whichLevel == "SnowLevel")
				{
					base.gameObject.SendMessage("ChangeTexture", this.SnowTex30);
				}
				else
				{
					base.gameObject.SendMessage("ChangeTexture", this.NormalTex30);
				}
				a.damageTextApplied = 30;
			}
		}
		else if (a.howMuchArmour <= 30)
		{
			if (a.damageTextApplied != 70)
			{
				if (GameManager.whichLevel == "SnowLevel")
				{
					base.gameObject.SendMessage("ChangeTexture", a.SnowTex70);
				}
				else
				{
					base.gameObject.SendMessage("ChangeTexture", a.NormalTex70);
				}
				a.damageTextApplied = 70;
			}
		}
		else if (a.howMuchArmour > 70 && a.damageTextApplied != 100)
		{
			if (GameManager.whichLevel == "SnowLevel")
			{
				base.gameObject.SendMessage("ChangeTexture", this.SnowTex);
			}
			else
			{
				base.gameObject.SendMessage("ChangeTexture", this.NormalTex);
			}
			a.damageTextApplied = 100;
		}
		if (GameManager.megahealthAvailable && a.howMuchArmour < 100)
		{
			a.arm += Time.deltaTime;
			if (a.arm > 1)
			{
				a.arm = 0;
				a.howMuchArmour = checked(a.howMuchArmour + 2);
				a.SetGUITextureDisplay(a.howMuchArmour);
			}
		}
		if (Input.GetButtonUp("EnableShields") && GameManager.shieldAvailable && !GameManager.shieldState)
		{
			a.activateShields();
		}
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
		if (GameManager.playerDead && !NoiseCamera.camera.enabled)
		{
			GameObject gameObject = NoiseCamera;
			Camera camera = gameObject.camera;
			camera.enabled = true;
		}
		if (GameManager.playerDead && !NoiseCamera2.camera.enabled)
		{
			GameObject gameObject2 = NoiseCamera2;
			Camera camera2 = gameObject2.camera;
			camera2.enabled = true;
		}
	}

	public void ExplosionPointPlayer(Collision collision)
	{
		TurretGameLogic l = this;
		l.hitPnt = collision.contacts[0].point;
		UnityScript.Lang.Array a = new UnityScript.Lang.Array(new object[]
		{
			0,
			l.shotDamage
		});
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
			UnityRuntimeServices.Invoke(Runtime.RuntimeServices.GetProperty(Runtime.RuntimeServices.GetProperty(collision.collider, "transform"), "root"), "SendMessage", new object[]
			{
				"ApplyDamageFromPlayer",
				a
			}, typeof(MonoBehaviour));
			int i = GameManager.sel_diff;
			if (i == 1)
			{
				GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 10));
				GameManager.gameScore = checked(GameManager.gameScore + 250);
			}
			else if (i == 2)
			{
				GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 20));
				GameManager.gameScore = checked(GameManager.gameScore + 500);
			}
			else if (i == 3)
			{
				GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 30));
				GameManager.gameScore = checked(GameManager.gameScore + 750);
			}
			else if (i == 4)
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
			l.howMuchArmour = 100;
			l.SetGUITextureDisplay(l.howMuchArmour);
			GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 30));
			GameManager.bunkerHDestroyed = checked(GameManager.bunkerHDestroyed + 1);
			int j = GameManager.sel_diff;
			if (j == 1)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 200);
			}
			else if (j == 2)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 400);
			}
			else if (j == 3)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 600);
			}
			else if (j == 4)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 800);
			}
			GameManager.instance.DisplayScore();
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
			GameManager.nukeAvailable = checked(GameManager.nukeAvailable + 1);
			GameManager.bunkerMDestroyed = checked(GameManager.bunkerMDestroyed + 1);
			GameManager.instance.SetMegaBlastIcon(GameManager.nukeAvailable);
			int k = GameManager.sel_diff;
			if (k == 1)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 200);
			}
			else if (k == 2)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 400);
			}
			else if (k == 3)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 600);
			}
			else if (k == 4)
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
			GameManager.instance.SetMissileIcon(3);
			int l2 = GameManager.sel_diff;
			if (l2 == 0)
			{
				GameManager.missileAvailable = 6;
			}
			else if (l2 == 1)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 200);
				GameManager.missileAvailable = 5;
			}
			else if (l2 == 2)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 400);
				GameManager.missileAvailable = 4;
			}
			else if (l2 == 3)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 600);
				GameManager.missileAvailable = 3;
			}
			else if (l2 == 4)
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
			GameManager.megahealthAvailable = true;
			GameManager.bunkerMHDestroyed = checked(GameManager.bunkerMHDestroyed + 1);
			int l3 = GameManager.sel_diff;
			if (l3 == 1)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 200);
			}
			else if (l3 == 2)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 400);
			}
			else if (l3 == 3)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 600);
			}
			else if (l3 == 4)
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
			GameManager.timeLeft = Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 40));
			GameManager.bunkerCDestroyed = checked(GameManager.bunkerCDestroyed + 1);
			int l4 = GameManager.sel_diff;
			if (l4 == 1)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 3000);
			}
			else if (l4 == 2)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 5000);
			}
			else if (l4 == 3)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 7000);
			}
			else if (l4 == 4)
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
			int l5 = GameManager.sel_diff;
			if (l5 == 1)
			{
				GameManager.scoreBombers = checked(GameManager.scoreBombers + 1000);
			}
			else if (l5 == 2)
			{
				GameManager.scoreBombers = checked(GameManager.scoreBombers + 2000);
			}
			else if (l5 == 3)
			{
				GameManager.scoreBombers = checked(GameManager.scoreBombers + 3000);
			}
			else if (l5 == 4)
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
			int l6 = GameManager.sel_diff;
			if (l6 == 1)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 100);
			}
			else if (l6 == 2)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 200);
			}
			else if (l6 == 3)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 400);
			}
			else if (l6 == 4)
			{
				GameManager.gameScore = checked(GameManager.gameScore + 800);
			}
			GameManager.shieldAvailable = true;
			GameManager.instance.SetBonusIcon("shield", "on");
			GameManager.instance.DisplayScore();
			GameManager.playWhichTurretSound = "shieldAquired";
		}
		else
		{
			string text = l.BlastRadiusHit(l.hitPnt);
			if (text != null)
			{
				l.ApplyBlastDamage(text);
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
		this.shieldclone = UnityEngine.Object.Instantiate(this.playerShield, base.transform.position, base.transform.rotation);
		GameManager.shieldState = true;
		GameManager.playWhichTurretSound = "shieldEnabled";
	}

	public void ApplyDamage(int damage)
	{
		TurretGameLogic a = this;
		a.howMuchArmour = checked(a.howMuchArmour - damage);
		a.SetGUITextureDisplay(a.howMuchArmour);
		if (a.howMuchArmour < 0)
		{
			GameObject gameObject = a.MainPanoCamera;
			Camera camera = gameObject.camera;
			camera.enabled = true;
			GameObject gameObject2 = a.NoiseCamera;
			gameObject = gameObject2;
			camera = gameObject.camera;
			camera.enabled = true;
			GameObject gameObject3 = a.NoiseCamera2;
			gameObject2 = gameObject3;
			gameObject = gameObject2;
			camera = gameObject.camera;
			camera.enabled = true;
			a.HelpText.guiText.enabled = true;
			a.HelpText.guiText.text = "Use your mouse to orbit the playing arena to watch the outcome of the game.\nOr hit Escape to end the game now.";
			GameManager.playerDead = true;
			GameManager.instance.DisplayScore();
			UnityEngine.Object.Destroy(a.transform.root.gameObject);
		}
		else
		{
			GameManager.instance.DisplayScore();
		}
	}

	public void ApplyDamageToPlayer(object hitType)
	{
		TurretGameLogic a = this;
		if (Runtime.RuntimeServices.EqualityOperator(Runtime.RuntimeServices.GetSlice(hitType, "", new object[]
		{
			0
		}), 1))
		{
			if (GameManager.sel_diff == 1)
			{
				a.howMuchArmour = (int)((float)a.howMuchArmour - Mathf.Round(Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", Runtime.RuntimeServices.GetSlice(hitType, "", new object[]
				{
					1
				}), 2))));
			}
			else
			{
				a.howMuchArmour = Runtime.RuntimeServices.UnboxInt32(Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", a.howMuchArmour, Runtime.RuntimeServices.GetSlice(hitType, "", new object[]
				{
					1
				})));
			}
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
				a.howMuchArmour = (int)((float)a.howMuchArmour - Mathf.Round(Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", Runtime.RuntimeServices.GetSlice(hitType, "", new object[]
				{
					1
				}), 3))));
			}
			else
			{
				a.howMuchArmour = (int)((float)a.howMuchArmour - Mathf.Round(Runtime.RuntimeServices.UnboxSingle(Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", Runtime.RuntimeServices.GetSlice(hitType, "", new object[]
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
		a.SetGUITextureDisplay(a.howMuchArmour);
		if (a.howMuchArmour < 0)
		{
			GameObject gameObject = a.MainPanoCamera;
			Camera camera = gameObject.camera;
			camera.enabled = true;
			GameObject gameObject2 = a.NoiseCamera;
			gameObject = gameObject2;
			camera = gameObject.camera;
			camera.enabled = true;
			GameObject gameObject3 = a.NoiseCamera2;
			gameObject2 = gameObject3;
			gameObject = gameObject2;
			camera = gameObject.camera;
			camera.enabled = true;
			a.HelpText.guiText.enabled = true;
			a.HelpText.guiText.text = "Use your mouse to orbit the playing arena to watch the outcome of the game.\nOr hit Escape to end the game.";
			GameManager.playerDead = true;
			GameManager.instance.DisplayScore();
			UnityEngine.Object.Destroy(a.transform.root.gameObject);
		}
		GameManager.instance.DisplayScore();
		a.ShakeCamera();
	}

	public string BlastRadiusHit(object hitPos)
	{
		Collider[] array = Physics.OverlapSphere((Vector3)hitPos, projectileBlastRadius);
		int i = 0;
		Collider[] array2 = array;
		int length = array2.Length;
		string text = default(string);
		while (i < length)
		{
			if (array2[i].gameObject.name == "Player")
			{
				text = array2[i].gameObject.name;
				break;
			}
			if (array2[i].gameObject.name.IndexOf("cpuTurret") > -1)
			{
				text = array2[i].gameObject.name;
				break;
			}
			checked
			{
				i++;
			}
		}
		return text;
	}

	public void ApplyBlastDamage(string turretName)
	{
		TurretGameLogic k = this;
		object obj = null;
		GameObject gameObject = GameObject.Find(turretName);
		UnityScript.Lang.Array array = new UnityScript.Lang.Array(new object[]
		{
			1,
			k.radiusDamage
		});
		checked
		{
			if (turretName == "Player")
			{
				if (GameManager.whichLevel != "MonolithLevel")
				{
					k.ApplyDamage(k.radiusDamage);
				}
				else
				{
					k.ApplyDamage(1);
				}
				GameManager.gameScore -= 50;
				k.ShakeCamera();
				GameManager.playWhichTurretSound = "radiusHit";
			}
			else
			{
				obj = gameObject.gameObject.GetComponent(typeof(CPUTowerGameLogic));
				UnityRuntimeServices.Invoke(obj, "ApplyDamageFromPlayer", new object[]
				{
					array
				}, typeof(MonoBehaviour));
				int sel_diff = GameManager.sel_diff;
				if (sel_diff == 1)
				{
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

	public void ShakeCamera()
	{
		base.gameObject.BroadcastMessage("SetHit");
	}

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
