/*
 * Keeps this object trailing a target Rigidbody at the offset it had, in the target's local space,
 * when Awake or SetTarget ran. It eases toward that point only while more than 20 units away and
 * always faces the target using the target's up. After SetTarget, losing the target destroys this
 * object.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class MrMissileFollow : MonoBehaviour
{
	private object act_sharpness ;
	private bool okToKill =false;
	private Vector3 localPos ;
	public Rigidbody target ;
	public float sharpness =10 ;
	public float flytime =0 ;
	public MrMissileFollow()
	{
		___initializer();
	}
	public void Awake()
	{
		if ((bool)(target))
		{
			localPos = target.transform.InverseTransformPoint(transform.position);
		}
	}
	public void FixedUpdate()
	{
		if (!(bool)(target) && okToKill)
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		Vector3 followPoint = target.transform.TransformPoint(localPos);
		if (Vector3.Distance(transform.position, followPoint) > 20)
		{
			// With deltaTime 0.02 this is 2, so each step closes 0.02 * 2 = 4% of the gap.
			act_sharpness = Mathf.Lerp(0, sharpness, Time.deltaTime * 10);
			float step = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", Time.deltaTime, act_sharpness));
			transform.position = Vector3.Lerp(transform.position, followPoint, step);
		}
		transform.LookAt(target.transform, target.transform.up);
	}
	public void SetTarget(Rigidbody t)
	{
		target = t;
		localPos = target.transform.InverseTransformPoint(transform.position);
		okToKill = true;
	}
	public void Main()
	{
	}
	internal void ___initializer()
	{
		okToKill = false;
		sharpness = 10f;
		flytime = 0f;
	}
}
