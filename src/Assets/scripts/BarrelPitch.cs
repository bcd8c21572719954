/// <summary>
/// Pitches the barrel about its local x axis from keys, or from the PitchM mouse axis when
/// GameManager.go_mouse is nonzero. It keeps currentAngle between about −80 and 0 and publishes its
/// negation in the static publishPitch. The StoreRotation button toggles a stored pose: the first
/// release saves the rotation and angle, and the second sets GameManager.pitchReset. Update then
/// eases the barrel back to the saved pose and ignores pitch input meanwhile. After each pitch
/// step, the child shootFrom receives the barrel's world x angle.
/// </summary>
[System.Serializable]
public class BarrelPitch : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Static, so Start sets it back to 0 whenever any barrel starts.
	/// </summary>
	public static float publishPitch = 0f;

	private float tiltSpeed;

	private float maxAngle;

	private float minAngle;

	private float currentAngle;

	private object remainingAngle;

	private object deltaAngle;

	private object shootFrom;

	private float dif;

	private UnityEngine.Quaternion to;

	private bool pitchReset;

	private float storedAngle;

	public BarrelPitch ()
	{
		___initializer();
	}

	public void Start ()
	{
		// Child transform named shootFrom; the pitch code writes its eulerAngles through late
		// binding.
		this.shootFrom = this.transform.Find("shootFrom");
		publishPitch = 0f;
	}

	public void Update ()
	{
		if (UnityEngine.Input.GetButtonUp("StoreRotation"))
		{
			// The toggle lives in GameManager, so the store and reset flags are shared with any
			// other script that reads them.
			if (!(GameManager.storePRotationState))
			{
				GameManager.storePRotationState = true;
				GameManager.pitchReset = false;
				to = this.transform.localRotation;
				storedAngle = this.currentAngle;
			}
			else
			{
				GameManager.storePRotationState = false;
				GameManager.pitchReset = true;
			}
		}
		if (GameManager.pitchReset)
		{
			dif = UnityEngine.Quaternion.Angle(this.transform.localRotation, to);
			// Lerp with t = deltaTime × 5 closes a fixed share of the gap each frame, so it
			// approaches the stored rotation without quite reaching it; the 0.02 degree threshold
			// ends the reset.
			if (dif > 0.02f)
			{
				this.transform.localRotation = UnityEngine.Quaternion.Lerp(this.transform.localRotation, to, UnityEngine.Time.deltaTime * 5);
			}
			else
			{
				GameManager.pitchReset = false;
				// Only the angle bookkeeping snaps to the stored values; the transform keeps its
				// last lerped rotation.
				this.currentAngle = storedAngle;
				publishPitch = -storedAngle;
			}
		}
		else
		{
			// Slow is checked first, so holding both modifiers gives 10 degrees per second.
			if (UnityEngine.Input.GetButton("SlowModifier"))
			{
				this.tiltSpeed = 10f;
			}
			else if (UnityEngine.Input.GetButton("FastModifier"))
			{
				this.tiltSpeed = 100f;
			}
			else
			{
				this.tiltSpeed = 40f;
			}
			if (UnityEngine.Input.GetButton("PitchUp"))
			{
				PitchMe("up", "key");
			}
			else if (UnityEngine.Input.GetButton("PitchDown"))
			{
				PitchMe("down", "key");
			}
			// Keys and mouse are both applied in the same frame, so holding a key while moving the
			// mouse pitches by both steps.
			if (GameManager.go_mouse != 0)
			{
				if (UnityEngine.Input.GetAxis("PitchM") > 0)
				{
					PitchMe("up", "mouse");
				}
				else if (UnityEngine.Input.GetAxis("PitchM") < 0)
				{
					PitchMe("down", "mouse");
				}
			}
		}
	}

	public void PitchMe (object pitchDir, object from)
	{
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(pitchDir, "up"))
		{
			// At tiltSpeed 40 and deltaTime 0.02 this step is 0.8 degrees; mouse input halves it
			// to 0.4.
			this.deltaAngle = this.tiltSpeed * UnityEngine.Time.deltaTime;
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(from, "mouse"))
			{
				this.deltaAngle = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", this.deltaAngle, 2);
			}
			// Up moves currentAngle toward 0 and is refused whenever the step would reach 0, so 0
			// is never reached from below. For example, at −0.5 a 0.8 step is skipped.
			if (this.currentAngle < 0 && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", this.currentAngle, this.deltaAngle), 0)))
			{
				this.currentAngle = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", this.currentAngle, this.deltaAngle));
				// publishPitch moves opposite to currentAngle, so it stays equal to −currentAngle
				// as long as both start at 0 together.
				publishPitch = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", publishPitch, Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", this.deltaAngle, -1)));
				this.transform.Rotate(((UnityEngine.Vector3) (Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityEngine.Vector3.right, this.deltaAngle))));
				// Copies the barrel's world x angle onto shootFrom and keeps shootFrom's own y and
				// z, so the firing point follows the pitch.
				Boo.Lang.Runtime.RuntimeServices.SetProperty(this.shootFrom, "eulerAngles", new UnityEngine.Vector3(this.transform.eulerAngles.x, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(this.shootFrom, "eulerAngles"), "y")), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(this.shootFrom, "eulerAngles"), "z"))));
			}
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(pitchDir, "down"))
		{
			this.deltaAngle = this.tiltSpeed * -1 * UnityEngine.Time.deltaTime;
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(from, "mouse"))
			{
				this.deltaAngle = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", this.deltaAngle, 2);
			}
			// The only down limit is currentAngle > −80 before the step, so the last step can pass
			// −80 by up to one delta.
			if (this.currentAngle > -80)
			{
				publishPitch = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", publishPitch, Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", this.deltaAngle, -1)));
				this.currentAngle = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", this.currentAngle, this.deltaAngle));
				this.transform.Rotate(((UnityEngine.Vector3) (Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityEngine.Vector3.right, this.deltaAngle))));
				Boo.Lang.Runtime.RuntimeServices.SetProperty(this.shootFrom, "eulerAngles", new UnityEngine.Vector3(this.transform.eulerAngles.x, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(this.shootFrom, "eulerAngles"), "y")), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(this.shootFrom, "eulerAngles"), "z"))));
			}
		}
	}

	public void Main ()
	{
	}

	internal void ___initializer ()
	{
		this.tiltSpeed = 50f;
		this.maxAngle = 80f * -1;
		this.minAngle = 0;
		this.currentAngle = 0f;
		this.dif = 0f;
		this.pitchReset = false;
		this.storedAngle = 0f;
	}
}
