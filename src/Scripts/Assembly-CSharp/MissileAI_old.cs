/*
 * Flies a player shell that first rises, then homes. Start publishes myCamera to the shared
 * world2screen.cam and records a marker 100 units further along world z from the launch point.
 * Each physics step adds wind to the velocity. For the first two seconds the shell faces its
 * velocity and gains 0.1 upward speed per step; afterwards it is pulled toward the marker until a
 * cpu-tagged enemy is found, then toward that enemy. A collision or SelfDestruct marks it, and the
 * next FixedUpdate clears world2screen.cam and the fire flags and destroys it.
 */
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
		object pull;
		if (!(GameManager.gameWind == 0f))
		{
			// Wind is added per step, not scaled by deltaTime: with xWind 4 the x velocity gains 2
			// every step while gameWind is nonzero.
			float newX = rigidbody.velocity.x + GameState.xWind / 2;
			Vector3 velocity = rigidbody.velocity;
			velocity.x = newX;
			rigidbody.velocity = velocity;
			float newZ = rigidbody.velocity.z + GameState.zWind / 2;
			velocity = rigidbody.velocity;
			velocity.z = newZ;
			rigidbody.velocity = velocity;
		}
		// flytime advances only during this phase, so it stops at about 2.
		if (flytime < 2f)
		{
			flytime += Time.deltaTime;
			transform.rotation = Quaternion.LookRotation(rigidbody.velocity);
			float newY = rigidbody.velocity.y + 0.1f;
			Vector3 velocity2 = rigidbody.velocity;
			velocity2.y = newY;
			rigidbody.velocity = velocity2;
		}
		else if (enemytolookat == null)
		{
			// The search repeats every step while nothing is found, and again if the found enemy
			// is destroyed.
			enemytolookat = FindClosestEnemy();
			if (enemytolookat != null)
			{
				Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Found enemy: ", enemytolookat.transform.root.name), "  "), enemytolookat.transform.position));
			}
			pull = RuntimeServices.InvokeBinaryOperator("op_Subtraction", marker1, transform.position);
			rigidbody.AddForce((Vector3)pull);
		}
		else
		{
			pull = enemytolookat.transform.position - transform.position;
			// Force grows with distance travelled: an enemy 50 units off after 200 units of flight
			// gives a pull of about 50 * 200 = 10000.
			float distFromStart = Vector3.Distance((Vector3)start_pos, transform.position);
			rigidbody.AddForce((Vector3)RuntimeServices.InvokeBinaryOperator("op_Multiply", pull, distFromStart));
			transform.rotation = Quaternion.LookRotation(rigidbody.velocity);
		}
	}
	public GameObject FindClosestEnemy()
	{
		GameObject[] cpus = GameObject.FindGameObjectsWithTag("cpu");
		GameObject closest = null;
		float closestDistance = float.PositiveInfinity;
		foreach (GameObject enemy in cpus)
		{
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
		object contact = collision.contacts[0];
		object rotation = Quaternion.FromToRotation(Vector3.up, (Vector3)RuntimeServices.GetProperty(contact, "normal"));
		object point = RuntimeServices.GetProperty(contact, "point");
		objParent = GameObject.Find("Player");
		objChild = GameObject.Find("Player/playerTurret/playerBarrel/shootFrom");
		// Only when Player exists: it receives the collision, and the shootFrom object gets
		// SetFireState 1.
		if (!RuntimeServices.EqualityOperator(objParent, null))
		{
			UnityRuntimeServices.Invoke(objParent, "SendMessage", new object[] { "ExplosionPointPlayer", collision }, typeof(MonoBehaviour));
			UnityRuntimeServices.Invoke(objChild, "SendMessage", new object[] { "SetFireState", 1 }, typeof(MonoBehaviour));
		}
		Debug.Log(RuntimeServices.InvokeBinaryOperator("op_Addition", "Hit object: ", RuntimeServices.GetProperty(RuntimeServices.GetProperty(contact, "collider"), "name")));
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
		// Only playerProjectileInFlight is cleared here; playerFired is cleared on the destroy
		// step.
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
