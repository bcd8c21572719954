using UnityEngine;

//attached to: main_camera in each gamolevel

[System.Serializable]
public class SetCursor: MonoBehaviour
{
	
	public void Awake()
	{
	    //show the cursor...
		Screen.showCursor = true;
	}
	
	public void Main()
	{
	}
}
