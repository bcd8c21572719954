using System;
using UnityEngine;

[Serializable]
public class CPUFireProjectile : MonoBehaviour
{
	public CPUFireProjectile()
	{
	}

	public void Main()
	{
	}
}
