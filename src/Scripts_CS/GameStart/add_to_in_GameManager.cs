using UnityEngine;
using System.Collections;

[System.Serializable]
public class add_to_in_GameManager : MonoBehaviour {
	public static Hashtable pbSettings = new Hashtable();
	
	public void Start()  {
		pbSettings["glowOn"] = PlayerPrefs.GetInt("glowOn", 1);
		pbSettings["motionBlurOn"] = PlayerPrefs.GetInt("motionBlurOn", 0);
	}

	public void Main() {
	}

}
