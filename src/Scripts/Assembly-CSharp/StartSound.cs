/*
 * Plays this object's AudioSource whenever another script calls PlayNow.
 */
using System;
using UnityEngine;

[Serializable]
public class StartSound : MonoBehaviour
{
	public void PlayNow() => audio.Play();
	public void Main()
	{
	}
}
