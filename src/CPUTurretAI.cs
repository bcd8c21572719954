/*
 * Drives a computer-controlled artillery turret: it picks a target, turns and pitches its barrel,
 * launches projectile rigidbodies at a chosen muzzle velocity and applies direct or blast damage
 * when a projectile reports a collision. Target choice goes through a swappable callable in
 * targetSelectState, which SetTargetSelectState points either at the object named Player or at a
 * random nearby cpuTurret or Player. The chosen position and name are stored in turretToKill and
 * turretsName. Update invokes the callable in controlState only while no projectile is in flight,
 * and ExplosionPoint clears projectileShot so the next shot can go.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using System.Runtime.CompilerServices;
using Array = UnityScript.Lang.Array;
using Random = UnityEngine.Random;



using Boo.Lang.Runtime;
[Serializable()]
public class CPUTurretAI : MonoBehaviour
{
	/// <summary>
	/// Scales every muzzle-velocity band in FireProjectile and SetInitialVelocityForFirstShot; it
	/// is copied from GameManager.cpuDumbness at construction.
	/// </summary>
	private 	float   dumbness                             	;
	/// <summary>
	/// Written only through StoreHuntTime; defaults to 1.
	/// </summary>
	private 	float   huntDelay                            	;
	public  	int     shotDamage;

	public  	int     radiusDamage;

	public  	float   maxAngle;

	/// <summary>
	/// SetPitch("random") uses this as an offset from 360, so it must be negative to give a range
	/// below 360: minAngle -60 gives pitches from 300 to 360. Its absolute value also divides the
	/// pitch tweak in CheckHitDistanceAndAdjustPitch, so it must not be zero.
	/// </summary>
	public  	float   minAngle;

	public  	Rigidbody
	projectile;

	public  	float   projectileBlastRadius;

	/// <summary>
	/// Seconds between firing attempts in Update; defaults to 2.
	/// </summary>
	public  	float   shotDelay;

	public  	int     fixedRotateRange   =   4;
	
	/// <summary>
	/// Cached in Awake from fixed child paths; SetPitch, FireProjectile and SetTurretRotation use
	/// them without null checks.
	/// </summary>
	private 	Transform
	turretChild,
	barrelChild,
	shootFrom;
	
	private 	Rigidbody
	instantiatedProjectile;
	private 	Array   usedPositions;
	
	/// <summary>
	/// Parallel to foundTurretsName: FindUsATurret pushes a position and a name together, so one
	/// index selects both, and TurretExistStill clears both.
	/// </summary>
	private 	Array   foundTurrets;
	
	private 	Array   foundTurretsName;
	
	private 	object  velocityText;
	
	private 	float
	minMuzzleVelocity,
	maxMuzzleVelocity;
	
	/// <summary>
	/// Boxed float values; prevMuzzleVelocity is written through its internal setter and compared
	/// against muzzleVelocity in CheckHitDistanceAndAdjustPitch.
	/// </summary>
	private 	object  muzzleVelocity,
	prevMuzzleVelocity;
	
	private 	int     startTurretHeading   =   0;
	
	private 	object  distToImpact,
	lastDistToImpact;
	
	private 	bool    hitWater   =   false;
	
	private 	int     hitWaterCounter   =   0;
	
	private 	int     targetAngle   =   0;
	
	private 	bool    hitTarget   =   false;
	
	private 	int     hitCount   =   0;
	
	private 	float   lastAngleUsed   =   0;
	
	private 	bool    beginHunt   =   false;
	
	private 	bool    firing   =   false;
	
	private 	bool    timeToKill   =   false;
	
	private 	bool    projectileShot   =   false;
	
	/// <summary>
	/// Boxed Vector3 holding the target's position at the moment it was picked; it does not follow
	/// the target if the target moves.
	/// </summary>
	private 	object  turretToKill;
	
	/// <summary>
	/// Name of the chosen target, which TurretExistStill uses to look the object up again.
	/// </summary>
	private 	object  turretsName;
	
	private 	object  rot,
	n,
	pitch,
	hitPnt,
	rNum;
	
	/// <summary>
	/// Once true, FindUsATurret skips its 55-unit local scan; nothing in this class resets it.
	/// </summary>
	private 	bool    checkedLocal   =   false;
	
	private 	bool    selectPlayer   =   true;
	
	/// <summary>
	/// controlState holds the callable that Update runs on each allowed firing tick;
	/// targetSelectState holds the target-picking method chosen by SetTargetSelectState.
	/// </summary>
	private 	object  controlState,
	targetSelectState;
	
	/// <summary>
	/// Earliest Time.time at which Update may try to fire again.
	/// </summary>
	private 	float   nextFire   =   0;
	
	public CPUTurretAI()
	{
		___initializer();
	}
	
	public  	void     Awake()
	{
		turretChild   =   transform.Find("turret");
		barrelChild   =   transform.Find("turret/barrel");
		shootFrom     =   transform.Find("turret/barrel/shootFrom");
	}
	
	public  	CompilerGenerated.Start___generator174     Start()
	{
		return new CompilerGenerated.Start___generator174(this);
	}
	
	public  	void     Update()
	{
		// All three must hold: the kill phase is on, GameManager.sel_diff is nonzero and the delay
		// has passed.
		if (timeToKill && GameManager.sel_diff   !=    0 && Time.time  >  nextFire)
		{
			// nextFire moves forward even while a projectile is still in flight, so a blocked
			// attempt still waits a full shotDelay before the next check.
			nextFire   =   Time.time  +  shotDelay;
			if (!(projectileShot))
			{
				// controlState receives this instance as its only argument.
				RuntimeServices.InvokeCallable(controlState, new object[]{this});
			}
		}
	}
	
	public  	CompilerGenerated.ShotDelay___generator175     ShotDelay()
	{
		return new CompilerGenerated.ShotDelay___generator175(this);
	}
	
	public  	void     SetTargetSelectState(object who)
	{
		// Any value other than "player", including null, selects FindUsATurret.
		if (RuntimeServices.EqualityOperator(who,     "player"))
		{
			targetSelectState   =   new CompilerGenerated.___callable86(FindThePlayerAndKillTheBastard);
		}
		else
		{
			targetSelectState   =   new CompilerGenerated.___callable86(FindUsATurret);
		}
	}
	
	public  	void     FindThePlayerAndKillTheBastard()
	{
		GameObject player = GameObject.Find("Player");
		// Requires an object named Player to exist, because the Find result is used without a
		// check.
		turretsName   =   player.gameObject.transform.name;
		turretToKill  =   player.gameObject.transform.position;
	}
	
	public  	void     FindUsATurret()
	{
			const string cpuTurret = "cpuTurret";
		object[] everyTurret = null;
		// The loop body runs at most once per component, because checkedLocal is set at its end.
		while (!checkedLocal)
		{
			// Looks for colliders within 55 units of this turret. A collider counts if its object
			// is named exactly Player, or if its name contains cpuTurret and differs from this
			// turret's own name.
			everyTurret   =   Physics.OverlapSphere(transform.position,55f);
					IEnumerator iter7 = UnityRuntimeServices.GetEnumerator(everyTurret);
			while (iter7.MoveNext())
			{
				Collider aTurret = (Collider) UnityRuntimeServices.ImplicitCast(iter7.Current, typeof(Collider));
				if (aTurret.gameObject.name   ==   "Player")
				{
					foundTurrets.Push(aTurret.gameObject.transform.position);
					UnityRuntimeServices.Update(iter7, aTurret);
					foundTurretsName.Push(aTurret.gameObject.transform.name);
					UnityRuntimeServices.Update(iter7, aTurret);
				}
				else
				{
					if ((aTurret.gameObject.name).IndexOf(cpuTurret)  >  (- 1) && aTurret.gameObject.name   !=    this.transform.name)
					{
						foundTurrets.Push(aTurret.gameObject.transform.position);
						UnityRuntimeServices.Update(iter7, aTurret);
						foundTurretsName.Push(aTurret.gameObject.transform.name);
						UnityRuntimeServices.Update(iter7, aTurret);
					}
				}
			}
			checkedLocal   =   true;
		}
		// If the local pass found nothing, or TurretExistStill cleared the lists, the search
		// widens to a 210-unit sphere around the world origin with the same filter.
		if (foundTurrets.length   ==    0)
		{
			everyTurret   =   Physics.OverlapSphere(Vector3.zero,210f);
					IEnumerator iter8 = UnityRuntimeServices.GetEnumerator(everyTurret);
			while (iter8.MoveNext())
			{
				Collider aTurret = (Collider) UnityRuntimeServices.ImplicitCast(iter8.Current, typeof(Collider));
				if (aTurret.gameObject.name   ==   "Player")
				{
					foundTurrets.Push(aTurret.gameObject.transform.position);
					UnityRuntimeServices.Update(iter8, aTurret);
					foundTurretsName.Push(aTurret.gameObject.transform.name);
					UnityRuntimeServices.Update(iter8, aTurret);
				}
				else
				{
					if ((aTurret.gameObject.name).IndexOf(cpuTurret)  >  (- 1) && aTurret.gameObject.name   !=    this.transform.name)
					{
						foundTurrets.Push(aTurret.gameObject.transform.position);
						UnityRuntimeServices.Update(iter8, aTurret);
						foundTurretsName.Push(aTurret.gameObject.transform.name);
						UnityRuntimeServices.Update(iter8, aTurret);
					}
				}
			}
		}
		// The lists keep earlier results, so repeated calls choose again among the stored entries
		// without rescanning until the lists are cleared. Example with three entries:
		// Random.Range(0, 3) returns 0, 1 or 2, and both arrays are read at that index.
		if (foundTurrets.length   >    0)
		{
			rNum   =   Random.Range(0, foundTurrets.length);
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", rNum, foundTurrets.length)))
			{
				rNum   =   foundTurrets.length;
			}
			turretsName   =   foundTurretsName[RuntimeServices.UnboxInt32(rNum)];
			turretToKill  =   foundTurrets[RuntimeServices.UnboxInt32(rNum)];
		}
		else
		{
			// With no candidate at all, the Player is used if it exists; otherwise turretToKill
			// keeps its previous value.
			GameObject player = GameObject.Find("Player");
			if (player)
			{
				turretsName   =   player.gameObject.transform.name;
				turretToKill  =   player.gameObject.transform.position;
			}
		}
	}
	
	public  	void     SetPitch(object how, object tweak)
	{
		// Every branch copies the barrel's new x angle onto shootFrom, so projectiles leave along
		// the barrel's pitch.
		if      (RuntimeServices.EqualityOperator(how, "optimal" ))
		{
			
			// An x angle of 315 degrees is the same orientation as -45.
			barrelChild.eulerAngles   =   new Vector3(315, barrelChild.eulerAngles.y, barrelChild.eulerAngles.z);
			shootFrom.eulerAngles     =   new Vector3(barrelChild.eulerAngles.x, shootFrom.eulerAngles.y, shootFrom.eulerAngles.z);
		}
		else if (RuntimeServices.EqualityOperator(how, "random" ))
		{
			float   lowestPitch    =   360 + minAngle;
			pitch       =   UnityRuntimeServices.Invoke(typeof(Random), "Range",new object[]{lowestPitch, 360}, typeof(MonoBehaviour));
			if (barrelChild.transform != null)
			{
				barrelChild.eulerAngles   =   new Vector3(RuntimeServices.UnboxSingle(pitch), barrelChild.eulerAngles.y, barrelChild.eulerAngles.z);
				shootFrom.eulerAngles     =   new Vector3(barrelChild.eulerAngles.x, shootFrom.eulerAngles.y, shootFrom.eulerAngles.z);
			}
		}
		else if (RuntimeServices.EqualityOperator(how, "adjust" ))
		{
			// Adds tweak to the current x angle through dynamic addition. Unity reports
			// eulerAngles in the range 0 to 360, so 310 plus -5 gives 305.
			barrelChild.eulerAngles   =   new Vector3(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", barrelChild.eulerAngles.x, tweak)), barrelChild.eulerAngles.y, barrelChild.eulerAngles.z);
			shootFrom.eulerAngles     =   new Vector3(barrelChild.eulerAngles.x, shootFrom.eulerAngles.y, shootFrom.eulerAngles.z);
		}
	}
	
	public  	void     FireProjectile(object mode)
	{
		// At difficulty 0 no projectile is fired at all.
		if (GameManager.sel_diff   !=    0)
		{
			// The mode only decides muzzleVelocity, and a projectile is spawned below whatever the
			// string is. "random" draws from the range that SetInitialVelocityForFirstShot stored.
			if      (RuntimeServices.EqualityOperator(mode, "random" ))
			{
				projectileShot   =   true;
				muzzleVelocity   =   Random.Range(minMuzzleVelocity, maxMuzzleVelocity);
			}
			else if (RuntimeServices.EqualityOperator(mode, "hunt" ))
			{
				object    maxVelocity         =   null;
				object    minVelocity        =   null;
				projectileShot   =   true;
				// Measures from the target's x and z at height 0 to this turret's full position.
				// Example with dumbness 1: a distance of 60 falls in the 50 to 70 band and gives a
				// speed between 15 and 25.
				float   probDist   =   Vector3.Distance(new Vector3(RuntimeServices.UnboxSingle(RuntimeServices.GetProperty(turretToKill, "x")),0,RuntimeServices.UnboxSingle(RuntimeServices.GetProperty(turretToKill, "z"))),transform.position);
				if (!(probDist  <   70))
				{
					maxVelocity    =   30 * dumbness;
					minVelocity   =   20 * dumbness;
				}
				else
				{
					if (!(probDist  <   50))
					{
						maxVelocity    =   25 * dumbness;
						minVelocity   =   15 * dumbness;
					}
					else
					{
						if (!(probDist  <   30))
						{
							maxVelocity    =   20 * dumbness;
							minVelocity   =   10 * dumbness;
						}
						else
						{
							maxVelocity    =   15 * dumbness;
							minVelocity   =   5 * dumbness;
						}
					}
				}
				muzzleVelocity   =   UnityRuntimeServices.Invoke(typeof(Random), "Range",new object[]{minVelocity, maxVelocity}, typeof(MonoBehaviour));
			}
			else if (RuntimeServices.EqualityOperator(mode, "march" ))
			{
				// Keeps the previous muzzleVelocity, so the last speed is repeated.
				projectileShot   =   true;
			}
			
			instantiatedProjectile                        =   (Rigidbody) Instantiate(projectile, shootFrom.position,   shootFrom.rotation);
			instantiatedProjectile.GetComponent<Rigidbody>().freezeRotation   =   true;
			// Ignoring the barrel's collider stops the projectile from colliding with its own
			// barrel as it spawns.
			Physics.IgnoreCollision(instantiatedProjectile.GetComponent<Collider>(), barrelChild.GetComponent<Collider>());
			// The speed is applied along shootFrom's local forward axis, converted to world space.
			instantiatedProjectile.velocity               =   shootFrom.TransformDirection ( new Vector3(0,0,RuntimeServices.UnboxSingle(muzzleVelocity)));
			// Passes this turret's name to the projectile.
			instantiatedProjectile.SendMessage("StoreParentName", transform.name);
		}
	}
	
	public  	void     ExplosionPoint(UnityEngine.Collision collision)
	{
		// Only the first contact point is used as the blast centre.
		hitPnt   =   collision.contacts[0].point;
		bool    alreadyDmged   =   false;
		bool    done           =   false;
		// Payload for a direct hit on the Player; blast damage uses the same layout but with 0
		// instead of 1 as the first element.
		Array   dmgInfo        =   new Array(new object[]{1, shotDamage});
		// Every branch sets done, so the loop body runs exactly once.
		while (!done)
		{
			if (!(alreadyDmged))
			{
				if (RuntimeServices.EqualityOperator((collision).collider.name, "Player"))
				{
					UnityRuntimeServices.Invoke((collision).collider, "SendMessage",new object[]{"ApplyDamageToPlayer", dmgInfo}, typeof(MonoBehaviour));
					hitTarget   =   true;
					ShakePlayerCamera();
					done        =   true;
				}
				else
				{
					if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.Invoke(RuntimeServices.GetProperty((collision).collider, "name"), "IndexOf", new object[]{"cpuTurret"}),  - 1)))
					{
						UnityRuntimeServices.Invoke((collision).collider, "SendMessage",new object[]{"ApplyDamage",shotDamage}, typeof(MonoBehaviour));
						hitTarget   =   true;
						done        =   true;
					}
					else
					{
						// A miss can still damage the first Player or other cpuTurret found within
						// projectileBlastRadius of the impact.
						object blastVictim   =   BlastRadiusHit(hitPnt);
						if (blastVictim != null)
						{
							ApplyBlastDamage(blastVictim);
						}
						done         =   true;
					}
				}
			}
		}
		// Counts every impact, hit or miss; checked arithmetic throws if the int overflows.
		hitCount      =   checked ( ( hitCount + 1 ) );
		// Clearing this flag lets Update invoke controlState again.
		projectileShot   =   false;
	}
	
	public  	void     HasNoWind()
	{
		// HasNoWind and HasWind both start the KillATurret coroutine and differ only in the wind
		// flag they pass.
		StartCoroutine_Auto(KillATurret(false).GetEnumerator());
	}
	
	public  	void     HasWind()
	{
		StartCoroutine_Auto(KillATurret(true).GetEnumerator());
	}
	
	public  	CompilerGenerated.KillATurret___generator178     KillATurret(object wind)
	{
		return new CompilerGenerated.KillATurret___generator178(wind, this);
	}
	
	public  	bool    TurretExistStill()
	{
		// Looks the target up by the name saved when it was selected.
		GameObject to_kill   =   GameObject.Find((string)turretsName);
		if (to_kill  !=    null)
		{
			return true;
		}
		else
		{
			// When the target is gone, all candidates and hit bookkeeping are dropped.
			// checkedLocal stays true, so the next FindUsATurret goes straight to the 210-unit
			// scan.
			foundTurrets.Clear();
			foundTurretsName.Clear();
			hitCount           =   0;
			hitTarget          =   false;
			return false;
		}
	}
	
	public  	void     StoreHuntTime(object delay)
	{
		huntDelay            =   RuntimeServices.UnboxSingle(delay);
	}
	
	public  	string  BlastRadiusHit(object hitPos)
	{
			const string cpuTurret = "cpuTurret";
		// Returns the name of the first qualifying collider in the order OverlapSphere reports
		// them, which is not necessarily the nearest, or null when none qualifies. This turret's
		// own name is excluded.
		Collider[]   around   =   Physics.OverlapSphere((Vector3)hitPos, projectileBlastRadius);
		Collider    nearby;
		for(int index = 0; index < around.Length; ++index)
		{
			nearby = around[index];
			if ((nearby).gameObject.name   ==   "Player")
			{
				return (nearby).gameObject.name;
			}
			if (((nearby).gameObject.name).IndexOf(cpuTurret)  >  (- 1) && (nearby).gameObject.name   !=    transform.name)
			{
				return (nearby).gameObject.name;
			}
		}
		return null;
	}
	
	public  	void     ApplyBlastDamage(object turretName)
	{
			object  logic   =   null;
			// The Player receives the two-element array; turrets receive only the plain
			// radiusDamage value.
			Array   blastDmgInfo   =   new Array(new object[]{0, radiusDamage});
			// Relies on the name resolving to an object that carries the matching logic component.
			GameObject obj = GameObject.Find((string)turretName);
			if (RuntimeServices.EqualityOperator(turretName, "Player"))
			{	
				logic = obj.gameObject.GetComponent(typeof(TurretGameLogic));
				UnityRuntimeServices.Invoke(logic,"ApplyDamageToPlayer",new object[]{blastDmgInfo}, typeof(MonoBehaviour));
				ShakePlayerCamera();
			}
			else
			{
				logic   =   obj.gameObject.GetComponent(typeof(CPUTowerGameLogic));
				UnityRuntimeServices.Invoke(logic,"ApplyDamage",new object[]{radiusDamage}, typeof(MonoBehaviour));
			}
	}
	
	public  	void     ShakePlayerCamera()
	{
		// Requires a PanoCamera child of Player that has a CameraShake component.
		GameObject camobj  =   GameObject.Find("Player/PanoCamera");
		object  cmr      =   camobj.gameObject.GetComponent(typeof(CameraShake));
		UnityRuntimeServices.Invoke(cmr, "SetHit", new object[]{}, typeof(MonoBehaviour));
	}
	
	public  	void     CheckHitDistanceAndAdjustPitch(object num)
	{
		// Rounded absolute change between the previous and current muzzle velocity; a change
		// larger than 4 suppresses the correction.
		float   checker   =   Mathf.Round(ToPositive(RuntimeServices.InvokeBinaryOperator("op_Subtraction", prevMuzzleVelocity, muzzleVelocity)));
		if (!(hitTarget) && !(checker  >  4))
		{
			// Example: with num -5 and minAngle -60, the pitch drops by 5 degrees and the velocity
			// is multiplied by 1 + 5/60, about 1.083.
			SetPitch("adjust",num);
			float   converted   =   ToPositive(minAngle);
			float   multiplyer  =   ToPositive(num)/converted;
			muzzleVelocity   =   RuntimeServices.InvokeBinaryOperator("op_Multiply", muzzleVelocity, 1 + multiplyer);
		}
	}
	
	public  	void     SetInitialVelocityForFirstShot()
	{
		float     low          =   0;
		float     high         =   0;
		// Uses the full 3D distance, unlike hunt mode in FireProjectile, and wider bands. Example
		// with dumbness 1: a distance of 80 gives speeds from 35 to 55.
		float   distance   =   Vector3.Distance((Vector3)turretToKill,transform.position);
		if (!(distance  <   70))
		{
			high   =   55 * dumbness;
			low    =   35 * dumbness;
		}
		else
		{
			if (!(distance  <   50))
			{
				high   =   35 * dumbness;
				low    =   20 * dumbness;
			}
			else
			{
				if (!(distance  <   30))
				{
					high   =   25 * dumbness;
					low    =   15 * dumbness;
				}
				else
				{
					high   =   20 * dumbness;
					low    =   5 * dumbness;
				}
			}
		}
		// FireProjectile("random") reads these bounds.
		maxMuzzleVelocity   =   high;
		minMuzzleVelocity   =   low;
	}
	
	public  	void     SetTurretRotation()
	{
		// Turns the whole turret toward the target at the turret's own height, so only the
		// horizontal heading changes.
		transform.LookAt(new Vector3(RuntimeServices.UnboxSingle(RuntimeServices.GetProperty(turretToKill, "x")),transform.position.y,RuntimeServices.UnboxSingle(RuntimeServices.GetProperty(turretToKill, "z"))));
		// The barrel receives this message before the angle is measured.
		barrelChild.SendMessage("CheckForBlockingMountain");
		object      dir                  =   RuntimeServices.InvokeBinaryOperator("op_Subtraction", turretToKill, barrelChild.transform.position);
		Vector3     forward              =   barrelChild.transform.TransformDirection(Vector3.forward);
		// Unsigned angle between the barrel's forward axis and the line to the target, from 0 to
		// 180, truncated to whole degrees.
		targetAngle   =   (int) Vector3.Angle((Vector3) dir, forward);
	}
	
	public  	float   ToPositive(object number)
	{
		// Both helpers unbox a float; ToNegative returns minus its absolute value.
		return Mathf.Abs(RuntimeServices.UnboxSingle(number));
	}
	
	public  	float   ToNegative(object number)
	{
		float   convert   =   Mathf.Abs(RuntimeServices.UnboxSingle(number));
		return convert  *  - 1;
	}
	
	public 	void Main()
	{
	}
	
	internal  void ___initializer()
	{
		// Runs from the constructor, so these defaults are in place before Awake; Unity then
		// writes serialized inspector values over the public fields.
		dumbness                               =   GameManager.cpuDumbness;
		huntDelay                              =   1;
		usedPositions                          =   new Array();
		foundTurrets                           =   new Array();
		foundTurretsName                       =   new Array();
		minMuzzleVelocity                      =   10;
		maxMuzzleVelocity                      =   65;
		startTurretHeading                     =   0;
		hitWater                               =   false;
		hitWaterCounter                        =   0;
		targetAngle                            =   0;
		hitTarget                              =   false;
		hitCount                               =   0;
		lastAngleUsed                          =   0;
		beginHunt                              =   false;
		firing                                 =   false;
		timeToKill                             =   false;
		projectileShot                         =   false;
		checkedLocal                           =   false;
		selectPlayer                           =   true;
		nextFire                               =   0;
		shotDamage                             =   34;
		radiusDamage                           =   10;
		projectileBlastRadius                  =   2;
		shotDelay                              =   2;
		fixedRotateRange                       =   4;
	}
	
	/// <summary>
	/// These internal accessors expose private fields to other types in this assembly and add no
	/// logic.
	/// </summary>
	internal  void ___controlState( object value)
	{
		controlState                           =   value;
	}
	
	internal  float ___huntDelay()
	{
		return huntDelay;
	}
	
	internal  object ___targetSelectState()
	{
		return targetSelectState;
	}
	
	internal  void ___timeToKill( bool value)
	{
		timeToKill                             =   value;
	}
	
	internal  object ___muzzleVelocity()
	{
		return muzzleVelocity;
	}
	
	internal  void ___prevMuzzleVelocity( object value)
	{
		prevMuzzleVelocity                     =   value;
	}
	
	internal  object ___turretToKill()
	{
		return turretToKill;
	}
	
	internal  object ___distToImpact()
	{
		return distToImpact;
	}
	
	internal  void ___lastDistToImpact( object value)
	{
		lastDistToImpact                       =   value;
	}
	
	internal  object ___hitPnt()
	{
		return hitPnt;
	}
	
	internal  void ___distToImpact( object value)
	{
		distToImpact                           =   value;
	}
	
	internal  bool ___hitTarget()
	{
		return hitTarget;
	}
	
	internal  float ___dumbness()
	{
		return dumbness;
	}
	
	internal  void ___muzzleVelocity( object value)
	{
		muzzleVelocity                         =   value;
	}
	
	internal  float ___maxMuzzleVelocity()
	{
		return maxMuzzleVelocity;
	}
	
	internal  int ___hitCount()
	{
		return hitCount;
	}
	
	internal  float ___lastAngleUsed()
	{
		return lastAngleUsed;
	}
	
	internal  Transform ___turretChild()
	{
		return turretChild;
	}
	
	internal  void ___lastAngleUsed( float value)
	{
		lastAngleUsed                          =   value;
	}
	
}
