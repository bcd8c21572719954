/// <summary>
/// Shakes the object after SetHit. Each Update moves the local y along a sine wave and sets the z
/// euler angle along a slower sine. Once numberOfWobbles full cycles have run, both go back to the
/// resting values that SetHit saved. Each completed cycle multiplies the amplitude by
/// distanceDecrease, so the defaults give 0.8, then 0.4, then 0.2.
/// </summary>
[System.Serializable]
public class CameraShake : UnityEngine.MonoBehaviour {
	public float startingWobbleDistance;

	public float distanceDecrease;

	public float wobbleSpeed;

	public int numberOfWobbles;

	public float tiltAmplifier;

	private bool isHit;

	private float hitTime;

	private float tiltHitTime;

	private float originalPosition;

	private float originalTilt;

	private float wobbleDistance;

	private int wobbleNumber;

	private object originalpos;

	private object originalrot;

	public CameraShake ()
	{
		___initializer();
	}

	public void Start ()
	{
		this.originalpos = this.transform.position;
		this.originalrot = this.transform.rotation;
	}

	public void Update ()
	{
		if (this.isHit)
		{
			float wobbleAmountThisFrame;
			// One y cycle ends when this value passes 2π; at wobbleSpeed 55 that takes about 0.114
			// s.
			wobbleAmountThisFrame = (UnityEngine.Time.time - this.hitTime) * this.wobbleSpeed;
			float tiltAmountThisFrame;
			// tiltHitTime is reset only in SetHit, so the tilt phase runs across the whole shake
			// and not once per cycle.
			tiltAmountThisFrame = (UnityEngine.Time.time - this.tiltHitTime) * this.wobbleSpeed;
			float newY;
			newY = this.originalPosition + UnityEngine.Mathf.Sin(wobbleAmountThisFrame) * this.wobbleDistance;
			UnityEngine.Vector3 localPos;
			localPos = this.transform.localPosition;
			localPos.y = newY;
			this.transform.localPosition = localPos;
			float newZ;
			// Dividing by twice the wobble count stretches the tilt. With 3 wobbles the shake
			// lasts about 3 × 0.114 = 0.343 s, and 0.343 × 55 / 6 ≈ π, so the tilt makes one half
			// sine, up to tiltAmplifier degrees and back.
			newZ = this.originalTilt + UnityEngine.Mathf.Sin(tiltAmountThisFrame / checked(this.numberOfWobbles * 2)) * this.tiltAmplifier;
			UnityEngine.Vector3 angles;
			angles = this.transform.eulerAngles;
			angles.z = newZ;
			this.transform.eulerAngles = angles;
			if (wobbleAmountThisFrame > (UnityEngine.Mathf.PI * 2))
			{
				// Restarting hitTime begins the next y cycle from phase 0, while the tilt phase
				// keeps running.
				this.hitTime = UnityEngine.Time.time;
				this.wobbleDistance *= this.distanceDecrease;
				this.wobbleNumber = checked(this.wobbleNumber - 1);
				if (this.wobbleNumber == 0)
				{
					this.isHit = false;
					localPos = this.transform.localPosition;
					localPos.y = this.originalPosition;
					this.transform.localPosition = localPos;
					angles = this.transform.eulerAngles;
					angles.z = this.originalTilt;
					this.transform.eulerAngles = angles;
				}
			}
		}
	}

	public void SetHit ()
	{
		// The rest pose is captured only when no shake is running, so a hit during a shake
		// restarts the count but keeps the true rest pose, not a displaced one.
		if (!(this.isHit))
		{
			this.originalPosition = this.transform.localPosition.y;
			this.originalTilt = this.transform.eulerAngles.z;
		}
		this.isHit = true;
		this.hitTime = UnityEngine.Time.time;
		this.tiltHitTime = UnityEngine.Time.time;
		this.wobbleNumber = this.numberOfWobbles;
		this.wobbleDistance = this.startingWobbleDistance;
	}

	public void Main ()
	{
	}

	internal void ___initializer ()
	{
		this.isHit = false;
		this.hitTime = 0f;
		this.tiltHitTime = 0f;
		this.originalPosition = 0f;
		this.originalTilt = 0f;
		this.wobbleDistance = 0f;
		this.wobbleNumber = 0;
		this.startingWobbleDistance = 0.8f;
		this.distanceDecrease = 0.5f;
		this.wobbleSpeed = 55f;
		this.numberOfWobbles = 3;
		this.tiltAmplifier = 1.8f;
	}
}
