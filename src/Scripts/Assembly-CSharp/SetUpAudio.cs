/*
 * Sets the global listener volume to full (1.0) on start.
 */
using System;
using UnityEngine;

[Serializable]
public class SetUpAudio : MonoBehaviour
{
	public void Start() => AudioListener.volume = 1f;
	public void Main()
	{
	}
}
