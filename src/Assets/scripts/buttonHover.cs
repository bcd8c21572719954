/*
 * Gives a GUITexture button a hover image: Start remembers the normal texture, pointer-over shows
 * hover, and pointer-exit restores the remembered texture.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class buttonHover : MonoBehaviour
{
    private Texture2D norm;

    public Texture2D hover;

    public void Start()
    {
        norm = (Texture2D)this.guiTexture.texture;
    }

    public void OnMouseOver()
    {
        this.guiTexture.texture = hover;
    }

    public void OnMouseExit()
    {
        this.guiTexture.texture = norm;
    }

    public void Main()
    {
    }
}
