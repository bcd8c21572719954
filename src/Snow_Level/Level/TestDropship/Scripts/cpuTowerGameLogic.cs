using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CPUTowerGameLogic : MonoBehaviour
{
	private object GameLogicController;

	private object DropShipCommand;

	private world2screen billboard;

	private Transform smoker;

	private int setSmudge;

	private int damageTextApplied;

	private bool amDead;

	public int howMuchArmour;

	public Transform smokerPrefab;

	public Transform dropshipPrefab;

	public Texture SnowTex;

	public Texture SnowTex30;

	public Texture SnowTex70;

	public Texture NormalTex;

	public Texture NormalTex30;

	public Texture NormalTex70;

	public CPUTowerGameLogic()
	{
		setSmudge = 0;
		damageTextApplied = 100;
		amDead = false;
		howMuchArmour = 100;
	}

	public void Awake()
	{
		if (GameManager.whichLevel == "SnowLevel")
		{
			gameObject.SendMessage("ChangeTexture", SnowTex);
		}
	}

	public void Start()
	{
		GameLogicController = UnityEngine.GameObject.Find("GameLogic");
		DropShipCommand = UnityEngine.GameObject.Find("DropshipCommand");
		smoker = transform.Find("smoker");
	}

	public void Update()
	{
		if (howMuchArmour >= 31 && howMuchArmour <= 70)
		{
			if (damageTextApplied != 30)
			{
				if (GameManager.whichLevel == "SnowLevel")
				{
					gameObject.SendMessage("ChangeTexture", SnowTex30);
				}
				else
				{
					gameObject.SendMessage("ChangeTexture", NormalTex30);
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
					gameObject.SendMessage("ChangeTexture", SnowTex70);
				}
				else
				{
					gameObject.SendMessage("ChangeTexture", NormalTex70);
				}
				damageTextApplied = 70;
			}
		}
		else if (howMuchArmour > 71 && damageTextApplied != 100)
		{
			if (GameManager.whichLevel == "SnowLevel")
			{
				gameObject.SendMessage("ChangeTexture", SnowTex);
			}
			else
			{
				gameObject.SendMessage("ChangeTexture", NormalTex);
			}
			damageTextApplied = 100;
		}
	}

	public void LateUpdate()
	{
		world2screen.armour = howMuchArmour;
	}

	public void ApplyDamage(object damagePerHit)
	{
		bool notYetReplaced = true;
		howMuchArmour = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Subtraction", howMuchArmour, damagePerHit));
		if (howMuchArmour < 0 && !amDead)
		{
			amDead = true;
			if (GameManager.sel_diff == 4 && GameManager.dropshipMax > 0 && GameManager.cpuTurretTable.Count > 1)
			{
				if (GameManager.replaceTurret.length > 0)
				{
					for (int i = 0; i < GameManager.replaceTurret.length; i = checked(i + 1))
					{
						if (RuntimeServices.EqualityOperator(GameManager.replaceTurret[i], name))
						{
							notYetReplaced = false;
						}
					}
				}
				if (notYetReplaced)
				{
					GameManager.dropshipMax = checked(GameManager.dropshipMax - 1);
					GameManager.replaceTurret.Push(name);
					UnityEngine.Object.Instantiate(dropshipPrefab, new Vector3(transform.position.x, transform.position.y + 150f, transform.position.z), smoker.rotation);
				}
			}
			UnityEngine.Object.Instantiate(smokerPrefab, smoker.position, smoker.rotation);
			GameManager.cpuTurretTable.Remove(transform.name);
			UnityRuntimeServices.Invoke(GameLogicController, "SendMessage", new object[1] { "TurretHUDDisplay" }, typeof(MonoBehaviour));
			UnityEngine.Object.Destroy(transform.root.gameObject);
		}
	}

	public void ApplyDamageFromPlayer(object damagePerHit)
	{
		bool notYetReplaced = true;
		if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(damagePerHit, "", new object[1] { 0 }), 1))
		{
			GameManager.playWhichTurretSound = "radiusHit";
			GameManager.radiusblastHits = checked(GameManager.radiusblastHits + 1);
		}
		else
		{
			GameManager.playWhichTurretSound = "directHit";
			GameManager.directHits = checked(GameManager.directHits + 1);
		}
		if (GameManager.nukeEnabled)
		{
			if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(damagePerHit, "", new object[1] { 0 }), 1))
			{
				howMuchArmour = checked(howMuchArmour - 70);
				GameManager.instance.DoneWithNuke();
			}
			else
			{
				howMuchArmour = -1;
				GameManager.instance.DoneWithNuke();
			}
		}
		else if (GameManager.fromMissile)
		{
			if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(damagePerHit, "", new object[1] { 0 }), 1))
			{
				howMuchArmour = checked(howMuchArmour - 50);
			}
			else
			{
				howMuchArmour = checked(howMuchArmour - 80);
			}
			GameManager.fromMissile = false;
		}
		else
		{
			howMuchArmour = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Subtraction", howMuchArmour, RuntimeServices.GetSlice(damagePerHit, "", new object[1] { 1 })));
		}
		if (howMuchArmour >= 0 || amDead)
		{
			return;
		}
		amDead = true;
		GameManager.playWhichTurretSound = "turretDestroyed";
		GameManager.instance.GameScoring();
		if (GameManager.sel_diff == 4 && GameManager.dropshipMax > 0 && GameManager.cpuTurretTable.Count > 0)
		{
			if (GameManager.replaceTurret.length > 0)
			{
				for (int i = 0; i < GameManager.replaceTurret.length; i = checked(i + 1))
				{
					if (RuntimeServices.EqualityOperator(GameManager.replaceTurret[i], name))
					{
						notYetReplaced = false;
					}
				}
			}
			if (notYetReplaced)
			{
				GameManager.dropshipMax = checked(GameManager.dropshipMax - 1);
				GameManager.replaceTurret.Push(name);
				UnityEngine.Object.Instantiate(dropshipPrefab, new Vector3(transform.position.x, transform.position.y + 150f, transform.position.z), smoker.rotation);
			}
		}
		GameManager.enemiesDestroyed = checked(GameManager.enemiesDestroyed + 1);
		UnityEngine.Object.Instantiate(smokerPrefab, smoker.position, smoker.rotation);
		UnityEngine.Object.Destroy(transform.root.gameObject);
		GameManager.cpuTurretTable.Remove(transform.name);
		UnityRuntimeServices.Invoke(GameLogicController, "SendMessage", new object[1] { "TurretHUDDisplay" }, typeof(MonoBehaviour));
	}

	public int ReturnDamageAmount()
	{
		return howMuchArmour;
	}

	public void Main()
	{
	}
}
