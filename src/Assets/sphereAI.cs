/// <summary>
/// Spins its object about its own up axis at 30 degrees per second, and destroys its GameObject
/// when destroy_sphere is called.
/// </summary>
[System.Serializable]
public class sphereAI : UnityEngine.MonoBehaviour {
	public sphereAI ()
	{
	}

	public void destroy_sphere ()
	{
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public void Update ()
	{
		this.transform.Rotate(UnityEngine.Vector3.up * UnityEngine.Time.deltaTime * 30);
	}

	public void Main ()
	{
	}
}
