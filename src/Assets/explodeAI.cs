/// <summary>
/// On its first collision, spawns explosionBombPrefab 2 units above the contact point, damages
/// nearby objects according to distance, then destroys its own GameObject. Start sets the peak
/// damage from GameManager.sel_diff, replacing the default of 100.
/// </summary>
[System.Serializable]
public class explodeAI : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform explosionBombPrefab;

	public float explosionRadius;

	public float explosionDamage;

	public explodeAI ()
	{
		___initializer();
	}

	public void Start ()
	{
		{
			int difficulty;
			difficulty = GameManager.sel_diff;
			if (difficulty == 1)
			{
				this.explosionDamage = 40f;
			}
			else if (difficulty == 2)
			{
				this.explosionDamage = 60f;
			}
			else if (difficulty == 3)
			{
				this.explosionDamage = 80f;
			}
			else if (difficulty == 4)
			{
				this.explosionDamage = 100f;
			}
			else
			{
				// Any difficulty other than 1 to 4 falls back to 60.
				this.explosionDamage = 60f;
			}
		}
	}

	public void OnCollisionEnter (UnityEngine.Collision collision)
	{
		object contact;
		contact = null;
		object hitPoint;
		hitPoint = null;
		contact = collision.contacts[0];
		// contact is a boxed ContactPoint, so its point is read by late binding, and hitPoint is
		// cast back to Vector3 below.
		hitPoint = Boo.Lang.Runtime.RuntimeServices.GetProperty(contact, "point");
		UnityEngine.Object.Instantiate(this.explosionBombPrefab, new UnityEngine.Vector3(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(hitPoint, "x")), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.GetProperty(hitPoint, "y"), 2)), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(hitPoint, "z"))), UnityEngine.Quaternion.identity);
		UnityEngine.Collider[] colliders;
		// Gathers every collider whose bounds touch a sphere of explosionRadius around the contact
		// point.
		colliders = UnityEngine.Physics.OverlapSphere(((UnityEngine.Vector3) (hitPoint)), this.explosionRadius);
		UnityEngine.Collider hit;
		UnityEngine.Vector3 closestPoint;
		float distance;
		float damage;
		int i;
		i = 0;
		while (i < colliders.Length)
		{
			hit = colliders[i];
			// Only colliders whose GameObject name contains "project" anywhere are scored.
			if (hit.transform.gameObject.name.IndexOf("project") > -1)
			{
				closestPoint = hit.ClosestPointOnBounds(((UnityEngine.Vector3) (hitPoint)));
				distance = UnityEngine.Vector3.Distance(closestPoint, ((UnityEngine.Vector3) (hitPoint)));
				// Damage falls off linearly with distance to the collider's nearest bound point.
				// For example, at radius 180 and distance 45, 1 − 0.25 = 0.75, and times 60 that
				// gives 45 after rounding.
				damage = 1f - UnityEngine.Mathf.Clamp01(distance / this.explosionRadius);
				damage *= this.explosionDamage;
				damage = UnityEngine.Mathf.Round(damage);
				// ApplyDamage is sent only when "turret" or "player" starts at index 2 or later in
				// the name, because IndexOf must exceed 1.
				if (hit.transform.gameObject.name.IndexOf("turret") > 1 || hit.transform.gameObject.name.IndexOf("player") > 1)
				{
					hit.transform.gameObject.SendMessage("ApplyDamage", damage);
				}
			}
			i++;
		}
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public void Main ()
	{
	}

	internal void ___initializer ()
	{
		this.explosionRadius = 180f;
		this.explosionDamage = 100f;
	}
}
