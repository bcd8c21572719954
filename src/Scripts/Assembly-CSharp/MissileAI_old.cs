using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class MissileAI_old : MonoBehaviour
{
	private world2screen billboard ;
	private GameObject enemytolookat ;
	private object parentsName ;
	private object objParent ;
	private object objChild ;
	private bool destroyMe =false;
	private float flytime =0;
	private float yVelocity =0;
	private object start_pos ;
	private object marker1 ;
	public Transform explosionEnemyPrefab ;
	public Transform explosionLandSeaPrefab ;
	public Camera myCamera ;
	public MissileAI_old()
	{
		___initializer();
	}
	public void Start()
	{
		world2screen.cam = myCamera;
		rigidbody.freezeRotation = true;
		start_pos = transform.position;
		marker1 = start_pos;
		RuntimeServices.SetProperty(marker1, "z", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetProperty(marker1, "z"), 100));
	}
	public void FixedUpdate()
	{
		if (destroyMe)
		{
			world2screen.cam = null;
			GameManager.playerFired = false;
			GameManager.playerProjectileInFlight = false;
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		object obj;
		if (!(GameManager.gameWind == 0f))
		{
			float num = rigidbody.velocity.x + GameState.xWind / 2;
			Vector3 velocity = rigidbody.velocity;
			velocity.x = num;
			rigidbody.velocity = velocity;
			float num2 = rigidbody.velocity.z + GameState.zWind / 2;
			velocity = rigidbody.velocity;
			velocity.z = num2;
			rigidbody.velocity = velocity;
		}
		if (flytime < 2f)
		{
			flytime += Time.deltaTime;
			transform.rotation = Quaternion.LookRotation(rigidbody.velocity);
			float num3 = rigidbody.velocity.y + 0.1f;
			Vector3 velocity2 = rigidbody.velocity;
			velocity2.y = num3;
			rigidbody.velocity = velocity2;
		}
		else if (enemytolookat == null)
		{
			enemytolookat = FindClosestEnemy();
			if (enemytolookat != null)
			{
				Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Found enemy: ", ((UnityEngine.Object)enemytolookat.transform.root).name), "  "), enemytolookat.transform.position));
			}
			obj = RuntimeServices.InvokeBinaryOperator("op_Subtraction", marker1, transform.position);
			rigidbody.AddForce((Vector3)obj);
		}
		else
		{
			obj = enemytolookat.transform.position - transform.position;
			float num4 = Vector3.Distance((Vector3)start_pos, transform.position);
			rigidbody.AddForce((Vector3)RuntimeServices.InvokeBinaryOperator("op_Multiply", obj, num4));
			transform.rotation = Quaternion.LookRotation(rigidbody.velocity);
		}
	}
	public GameObject FindClosestEnemy()
	{
		GameObject[] array = null;
		array = GameObject.FindGameObjectsWithTag("cpu");
		GameObject gameObject = null;
		float num = float.PositiveInfinity;
		foreach (GameObject gameObject2 in array)
		{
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
		object obj = null;
		object rotation = null;
		object point = null;
		obj = collision.contacts[0];
		rotation = Quaternion.FromToRotation(Vector3.up, (Vector3)RuntimeServices.GetProperty(obj, "normal"));
		point = RuntimeServices.GetProperty(obj, "point");
		objParent = GameObject.Find("Player");
		objChild = GameObject.Find("Player/playerTurret/playerBarrel/shootFrom");
		if (!RuntimeServices.EqualityOperator(objParent, null))
		{
			UnityRuntimeServices.Invoke(objParent, "SendMessage", new object[] { "ExplosionPointPlayer", collision }, typeof(MonoBehaviour));
			UnityRuntimeServices.Invoke(objChild, "SendMessage", new object[] { "SetFireState", 1 }, typeof(MonoBehaviour));
		}
		Debug.Log(RuntimeServices.InvokeBinaryOperator("op_Addition", "Hit object: ", RuntimeServices.GetProperty(RuntimeServices.GetProperty(obj, "collider"), "name")));
		GameManager.playerFired = false;
		GameManager.playerProjectileInFlight = false;
		destroyMe = true;
	}
	public void SelfDestruct()
	{
		objChild = GameObject.Find("Player/playerTurret/playerBarrel/shootFrom");
		if (!RuntimeServices.EqualityOperator(objChild, null))
		{
			UnityRuntimeServices.Invoke(objChild, "SendMessage", new object[] { "SetFireState", 1 }, typeof(MonoBehaviour));
		}
		UnityEngine.Object.Instantiate(explosionLandSeaPrefab, transform.position, transform.rotation);
		GameManager.playerProjectileInFlight = false;
		destroyMe = true;
	}
	public void Main()
	{
	}
	internal void ___initializer()
	{
		destroyMe = false;
		flytime = 0f;
		yVelocity = 0f;
	}
}
