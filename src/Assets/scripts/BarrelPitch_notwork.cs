/// <summary>
/// Pitches the transform about its local x axis while PitchUp or PitchDown is held, at tiltSpeed
/// degrees per second. It stops at maxAngle going up and at minAngle going down, and copies the
/// resulting world x angle onto the child shootFrom.
/// </summary>
[System.Serializable]
public class BarrelPitch_notwork : UnityEngine.MonoBehaviour {
	public bool tiltRight;

	public float tiltSpeed;

	public float maxAngle;

	public float minAngle;

	public float currentAngle;

	private object remainingAngle;

	private object deltaAngle;

	private object shootFrom;

	public BarrelPitch_notwork ()
	{
		___initializer();
	}

	public void Start ()
	{
		this.shootFrom = this.transform.Find("shootFrom");
	}

	public void Update ()
	{
		if (UnityEngine.Input.GetButton("PitchUp"))
		{
			PitchMe("up");
		}
		else if (UnityEngine.Input.GetButton("PitchDown"))
		{
			PitchMe("down");
		}
	}

	public void PitchMe (object pitchDir)
	{
		object rotateDir;
		rotateDir = null;
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(pitchDir, "up"))
		{
			// Boxed sign applied to the capped step, so up raises currentAngle and down lowers it.
			rotateDir = 1;
		}
		else
		{
			rotateDir = -1;
		}
		this.deltaAngle = this.tiltSpeed * UnityEngine.Time.deltaTime;
		// Distance left to the limit in the chosen direction; the step is capped by it so the
		// angle lands exactly on the limit.
		this.remainingAngle = UnityEngine.Mathf.Abs((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(pitchDir, "up") ? this.maxAngle : this.minAngle) - this.currentAngle);
		// Example: at currentAngle 14.5 going up with tiltSpeed 50 and deltaTime 0.02, the raw
		// step is 1 and the remaining angle is 0.5. The step is therefore 0.5, and currentAngle
		// ends at 15.
		this.deltaAngle = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityEngine.Mathf.Min(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(this.deltaAngle), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(this.remainingAngle)), rotateDir);
		this.currentAngle = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", this.currentAngle, this.deltaAngle));
		this.transform.Rotate(((UnityEngine.Vector3) (Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityEngine.Vector3.right, this.deltaAngle))));
		Boo.Lang.Runtime.RuntimeServices.SetProperty(this.shootFrom, "eulerAngles", new UnityEngine.Vector3(this.transform.eulerAngles.x, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(this.shootFrom, "eulerAngles"), "y")), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(this.shootFrom, "eulerAngles"), "z"))));
	}

	public void Main ()
	{
	}

	internal void ___initializer ()
	{
		this.tiltRight = true;
		this.tiltSpeed = 50f;
		this.maxAngle = 15f;
		this.minAngle = -15f;
		this.currentAngle = 0f;
	}
}
