/*
 * Cycles a two-state setting held in GameManager.go_scores when its arrow objects are clicked,
 * shows item0 or item1 on the shared item's GUITexture, and saves the value to PlayerPrefs under
 * "go_scores". Start shows the current value. OnMouseUp steps the value left or right with
 * wraparound, then re-applies and saves it. Update passes each frame to fade while fading is set,
 * and fade cross-fades item's texture toward itemFade.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class GO_Scores : MonoBehaviour
{
    /// <summary>
    /// Target texture for fade; Start records the texture item shows at load.
    /// </summary>
    private Texture2D itemFade;
    private bool fading = false;
    public Texture2D item0;
    public Texture2D item1;
    public Transform item;

    public void Start()
    {
        var scores = GameManager.go_scores;
        if (0 == scores)
        {
            item.guiTexture.texture = item0;
        }
        else if (1 == scores)
        {
            item.guiTexture.texture = item1;
        }
        itemFade = (Texture2D)item.guiTexture.texture;
    }

    public void OnMouseUp()
    {
        if (GameManager.instance.can_sfx())

        {
            item.audio.Play();
        }
        // The clicked arrow is identified by this object's name; any other name changes nothing
        // but still re-applies the texture and saves.
        if (name == "menu_arrow_left2_off")

        {
            GameManager.go_scores = GameManager.go_scores - 1;
        }
        if (name == "menu_arrow_right2_off")

        {
            GameManager.go_scores = GameManager.go_scores + 1;
        }
        // Wraps the range 0..1: a right click at 1 gives 2, which is reset to 0; a left click at 0
        // gives -1, which is set to 1.
        if (GameManager.go_scores > 1)

        {
            GameManager.go_scores = 0;
        }
        if (GameManager.go_scores < 0)

        {
            GameManager.go_scores = 1;
        }
        var scores = GameManager.go_scores;
        if (0 == scores)
        {
            item.guiTexture.texture = item0;
        }
        else if (1 == scores)
        {
            item.guiTexture.texture = item1;
        }
        PlayerPrefs.SetInt("go_scores", GameManager.go_scores);
    }

    public void Update()
    {
        if (fading)

        {
            fade(item.guiTexture, itemFade);
        }
    }

    /// <summary>
    /// Two-phase cross-fade run once per frame. While the texture differs from fadeto, alpha drops
    /// by Time.deltaTime*5 until it is no longer above 0, then the texture is swapped. Once they
    /// match, alpha rises by the same step until it reaches 1, where it is pinned and fading is
    /// cleared. At 60 frames per second the step is about 0.083, so each phase takes roughly 12
    /// frames.
    /// </summary>
    public void fade(object item, object fadeto)
    {
        if (!RuntimeServices.EqualityOperator(fadeto, RuntimeServices.GetProperty(item, "texture")))

        {
            if (RuntimeServices.ToBool((RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.GetProperty(RuntimeServices.GetProperty(item, "color"), "a"), 0f))))

            {
                object alpha = RuntimeServices.InvokeBinaryOperator("op_Subtraction", RuntimeServices.GetProperty(RuntimeServices.GetProperty(item, "color"), "a"), Time.deltaTime * 5);
                object color = RuntimeServices.GetProperty(item, "color");
                RuntimeServices.SetProperty(color, "a", alpha);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(item, "color", color) });
            }
            else
                RuntimeServices.SetProperty(item, "texture", fadeto);
        }
        if (RuntimeServices.EqualityOperator(fadeto, RuntimeServices.GetProperty(item, "texture")))

        {
            if (RuntimeServices.ToBool((RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.GetProperty(RuntimeServices.GetProperty(item, "color"), "a"), 1f))))

            {
                object alpha = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetProperty(RuntimeServices.GetProperty(item, "color"), "a"), Time.deltaTime * 5);
                object color = RuntimeServices.GetProperty(item, "color");
                RuntimeServices.SetProperty(color, "a", alpha);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(item, "color", color) });
            }
            else
            {
                fading = false;
                object fullAlpha = 1;
                object color = RuntimeServices.GetProperty(item, "color");
                RuntimeServices.SetProperty(color, "a", fullAlpha);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(item, "color", color) });
            }
        }
    }

    public void Main()
    {
    }
}
