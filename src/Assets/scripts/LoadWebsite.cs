/*
 * When the object is clicked, plays its sound if GameManager allows effects, then opens an
 * external web page.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class LoadWebsite : MonoBehaviour
{
    public void OnMouseDown()
    {
        if (GameManager.instance.can_sfx())

        {
            this.audio.Play();
        }
        Application.OpenURL("http://games.example/");
    }

    public void Main()
    {
    }
}
