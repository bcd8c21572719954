/*
 * Hides this object's renderer at start when GameManager.sel_diff is above 2.
 */
using System;
using UnityEngine;




using Boo.Lang.Runtime;
[Serializable()]
public class PointerOnOff : MonoBehaviour
{
	public  	void     Start()
	{
		if (GameManager.sel_diff  >  2)
		{
			GetComponent<Renderer>().enabled =   false;
		}
	}
	
	public  	void     Main()
	{
	}
}
