/*
 * Holds eleven smudge textures and old_smudge, which starts at -100. SetCameraSmudge returns an
 * enumerator, built from the requested value and this component, to be run as a coroutine.
 */
using System;
using UnityEngine;

[Serializable]
public class SetSmudge : MonoBehaviour
{
	public Texture2D cameraSmudge0 ;
	public Texture2D cameraSmudge1 ;
	public Texture2D cameraSmudge2 ;
	public Texture2D cameraSmudge3 ;
	public Texture2D cameraSmudge4 ;
	public Texture2D cameraSmudge5 ;
	public Texture2D cameraSmudge6 ;
	public Texture2D cameraSmudge7 ;
	public Texture2D cameraSmudge8 ;
	public Texture2D cameraSmudge9 ;
	public Texture2D cameraSmudge10 ;
	public int old_smudge =-100;
	public System.Collections.IEnumerator SetCameraSmudge(object which)
	{
		return new CompilerGenerated.SetCameraSmudge___generator187_Enumerator(which, this);
	}
	public SetSmudge()
	{
		___initializer();
	}
	public void Main()
	{
	}
	internal void ___initializer() => old_smudge = -100;
}
