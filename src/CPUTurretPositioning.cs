/*
 * Turns this object gradually toward the point passed to StartSmoothRotation. Each frame it moves
 * a fraction of the way equal to strength times deltaTime, capped at 1, and once started it keeps
 * turning toward that point.
 */
using System;
using UnityEngine;
using System.Runtime.CompilerServices;



using Boo.Lang.Runtime;
[Serializable()]
public class CPUTurretPositioning : MonoBehaviour
{
	private 	Vector3 target;
	
	private 	bool    begin   =   false;
	
	public  	float   strength   =   0.5f;
	
	public  	void     Update()
	{
		if (begin)
		{
			Quaternion rotation = Quaternion.LookRotation(target - transform.position);
			float   facStrength   =   Mathf.Min(strength * Time.deltaTime, 1);
			transform.rotation    =   Quaternion.Lerp(transform.rotation, rotation, facStrength);
		}
	}
	
	public  	void     StartSmoothRotation(Vector3 t)
	{
		target      =    t;
		begin       =    true;
	}
	
	public  	void     Main()
	{
	}
}
