/*
 * Lets the player step the difficulty GameManager.sel_diff through five levels using two arrow
 * objects, cross-fades diff's GUITexture to the matching image, and saves the level's name to
 * PlayerPrefs under "Game Difficulty". Start shows the current image directly. OnMouseUp changes
 * the level and sets a new fade target through SetImageToDisplay(true), and Update then calls fade
 * each frame until fading is cleared. While GameManager.DEMO is set, both clicks and fading are
 * ignored.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class changeDifficulty : MonoBehaviour
{
    private Texture2D diffFade;
    private bool fading = false;
    public Texture2D diff0;
    public Texture2D diff1;
    public Texture2D diff2;
    public Texture2D diff3;
    public Texture2D diff4;
    public Transform diff;

    public void Start()
    {
        SetImageToDisplay(false);
        // Captured after the texture is set, so the fade target starts out equal to what is shown.
        diffFade = (Texture2D)diff.guiTexture.texture;
    }

    public void OnMouseUp()
    {
        if ((!GameManager.DEMO))

        {
            if (GameManager.instance.can_sfx())

            {
                diff.audio.Play();
            }
            if (name == "menu_arrow_left2_off")

            {
                GameManager.sel_diff = GameManager.sel_diff - 1;
            }
            if (name == "menu_arrow_right2_off")

            {
                GameManager.sel_diff = GameManager.sel_diff + 1;
            }
            // Wraps 0..4: a right click at 4 gives 5, which is reset to 0; a left click at 0 gives
            // -1, which is set to 4.
            if (GameManager.sel_diff > 4)

            {
                GameManager.sel_diff = 0;
            }
            if (GameManager.sel_diff < 0)

            {
                GameManager.sel_diff = 4;
            }
            SetImageToDisplay(true);
            // Stored after wrapping, so sel_diff is in 0..4 and ReturnLevelText yields a name
            // rather than null; ArePrefsSet runs only after the save.
            PlayerPrefs.SetString("Game Difficulty", ReturnLevelText(GameManager.sel_diff));
            GameManager.instance.ArePrefsSet();
        }
    }

    public void Update()
    {
        if ((!GameManager.DEMO))

        {
            if (fading)

            {
                fade(diff.guiTexture, diffFade);
            }
        }
    }

    /// <summary>
    /// Uses the same two-phase fade as the other menu scripts, but with a fixed step of 0.05 per
    /// call, so a full fade out and back in takes about 40 frames at any frame rate. If the target
    /// changes mid-fade, the texture no longer matches it, and the first phase resumes fading out
    /// from the current alpha.
    /// </summary>
    public void fade(object item, object fadeto)
    {
        if (!RuntimeServices.EqualityOperator(fadeto, RuntimeServices.GetProperty(item, "texture")))

        {
            if (RuntimeServices.ToBool((RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.GetProperty(RuntimeServices.GetProperty(item, "color"), "a"), 0f))))

            {
                object alpha = RuntimeServices.InvokeBinaryOperator("op_Subtraction", RuntimeServices.GetProperty(RuntimeServices.GetProperty(item, "color"), "a"), 0.05f);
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
                object alpha = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetProperty(RuntimeServices.GetProperty(item, "color"), "a"), 0.05f);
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

    /// <summary>
    /// Maps a level number to the text saved in preferences. num is compared with runtime equality,
    /// so a boxed int works, and values outside 0..4 return null.
    /// </summary>
    public string ReturnLevelText(object num)
    {
        if (RuntimeServices.EqualityOperator(num, 0))
        {
            return "practice";
        }
        else if (RuntimeServices.EqualityOperator(num, 1))
        {
            return "beginner";
        }
        else if (RuntimeServices.EqualityOperator(num, 2))
        {
            return "advance";
        }
        else if (RuntimeServices.EqualityOperator(num, 3))
        {
            return "expert";
        }
        else if (RuntimeServices.EqualityOperator(num, 4))
        {
            return "uberhell";
        }
        else
        {
            return default(string);
        }
    }

    /// <summary>
    /// When f is true, only the fade target is chosen and fading is started, leaving the swap to
    /// fade. When f is false, the image is set at once. A sel_diff outside 0..4 changes nothing in
    /// either branch.
    /// </summary>
    public void SetImageToDisplay(object f)
    {
        if (RuntimeServices.ToBool(f))
        {
            var level = GameManager.sel_diff;
            if (0 == level)
            {
                diffFade = diff0;
                fading = true;
            }
            else if (1 == level)
            {
                diffFade = diff1;
                fading = true;
            }
            else if (2 == level)
            {
                diffFade = diff2;
                fading = true;
            }
            else if (3 == level)
            {
                diffFade = diff3;
                fading = true;
            }
            else if (4 == level)
            {
                diffFade = diff4;
                fading = true;
            }
        }
        else
        {
            var level = GameManager.sel_diff;
            if (0 == level)
            {
                diff.guiTexture.texture = diff0;
            }
            else if (1 == level)
            {
                diff.guiTexture.texture = diff1;
            }
            else if (2 == level)
            {
                diff.guiTexture.texture = diff2;
            }
            else if (3 == level)
            {
                diff.guiTexture.texture = diff3;
            }
            else if (4 == level)
            {
                diff.guiTexture.texture = diff4;
            }
        }
    }

    public void Main()
    {
    }
}
