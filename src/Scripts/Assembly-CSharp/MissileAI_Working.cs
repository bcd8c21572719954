/*
 * Simpler homing variant of the player missile: it advances flytime while tracking and ends itself
 * after totalflighttime seconds instead of falling. Its steering force is scaled by flytime * 2,
 * so thrust grows through the flight; at 10 seconds the factor is 20. During the first second it
 * faces its velocity, then its heading. Any collision just ends it, and destruction and the flag
 * reset happen on the next FixedUpdate.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class MissileAI_Working : MonoBehaviour
{
	private bool destroyMe =false;
	private object hit ;
	private Vector3 relativeTargetPoint = Vector3.zero;
	private Vector3 absoluteTargetPoint = Vector3.zero;
	public Transform target ;
	public float rotationSpeed =50 ;
	public float flytime =0;
	public float totalflighttime =25 ;
	public MissileAI_Working()
	{
		___initializer();
	}
	public void Start() => rigidbody.freezeRotation = true;
	public void FixedUpdate()
	{
		if (flytime > totalflighttime)
		{
			endIt();
		}
		// endIt above sets destroyMe, so a timed-out missile is destroyed in the same step.
		if (destroyMe)
		{
			GameManager.playerFired = false;
			GameManager.playerProjectileInFlight = false;
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			if ((bool)(target))
			{
				absoluteTargetPoint = target.TransformPoint(relativeTargetPoint);
				flytime += Time.deltaTime;
			}
			else if (flytime < 1f)
			{
				flytime += Time.deltaTime;
			}
			else if ((bool)(FindClosestEnemy()))
			{
				target = FindClosestEnemy().transform;
				Debug.Log(RuntimeServices.op_Addition("Found enemy: ", target.transform.root.name));
			}
			Vector3 facing = transform.TransformDirection(Vector3.forward);
			Vector3 heading = absoluteTargetPoint - transform.position;
			heading = Vector3.RotateTowards(facing, heading, rotationSpeed * Mathf.Deg2Rad * Time.deltaTime, 3);
			rigidbody.AddForce(heading * (flytime * 2));
			if (flytime < 1f)
			{
				transform.rotation = Quaternion.LookRotation(rigidbody.velocity);
			}
			else
			{
				transform.rotation = Quaternion.LookRotation(heading);
			}
		}
	}
	public void SetTarget(Transform t)
	{
		target = t;
	}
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
		GameObject[] enemies = (GameObject[])RuntimeServices.AddArrays(typeof(GameObject), (Array)cpus, (Array)bombers);
		GameObject closest = null;
		float closestDistance = float.PositiveInfinity;
		foreach (GameObject enemy in enemies)
		{
			// A name containing "Bomb" wins over any nearer enemy.
			if (enemy.transform.name.IndexOf("Bomb") > -1)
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
		return closest;
	}
	public void OnCollisionEnter(Collision collision)
	{
		endIt();
	}
	public void endIt()
	{
		GameManager.playerFired = false;
		GameManager.playerProjectileInFlight = false;
		destroyMe = true;
	}
	public void Main()
	{
	}
	internal void ___initializer()
	{
		destroyMe = false;
		relativeTargetPoint = Vector3.zero;
		absoluteTargetPoint = Vector3.zero;
		rotationSpeed = 50f;
		flytime = 0f;
		totalflighttime = 25f;
	}
}
