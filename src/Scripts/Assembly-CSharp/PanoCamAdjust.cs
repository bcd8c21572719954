/*
 * Sets this camera's local height and tilt by level: 5 units up and pitched 30 degrees on
 * "RingLevel", otherwise 1.6 units up with no rotation.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class PanoCamAdjust : MonoBehaviour
{
	public void Start()
	{
		if (GameManager.whichLevel == "RingLevel")
		{
			Vector3 localPosition = transform.localPosition;
			localPosition.y = 5f;
			transform.localPosition = localPosition;
			transform.Rotate(30f, 0f, 0f);
			return;
		}
		Vector3 localPosition2 = transform.localPosition;
		localPosition2.y = 1.6f;
		transform.localPosition = localPosition2;
		transform.Rotate(0f, 0f, 0f);
	}
	public void Main()
	{
	}
}
