[System.Serializable]
public class sphereAI : UnityEngine.MonoBehaviour {
	public sphereAI ()
	{
	}

	public void destroy_sphere ()
	{
		UnityEngine.Object.Destroy(((UnityEngine.Object) (this.gameObject)));
	}

	public void Update ()
	{
		this.transform.Rotate(UnityEngine.Vector3.up * UnityEngine.Time.deltaTime * ((int) (30)));
	}

	public void Main ()
	{
	}
}
