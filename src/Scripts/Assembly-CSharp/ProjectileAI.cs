/*
 * Flies an unguided player shell. Start publishes myCamera to the shared world2screen.cam, and
 * each physics step adds wind to the velocity and turns the shell to face its motion. On collision
 * it spawns the land/sea explosion at the first contact, notifies the Player and its shootFrom
 * child, clears the GameManager fire flags and marks itself. The next FixedUpdate clears
 * world2screen.cam and destroys it.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class ProjectileAI : MonoBehaviour
{
	private world2screen billboard ;
	private object parentsName ;
	private object objParent ;
	private object objChild ;
	private bool destroyMe =false;
	public Transform explosionEnemyPrefab ;
	public Transform explosionLandSeaPrefab ;
	public Camera myCamera ;
	public ProjectileAI()
	{
		___initializer();
	}
	public void Start() => world2screen.cam = myCamera;
	public void FixedUpdate()
	{
		if (destroyMe)
		{
			world2screen.cam = null;
			GameManager.playerFired = false;
			GameManager.playerProjectileInFlight = false;
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			if (!(GameManager.gameWind == 0f))
			{
				// Wind is added each step without deltaTime: xWind 4 adds 2 to the x velocity per
				// step.
				float newX = rigidbody.velocity.x + GameState.xWind / 2;
				Vector3 velocity = rigidbody.velocity;
				velocity.x = newX;
				rigidbody.velocity = velocity;
				float newZ = rigidbody.velocity.z + GameState.zWind / 2;
				velocity = rigidbody.velocity;
				velocity.z = newZ;
				rigidbody.velocity = velocity;
			}
			transform.rotation = Quaternion.LookRotation(rigidbody.velocity);
		}
	}
	public void OnCollisionEnter(Collision collision)
	{
		object contact = collision.contacts[0];
		// Turns the prefab's up axis onto the surface normal at the hit.
		object rotation = Quaternion.FromToRotation(Vector3.up, (Vector3)RuntimeServices.GetProperty(contact, "normal"));
		object point = RuntimeServices.GetProperty(contact, "point");
		UnityEngine.Object.Instantiate(explosionLandSeaPrefab, (Vector3)point, (Quaternion)rotation);
		objParent = GameObject.Find("Player");
		objChild = GameObject.Find("Player/playerTurret/playerBarrel/shootFrom");
		if (!RuntimeServices.EqualityOperator(objParent, null))
		{
			UnityRuntimeServices.Invoke(objParent, "SendMessage", new object[] { "ExplosionPointPlayer", collision }, typeof(MonoBehaviour));
			UnityRuntimeServices.Invoke(objChild, "SendMessage", new object[] { "SetFireState", 1 }, typeof(MonoBehaviour));
		}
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
		// Only playerProjectileInFlight is cleared here; playerFired is cleared when the destroy
		// step runs.
		GameManager.playerProjectileInFlight = false;
		destroyMe = true;
	}
	public void Main()
	{
	}
	internal void ___initializer() => destroyMe = false;
}
