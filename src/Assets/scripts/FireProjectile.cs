/// <summary>
/// Handles the player's weapon input each frame. Muzzle velocity lives in the static
/// muzzleVelocity, clamped between 10 and maxMuzzleVelocity (71), and changes with the scroll wheel
/// or the velocity keys. Each change is pushed to the GUI/velocity object as a SetVelocityTexture
/// message, with the value truncated to an int. Firing, missile launch and mega blast start as
/// coroutines, each blocked while GameManager.playerFired is set; SetFireState sets or clears that
/// flag together with playerProjectileInFlight. The StoreRotation button saves and restores the
/// velocity through GameManager flags.
/// </summary>
[System.Serializable]
public class FireProjectile : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Static and shared by every instance; Start puts it back to 40.
	/// </summary>
	public static float muzzleVelocity = 40f;

	private UnityEngine.Rigidbody instantiatedProjectile;

	private UnityEngine.Rigidbody instantiatedMissile;

	private UnityEngine.Transform instantiatedMissileCam;

	private UnityEngine.Transform instantiatedcoolcam;

	private object velocityGUI;

	/// <summary>
	/// Saved velocity that a StoreRotation reset eases back to.
	/// </summary>
	private float vel;

	private float maxMuzzleVelocity;

	public UnityEngine.Rigidbody projectile;

	public float initialSpeed;

	public float maxTraceDistance;

	public bool mirrorDirection;

	public UnityEngine.Rigidbody missile;

	public UnityEngine.Transform coolcam;

	public UnityEngine.Transform missileCam;

	public UnityEngine.Transform missiletarget;

	private int muzzSpeed;

	public FireProjectile ()
	{
		___initializer();
	}

	public void Start ()
	{
		FireProjectile.muzzleVelocity = 40f;
		vel = FireProjectile.muzzleVelocity;
		this.velocityGUI = UnityEngine.GameObject.Find("GUI/velocity");
		// SendMessage is called by late binding because velocityGUI is held as object; the first
		// call shows the starting value of 40.
		UnityScript.Lang.UnityRuntimeServices.Invoke(this.velocityGUI, "SendMessage", new object[] {"SetVelocityTexture", FireProjectile.muzzleVelocity}, typeof(UnityEngine.MonoBehaviour));
	}

	public void Update ()
	{
		if (UnityEngine.Input.GetButtonUp("StoreRotation"))
		{
			if (!(GameManager.storeMuzzState))
			{
				GameManager.storeMuzzState = true;
				GameManager.muzzReset = false;
				vel = FireProjectile.muzzleVelocity;
			}
			else
			{
				GameManager.storeMuzzState = false;
				GameManager.muzzReset = true;
			}
		}
		if (GameManager.muzzReset)
		{
			float dif;
			dif = UnityEngine.Mathf.Abs(vel - FireProjectile.muzzleVelocity);
			if (dif > 0.01f)
			{
				// Lerp with t = deltaTime × 5 closes a share of the gap each frame; the reset ends
				// once the gap is within 0.01.
				FireProjectile.muzzleVelocity = UnityEngine.Mathf.Lerp(FireProjectile.muzzleVelocity, vel, UnityEngine.Time.deltaTime * 5);
				SetGUITextureDisplay(((int) (FireProjectile.muzzleVelocity)));
			}
			else
			{
				GameManager.muzzReset = false;
			}
		}
		// For turret type 1, holding ProjectileDestruct sends SelfDestruct to the last spawned
		// projectile and also clears GameManager.nukeEnabled.
		if (GameManager.sel_turret == 1 && UnityEngine.Input.GetButton("ProjectileDestruct"))
		{
			// A destroyed Rigidbody tests false in Unity, so a projectile that is already gone is
			// skipped.
			if (instantiatedProjectile)
			{
				instantiatedProjectile.gameObject.SendMessage("SelfDestruct");
			}
			if (GameManager.nukeEnabled)
			{
				GameManager.nukeEnabled = false;
			}
		}
		if (GameManager.sel_turret == 3)
		{
			if (UnityEngine.Input.GetButtonUp("NudgeLeft"))
			{
				if (instantiatedProjectile)
				{
					// For turret type 3, each release of a nudge button changes the projectile's
					// velocity by one unit along this transform's local x axis: left subtracts and
					// right adds.
					instantiatedProjectile.velocity -= transform.TransformDirection(new UnityEngine.Vector3(1f, 0f, 0f));
				}
			}
			else if (UnityEngine.Input.GetButtonUp("NudgeRight"))
			{
				if (instantiatedProjectile)
				{
					instantiatedProjectile.velocity += transform.TransformDirection(new UnityEngine.Vector3(1f, 0f, 0f));
				}
			}
		}
		// Each launch below is refused while GameManager.playerFired is set, and Fire is also
		// refused while the shield is up.
		if (UnityEngine.Input.GetButtonDown("SetMegaBlast") && !(GameManager.playerFired))
		{
			StartCoroutine_Auto(ArmMegaBlast().GetEnumerator());
		}
		if (GameManager.missileAvailable > 0 && UnityEngine.Input.GetButtonDown("LaunchMissile") && !(GameManager.playerFired))
		{
			StartCoroutine_Auto(LaunchMissile().GetEnumerator());
		}
		if (UnityEngine.Input.GetButtonDown("Fire") && !(GameManager.shieldState) && !(GameManager.playerFired))
		{
			StartCoroutine_Auto(Fire().GetEnumerator());
		}
		// The mouse fire button works only when GameManager.go_mouse is nonzero.
		if (GameManager.go_mouse != 0 && UnityEngine.Input.GetButtonDown("FireM") && !(GameManager.shieldState) && !(GameManager.playerFired))
		{
			StartCoroutine_Auto(Fire().GetEnumerator());
		}
		// Fast is checked first here, so holding both modifiers gives the fast rate.
		if (UnityEngine.Input.GetButton("FastModifier"))
		{
			muzzSpeed = 300;
		}
		else if (UnityEngine.Input.GetButton("SlowModifier"))
		{
			muzzSpeed = 10;
		}
		else
		{
			muzzSpeed = 100;
		}
		if (GameManager.go_mouse != 0)
		{
			float wheel;
			wheel = UnityEngine.Input.GetAxis("Mouse Scrollwheel");
			if (!(wheel == 0f))
			{
				// Wheel changes scale by muzzSpeed × deltaTime. For example, a 0.1 wheel step at
				// speed 100 and deltaTime 0.02 adds 0.2.
				FireProjectile.muzzleVelocity = UnityEngine.Mathf.Clamp(FireProjectile.muzzleVelocity + wheel * muzzSpeed * UnityEngine.Time.deltaTime, 10, maxMuzzleVelocity);
				SetGUITextureDisplay(((int) (FireProjectile.muzzleVelocity)));
			}
		}
		if (UnityEngine.Input.GetButton("VelocityUp"))
		{
			// Holding the key at the default muzzSpeed of 100 changes velocity by 10 per second;
			// with Fast it is 30, and with Slow it is 1.
			FireProjectile.muzzleVelocity = UnityEngine.Mathf.Clamp(FireProjectile.muzzleVelocity + 0.1f * muzzSpeed * UnityEngine.Time.deltaTime, 10, maxMuzzleVelocity);
			SetGUITextureDisplay(((int) (FireProjectile.muzzleVelocity)));
		}
		if (UnityEngine.Input.GetButton("VelocityDown"))
		{
			FireProjectile.muzzleVelocity = UnityEngine.Mathf.Clamp(FireProjectile.muzzleVelocity - 0.10f * muzzSpeed * UnityEngine.Time.deltaTime, 10, maxMuzzleVelocity);
			SetGUITextureDisplay(((int) (FireProjectile.muzzleVelocity)));
		}
	}

	public CompilerGenerated.ArmMegaBlast___generator181 ArmMegaBlast ()
	{
		return new CompilerGenerated.ArmMegaBlast___generator181(this);
	}

	public CompilerGenerated.Fire___generator183 Fire ()
	{
		return new CompilerGenerated.Fire___generator183(this);
	}

	public void SetFireState (int state)
	{
		// A state of 1 clears both flags; any other value sets both.
		if (state == 1)
		{
			GameManager.playerFired = false;
			GameManager.playerProjectileInFlight = false;
		}
		else
		{
			GameManager.playerFired = true;
			GameManager.playerProjectileInFlight = true;
		}
	}

	public void SetGUITextureDisplay (int val)
	{
		UnityScript.Lang.UnityRuntimeServices.Invoke(this.velocityGUI, "SendMessage", new object[] {"SetVelocityTexture", val}, typeof(UnityEngine.MonoBehaviour));
	}

	public CompilerGenerated.PlayNukeEnabled___generator184 PlayNukeEnabled (object delay)
	{
		// These three receive only the delay, not this instance, and the returned enumerators run
		// only once they are passed to StartCoroutine.
		return new CompilerGenerated.PlayNukeEnabled___generator184(delay);
	}

	public CompilerGenerated.PlayNukeDeployed___generator185 PlayNukeDeployed (object delay)
	{
		return new CompilerGenerated.PlayNukeDeployed___generator185(delay);
	}

	public CompilerGenerated.PlayMissileDeployed___generator186 PlayMissileDeployed (object delay)
	{
		return new CompilerGenerated.PlayMissileDeployed___generator186(delay);
	}

	public CompilerGenerated.LaunchMissile___generator182 LaunchMissile ()
	{
		return new CompilerGenerated.LaunchMissile___generator182(this);
	}

	public void Main ()
	{
	}

	internal void ___initializer ()
	{
		this.vel = 40f;
		this.maxMuzzleVelocity = 71f;
		this.muzzSpeed = 100;
		this.initialSpeed = 1f;
		this.maxTraceDistance = 200f;
		this.mirrorDirection = true;
	}

	/// <summary>
	/// Internal get and set accessors for the private instance fields, reachable from other types
	/// in the same assembly.
	/// </summary>
	internal void ___instantiatedProjectile (UnityEngine.Rigidbody value)
	{
		this.instantiatedProjectile = value;
	}

	internal UnityEngine.Rigidbody ___instantiatedProjectile ()
	{
		return this.instantiatedProjectile;
	}

	internal void ___instantiatedMissile (UnityEngine.Rigidbody value)
	{
		this.instantiatedMissile = value;
	}

	internal UnityEngine.Rigidbody ___instantiatedMissile ()
	{
		return this.instantiatedMissile;
	}

	internal void ___instantiatedMissileCam (UnityEngine.Transform value)
	{
		this.instantiatedMissileCam = value;
	}

	internal UnityEngine.Transform ___instantiatedMissileCam ()
	{
		return this.instantiatedMissileCam;
	}

	internal void ___instantiatedcoolcam (UnityEngine.Transform value)
	{
		this.instantiatedcoolcam = value;
	}
}
