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
			wobbleAmountThisFrame = (UnityEngine.Time.time - this.hitTime) * this.wobbleSpeed;
			float tiltAmountThisFrame;
			tiltAmountThisFrame = (UnityEngine.Time.time - this.tiltHitTime) * this.wobbleSpeed;
			float newY;
			newY = ((float) (this.originalPosition + UnityEngine.Mathf.Sin(wobbleAmountThisFrame) * this.wobbleDistance));
			UnityEngine.Vector3 localPos;
			localPos = this.transform.localPosition;
			localPos.y = newY;
			this.transform.localPosition = localPos;
			float newZ;
			newZ = ((float) (this.originalTilt + UnityEngine.Mathf.Sin(tiltAmountThisFrame / checked(this.numberOfWobbles * 2)) * this.tiltAmplifier));
			UnityEngine.Vector3 angles;
			angles = this.transform.eulerAngles;
			angles.z = newZ;
			this.transform.eulerAngles = angles;
			if (wobbleAmountThisFrame > (UnityEngine.Mathf.PI * 2))
			{
				this.hitTime = ((float) (UnityEngine.Time.time));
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
		if (!(this.isHit))
		{
			this.originalPosition = this.transform.localPosition.y;
			this.originalTilt = this.transform.eulerAngles.z;
		}
		this.isHit = true;
		this.hitTime = ((float) (UnityEngine.Time.time));
		this.tiltHitTime = ((float) (UnityEngine.Time.time));
		this.wobbleNumber = this.numberOfWobbles;
		this.wobbleDistance = this.startingWobbleDistance;
	}

	public void Main ()
	{
	}

	internal void ___initializer ()
	{
		this.isHit = false;
		this.hitTime = ((float) (0));
		this.tiltHitTime = ((float) (0));
		this.originalPosition = ((float) (0));
		this.originalTilt = ((float) (0));
		this.wobbleDistance = ((float) (0));
		this.wobbleNumber = 0;
		this.startingWobbleDistance = ((float) (0.8f));
		this.distanceDecrease = ((float) (0.5f));
		this.wobbleSpeed = ((float) (55));
		this.numberOfWobbles = 3;
		this.tiltAmplifier = ((float) (1.8f));
	}
}
