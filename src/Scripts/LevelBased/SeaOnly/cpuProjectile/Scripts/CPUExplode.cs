using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CPUExplode : MonoBehaviour
{
	private object parentsName;

	private object obj;

	private bool deathNell;

	public Transform explosionPlayerPrefab;

	public Transform explosionEnemyPrefab;

	public Transform explosionLandSeaPrefab;

	public CPUExplode()
	{
		this.___initializer();
	}

	public void FixedUpdate()
	{
		if (GameManager.gameWind != 0f)
		{
			float windX = rigidbody.velocity.x + GameState.xWind / 2;
			Vector3 velocity = rigidbody.velocity;
			velocity.x = windX;
			rigidbody.velocity = velocity;
			float windZ = rigidbody.velocity.z + GameState.zWind / 2;
			velocity = rigidbody.velocity;
			velocity.z = windZ;
			rigidbody.velocity = velocity;
		}
	}

	public void OnCollisionEnter(Collision collision)
	{
		object contact = collision.contacts[0];
		object rotation = Quaternion.FromToRotation(Vector3.up, (Vector3)RuntimeServices.GetProperty(contact, "normal"));
		object point = RuntimeServices.GetProperty(contact, "point");
		if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(collision.collider, "name"), "Player"))
		{
			UnityEngine.Object.Instantiate(explosionPlayerPrefab, (Vector3)point, (Quaternion)rotation);
		}
		else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.Invoke(RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[1] { "cpuTurret" }), -1)))
		{
			UnityEngine.Object.Instantiate(explosionEnemyPrefab, (Vector3)point, (Quaternion)rotation);
		}
		else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.Invoke(RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[1] { "barrel" }), -1)))
		{
			UnityEngine.Object.Instantiate(explosionEnemyPrefab, (Vector3)point, (Quaternion)rotation);
		}
		else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.Invoke(RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[1] { "turret" }), -1)))
		{
			UnityEngine.Object.Instantiate(explosionEnemyPrefab, (Vector3)point, (Quaternion)rotation);
		}
		else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.Invoke(RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[1] { "baseCollider" }), -1)))
		{
			UnityEngine.Object.Instantiate(explosionEnemyPrefab, (Vector3)point, (Quaternion)rotation);
		}
		else
		{
			UnityEngine.Object.Instantiate(explosionLandSeaPrefab, (Vector3)point, (Quaternion)rotation);
		}
		obj = UnityEngine.GameObject.Find((string)UnityRuntimeServices.ImplicitCast(parentsName, typeof(string)));
		if (!RuntimeServices.EqualityOperator(obj, null))
		{
			UnityRuntimeServices.Invoke(obj, "SendMessage", new object[2] { "ExplosionPoint", collision }, typeof(MonoBehaviour));
		}
		UnityEngine.Object.Destroy(gameObject);
	}

	public void StoreParentName(object parentName)
	{
		parentsName = parentName;
	}

	public void Main()
	{
	}

	internal void ___initializer()
	{
		deathNell = false;
	}
}
