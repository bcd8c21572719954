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
				Debug.Log(RuntimeServices.op_Addition("Found enemy: ", ((UnityEngine.Object)target.transform.root).name));
			}
			Vector3 vector = transform.TransformDirection(Vector3.forward);
			Vector3 vector2 = absoluteTargetPoint - transform.position;
			vector2 = Vector3.RotateTowards(vector, vector2, rotationSpeed * 0.017453292f * Time.deltaTime, 3);
			rigidbody.AddForce(vector2 * (flytime * 2));
			if (flytime < 1f)
			{
				transform.rotation = Quaternion.LookRotation(rigidbody.velocity);
			}
			else
			{
				transform.rotation = Quaternion.LookRotation(vector2);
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
		array = GameObject.FindGameObjectsWithTag("cpu");
		array2 = GameObject.FindGameObjectsWithTag("bomber");
		array3 = (GameObject[])RuntimeServices.AddArrays(typeof(GameObject), (Array)array, (Array)array2);
		GameObject gameObject = null;
		float num = float.PositiveInfinity;
		foreach (GameObject gameObject2 in array3)
		{
			if (((UnityEngine.Object)gameObject2.transform).name.IndexOf("Bomb") > -1)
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
		return gameObject;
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
