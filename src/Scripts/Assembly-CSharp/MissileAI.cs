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
			Vector3 vector = transform.TransformDirection(Vector3.forward);
			Vector3 vector2 = absoluteTargetPoint - transform.position;
			vector2 = Vector3.RotateTowards(vector, vector2, rotationSpeed * 0.017453292f * Time.deltaTime, 3);
			rigidbody.AddForce(vector2 * (Time.deltaTime * flightspeed));
			transform.rotation = Quaternion.LookRotation(vector2);
			if ((bool)(target) && Physics.Linecast(transform.position, absoluteTargetPoint, out hit) && hit.transform.root.name != target.root.name)
			{
				rigidbody.AddForce(Vector3.up * (flightspeed / 5 * Time.deltaTime));
			}
			if (!falling)
			{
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
		GameObject[] array = null;
		GameObject[] array2 = null;
		GameObject[] array3 = null;
		GameObject[] array4 = null;
		array = GameObject.FindGameObjectsWithTag("cpu");
		array2 = GameObject.FindGameObjectsWithTag("bomber");
		array3 = GameObject.FindGameObjectsWithTag("dropship");
		array4 = (GameObject[])RuntimeServices.AddArrays(typeof(GameObject), (Array)(GameObject[])RuntimeServices.AddArrays(typeof(GameObject), (Array)array, (Array)array2), (Array)array3);
		GameObject gameObject = null;
		float num = float.PositiveInfinity;
		foreach (GameObject gameObject2 in array4)
		{
			if (((UnityEngine.Object)gameObject2.transform).name.IndexOf("Bomb") > -1)
			{
				return gameObject2;
			}
			if (((UnityEngine.Object)gameObject2.transform).name.IndexOf("mrdrop") > -1)
			{
				return gameObject2;
			}
			float num2 = Vector3.Distance(gameObject2.transform.position, transform.position);
			if (num2 < num)
			{
				gameObject = gameObject2;
				num = num2;
			}
		}
		if ((bool)(gameObject))
		{
			return gameObject;
		}
		GameObject gameObject3 = GameObject.Find("GameTerrain");
		return gameObject3;
	}
	public void OnCollisionEnter(Collision collision)
	{
		GameObject gameObject = GameObject.Find("Player");
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.Invoke(RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[] {"Terrain"}), -1)))
		{
			UnityEngine.Object.Instantiate(explosionLandSeaPrefab, transform.position, transform.rotation);
		}
		else if (gameObject != null)
		{
			GameManager.fromMissile = true;
			gameObject.SendMessage("ExplosionPointPlayer", collision);
		}
		endIt();
	}
	public void endIt()
	{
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
