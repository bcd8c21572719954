/*
 * Steers a player missile with Rigidbody forces each physics step toward a point held in its
 * target's local space. If it has no target after 1.2 seconds, it picks the nearest tagged enemy
 * itself. After totalflighttime seconds of tracked flight it stops its smoke, turns on gravity and
 * slows down. A collision spawns a terrain explosion or passes the hit to the Player object, then
 * marks the missile. The next FixedUpdate clears the GameManager fire flags and destroys it.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class MissileAI : MonoBehaviour
{
	private bool falling =false;
	private float fallspeed =0;
	private bool destroyMe =false;
	private RaycastHit hit ;
	/// <summary>
	/// Offset in the target's local space, so the aim point moves and turns with the target; zero
	/// means the target's origin.
	/// </summary>
	private Vector3 relativeTargetPoint = Vector3.zero;
	private Vector3 absoluteTargetPoint = Vector3.zero;
	public ParticleEmitter smoke ;
	public Transform explosionEnemyPrefab ;
	public Transform explosionLandSeaPrefab ;
	public Transform target ;
	public float rotationSpeed =50 ;
	public float flytime =0;
	public float totalflighttime =25 ;
	public int flightspeed =100 ;
	public int maxflightspeed =25000 ;
	public MissileAI()
	{
		___initializer();
	}
	public void Start()
	{
		rigidbody.freezeRotation = true;
		rigidbody.useGravity = false;
	}
	public void FixedUpdate()
	{
		// The !falling check makes fallfromSky run only once.
		if (flytime > totalflighttime && !falling)
		{
			fallfromSky();
		}
		if (destroyMe)
		{
			GameManager.playerFired = false;
			GameManager.playerProjectileInFlight = false;
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			// flytime advances only while a target exists or during the first 1.2 seconds; after
			// that, a missing target triggers a search instead.
			if ((bool)(target))
			{
				absoluteTargetPoint = target.TransformPoint(relativeTargetPoint);
				flytime += Time.deltaTime;
			}
			else if (flytime <= 1.2f)
			{
				flytime += Time.deltaTime;
			}
			else
			{
				target = FindClosestEnemy().transform;
			}
			if (falling)
			{
				rigidbody.AddForce(Vector3.down * (Time.deltaTime * 20000));
			}
			Vector3 facing = transform.TransformDirection(Vector3.forward);
			Vector3 heading = absoluteTargetPoint - transform.position;
			// Turns at most rotationSpeed degrees per second, e.g. 50 * 0.02 = 1 degree per step,
			// and lets the vector's length grow by at most 3 from the unit facing.
			heading = Vector3.RotateTowards(facing, heading, rotationSpeed * Mathf.Deg2Rad * Time.deltaTime, 3);
			rigidbody.AddForce(heading * (Time.deltaTime * flightspeed));
			transform.rotation = Quaternion.LookRotation(heading);
			// If the line to the aim point first hits something under a different root than the
			// target, the missile gets an upward push of flightspeed / 5 (integer division) scaled
			// by deltaTime.
			if ((bool)(target) && Physics.Linecast(transform.position, absoluteTargetPoint, out hit) && hit.transform.root.name != target.root.name)
			{
				rigidbody.AddForce(Vector3.up * (flightspeed / 5 * Time.deltaTime));
			}
			if (!falling)
			{
				// The Lerp result is truncated to int: from 100 toward 25000 with deltaTime 0.02
				// it goes 100, 598, 1086.
				flightspeed = (int)Mathf.Lerp(flightspeed, maxflightspeed, Time.deltaTime);
			}
			else
			{
				flightspeed = (int)Mathf.Lerp(flightspeed, 0, 10 * Time.deltaTime);
			}
		}
	}
	public void SetTarget(Transform t)
	{
		target = t;
	}
	/// <summary>
	/// Call this after SetTarget so the point is stored relative to the target; without a target
	/// only the absolute point is set.
	/// </summary>
	public void SetTargetAbsolutePosition(Vector3 position)
	{
		absoluteTargetPoint = position;
		if ((bool)(target))
		{
			relativeTargetPoint = target.InverseTransformPoint(absoluteTargetPoint);
		}
	}
	public GameObject FindClosestEnemy()
	{
		GameObject[] cpus = GameObject.FindGameObjectsWithTag("cpu");
		GameObject[] bombers = GameObject.FindGameObjectsWithTag("bomber");
		GameObject[] dropships = GameObject.FindGameObjectsWithTag("dropship");
		GameObject[] enemies = (GameObject[])RuntimeServices.AddArrays(typeof(GameObject), (Array)(GameObject[])RuntimeServices.AddArrays(typeof(GameObject), (Array)cpus, (Array)bombers), (Array)dropships);
		GameObject closest = null;
		float closestDistance = float.PositiveInfinity;
		foreach (GameObject enemy in enemies)
		{
			// Any object whose name contains "Bomb" or "mrdrop" is returned at once, ahead of
			// nearer ones.
			if (enemy.transform.name.IndexOf("Bomb") > -1)
			{
				return enemy;
			}
			if (enemy.transform.name.IndexOf("mrdrop") > -1)
			{
				return enemy;
			}
			float distance = Vector3.Distance(enemy.transform.position, transform.position);
			if (distance < closestDistance)
			{
				closest = enemy;
				closestDistance = distance;
			}
		}
		if ((bool)(closest))
		{
			return closest;
		}
		// Fallback when no tagged enemy exists.
		return GameObject.Find("GameTerrain");
	}
	public void OnCollisionEnter(Collision collision)
	{
		GameObject player = GameObject.Find("Player");
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.Invoke(RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[] {"Terrain"}), -1)))
		{
			UnityEngine.Object.Instantiate(explosionLandSeaPrefab, transform.position, transform.rotation);
		}
		else if (player != null)
		{
			GameManager.fromMissile = true;
			player.SendMessage("ExplosionPointPlayer", collision);
		}
		endIt();
	}
	public void endIt()
	{
		// Flags clear at once; the object itself is destroyed on the next FixedUpdate.
		GameManager.playerFired = false;
		GameManager.playerProjectileInFlight = false;
		destroyMe = true;
	}
	public void fallfromSky()
	{
		smoke.emit = false;
		falling = true;
		rigidbody.useGravity = true;
	}
	public void Main()
	{
	}
	internal void ___initializer()
	{
		falling = false;
		fallspeed = 0f;
		destroyMe = false;
		relativeTargetPoint = Vector3.zero;
		absoluteTargetPoint = Vector3.zero;
		rotationSpeed = 50f;
		flytime = 0f;
		totalflighttime = 25f;
		flightspeed = 100;
		maxflightspeed = 25000;
	}
}
