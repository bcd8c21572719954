/*
 * At load, sets this object's GUITexture to a backdrop chosen by GameManager.sel_turret: 1 shows
 * backimage3, 2 shows backimage2, 3 shows backimage1 and 4 shows backimage4. Any other value keeps
 * the existing texture.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class GO_changeTurretBack : MonoBehaviour
{
    public Texture2D backimage1;

    public Texture2D backimage2;

    public Texture2D backimage3;

    public Texture2D backimage4;

    public void Start()
    {
        var turret = GameManager.sel_turret;
        if (1 == turret)
        {
            this.guiTexture.texture = backimage3;
        }
        else if (2 == turret)
        {
            this.guiTexture.texture = backimage2;
        }
        else if (3 == turret)
        {
            this.guiTexture.texture = backimage1;
        }
        else if (4 == turret)
        {
            this.guiTexture.texture = backimage4;
        }
    }

    public void Main()
    {
    }
}
