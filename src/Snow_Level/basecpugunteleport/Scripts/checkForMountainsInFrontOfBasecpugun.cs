using System;
using UnityEngine;

[Serializable]
public class CPUCheckForMountainsInFront : MonoBehaviour
{
	public CPUCheckForMountainsInFront()
	{
	}

	public void CheckForBlockingMountain()
	{
		Transform shootFrom = transform.Find("shootFrom");
		RaycastHit hitInfo = default(RaycastHit);
		Vector3 direction = transform.TransformDirection(Vector3.forward);
		float x = transform.position.x;
		float y = transform.position.y + 2f;
		Vector3 origin = new Vector3(x, y, transform.position.z);
		if (GameManager.whichLevel == "SnowLevel")
		{
			if (Physics.Raycast(origin, direction, out hitInfo, 40f))
			{
				if (hitInfo.transform.name == "GameTerrain")
				{
					transform.eulerAngles = new Vector3(295f, transform.eulerAngles.y, transform.eulerAngles.z);
					shootFrom.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z);
				}
			}
			else
			{
				transform.eulerAngles = new Vector3(308f, transform.eulerAngles.y, transform.eulerAngles.z);
				shootFrom.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z);
			}
		}
		else if (GameManager.whichLevel == "LavaLevel")
		{
			int tiltOffset = UnityEngine.Random.Range(0, 5);
			if (Physics.Raycast(origin, direction, out hitInfo, 30f))
			{
				if (hitInfo.transform.name == "GameTerrain")
				{
					transform.eulerAngles = new Vector3(340 + tiltOffset, transform.eulerAngles.y, transform.eulerAngles.z);
					shootFrom.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z);
				}
			}
			else
			{
				transform.eulerAngles = new Vector3(345 + tiltOffset, transform.eulerAngles.y, transform.eulerAngles.z);
				shootFrom.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z);
			}
		}
		else if (Physics.Raycast(origin, direction, out hitInfo, 30f))
		{
			if (hitInfo.transform.name == "GameTerrain")
			{
				transform.eulerAngles = new Vector3(290f, transform.eulerAngles.y, transform.eulerAngles.z);
				shootFrom.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z);
			}
		}
		else
		{
			transform.eulerAngles = new Vector3(315f, transform.eulerAngles.y, transform.eulerAngles.z);
			shootFrom.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z);
		}
	}

	public void Main()
	{
	}
}
