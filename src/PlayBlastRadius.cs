/*
 * Adds no behaviour: both Update and Main are empty.
 */
using System;
using UnityEngine;




using Boo.Lang.Runtime;
[Serializable()]
public class PlayBlastRadius : MonoBehaviour
{
	public  	void     Update()
	{
	}
	
	public  	void     Main()
	{
	}
}
