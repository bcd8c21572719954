/*
 * Swaps two cameras' screen viewports each time the left Command key is released. Start looks up
 * two child transforms by path into cam1 and cam2. Update then gives one camera a wide upper
 * viewport and the other a small bottom-left inset. toggleView decides which camera gets which,
 * and Start must run before Update reads the fields.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ToggleCameraViews : MonoBehaviour
{
    /// <summary>
    /// False means the next release gives cam1 the wide view; true means cam2 gets it.
    /// </summary>
    private bool toggleView;

    /// <summary>
    /// Typed as object, so its members are reached through runtime property lookups by name.
    /// </summary>
    private object cam1;

    private object cam2;

    public ToggleCameraViews()
    {
        toggleView = false;
    }

    public void Start()
    {
        // Transform.Find returns null when no child matches the path.
        cam1 = transform.Find("PanoCamera");
        cam2 = transform.Find("turret/barrel/barrelCamera");
    }

    public void Update()
    {
        // GetKeyUp is true only in the release frame, so holding the key toggles once.
        if (Input.GetKeyUp("left cmd"))
        {
            if (!toggleView)
            {
                // Normalized viewport: full width, bottom edge 30.5% up the screen.
                Rect vp1 = new Rect(0.0F, 0.305F, 1.0F, 0.9F);

                object value1 = RuntimeServices.GetProperty(cam1, "camera");
                RuntimeServices.SetProperty(value1, "rect", vp1);
                // Writes the changed camera value back through its owner's member so the new rect
                // takes effect.
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(cam1, "camera", value1) });

                // Inset in the bottom-left corner, 39.3% of screen width and 28% of its height.
                Rect vp2 = new Rect(0.0F, 0.0F, 0.393F, 0.28F);

                object value2 = RuntimeServices.GetProperty(cam2, "camera");
                RuntimeServices.SetProperty(value2, "rect", vp2);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(cam2, "camera", value2) });

                toggleView = true;
            }
            else
            {
                Rect vp1 = new Rect(0.0F, 0.0F, 0.393F, 0.28F);

                object value1 = RuntimeServices.GetProperty(cam1, "camera");
                RuntimeServices.SetProperty(value1, "rect", vp1);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(cam1, "camera", value1) });

                Rect vp2 = new Rect(0.0F, 0.305F, 1.0F, 0.9F);

                object value2 = RuntimeServices.GetProperty(cam2, "camera");
                RuntimeServices.SetProperty(value2, "rect", vp2);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(cam2, "camera", value2) });

                toggleView = false;
            }
        }
    }

    public void Main()
    {
    }
}
