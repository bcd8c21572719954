using System;
using UnityEngine;

[Serializable]
public class CPUProjectileGameLogic : MonoBehaviour
{
	private object feedbackText;

	private object GameLogicController;

	public CPUProjectileGameLogic()
	{
	}

	public void Start()
	{
		GameLogicController = UnityEngine.GameObject.Find("GameLogic");
	}

	public void FixedUpdate()
	{
		transform.rotation = Quaternion.LookRotation(rigidbody.velocity);
	}

	public void ApplyDamage(object damage)
	{
		UnityEngine.Object.Destroy(transform.root.gameObject);
	}

	public void DestroyItself()
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	public void Main()
	{
	}
}
