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
			float assignedX = (velocity.x = windX);
			Vector3 appliedX = (rigidbody.velocity = velocity);
			float windZ = rigidbody.velocity.z + GameState.zWind / 2;
			appliedX = rigidbody.velocity;
			float assignedZ = (appliedX.z = windZ);
			Vector3 appliedZ = (rigidbody.velocity = appliedX);
		}
	}

	public void OnCollisionEnter(Collision collision)
	{
		object contact = null;
		object rotation = null;
		object point = null;
		contact = collision.contacts[0];
		rotation = Quaternion.FromToRotation(Vector3.up, (Vector3)RuntimeServices.GetProperty(contact, "normal"));
		point = RuntimeServices.GetProperty(contact, "point");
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

	public void StoreParentName(object @string)
	{
		parentsName = @string;
	}

	public void Main()
	{
	}

	internal void ___initializer()
	{
		deathNell = false;
	}
}
