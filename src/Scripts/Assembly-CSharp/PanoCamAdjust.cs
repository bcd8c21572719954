using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class PanoCamAdjust : MonoBehaviour
{
	public void Start()
	{
		float num;
		Vector3 localPosition;
		float num2;
		Vector3 localPosition2;
		if (GameManager.whichLevel == "RingLevel")
		{
			num = 5f;
			localPosition = transform.localPosition;
			localPosition.y = num;
			transform.localPosition = localPosition;
			transform.Rotate(30f, 0f, 0f);
			return;
		}
		num2 = 1.6f;
		localPosition2 = transform.localPosition;
		localPosition2.y = num2;
		transform.localPosition = localPosition2;
		transform.Rotate(0f, 0f, 0f);
	}
	public void Main()
	{
	}
}
