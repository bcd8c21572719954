/*
 * Cycles a four-state sound setting in GameManager.go_sound when its arrow objects are clicked. It
 * shows one of item0..item3 on item's GUITexture, starts or stops menu audio through GameManager,
 * and saves the value to PlayerPrefs under "go_sound". Start only shows the current value and does
 * not touch audio. OnMouseUp steps the value with wraparound, applies it and saves it, and Update
 * hands frames to fade while fading is set.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class GO_Sound : MonoBehaviour
{
    /// <summary>
    /// Cross-fade target; Start sets it to the texture shown at load.
    /// </summary>
    private Texture2D itemFade;
    private bool fading = false;
    public Texture2D item0;
    public Texture2D item1;
    public Texture2D item2;
    public Texture2D item3;
    public Transform item;

    public void Start()
    {
        var sound = GameManager.go_sound;
        if (0 == sound)
        {
            item.guiTexture.texture = item0;
        }
        else if (1 == sound)
        {
            item.guiTexture.texture = item1;
        }
        else if (2 == sound)
        {
            item.guiTexture.texture = item2;
        }
        else if (3 == sound)
        {
            item.guiTexture.texture = item3;
        }
        itemFade = (Texture2D)item.guiTexture.texture;
    }

    public void OnMouseUp()
    {
        if (GameManager.instance.can_sfx())

        {
            item.audio.Play();
        }
        // The arrow direction comes from this object's name; other names leave the value as it is
        // but still re-apply and save it.
        if (name == "menu_arrow_left1_off")

        {
            GameManager.go_sound = GameManager.go_sound - 1;
        }
        if (name == "menu_arrow_right1_off")

        {
            GameManager.go_sound = GameManager.go_sound + 1;
        }
        // Wraps 0..3: a right click at 3 gives 4, which is reset to 0; a left click at 0 gives -1,
        // which is set to 3.
        if (GameManager.go_sound > 3)

        {
            GameManager.go_sound = 0;
        }
        if (GameManager.go_sound < 0)

        {
            GameManager.go_sound = 3;
        }
        var sound = GameManager.go_sound;
        // Values 0 and 1 stop menu audio and values 2 and 3 play it, so stepping from 1 to 2
        // starts the music and wrapping from 3 to 0 stops it.
        if (0 == sound)
        {
            item.guiTexture.texture = item0;
            GameManager.instance.StopMenuAudio();
        }
        else if (1 == sound)
        {
            item.guiTexture.texture = item1;
            GameManager.instance.StopMenuAudio();
        }
        else if (2 == sound)
        {
            item.guiTexture.texture = item2;
            GameManager.instance.PlayMenuAudio();
        }
        else if (3 == sound)
        {
            item.guiTexture.texture = item3;
            GameManager.instance.PlayMenuAudio();
        }
        PlayerPrefs.SetInt("go_sound", GameManager.go_sound);
    }

    public void Update()
    {
        if (fading)

        {
            fade(item.guiTexture, itemFade);
        }
    }

    /// <summary>
    /// Fades item's alpha out by Time.deltaTime*5 per call until it is no longer above 0, swaps in
    /// fadeto, then fades back in by the same step. Both checks run in one call, so the fade-in
    /// starts on the same frame as the swap.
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
                // Color is a struct, so the edited copy is written back through item's color
                // property; otherwise the alpha change would not reach the texture.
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
                // On reaching alpha 1 the value is pinned exactly to 1 and the fade ends, since
                // the last step may overshoot.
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
