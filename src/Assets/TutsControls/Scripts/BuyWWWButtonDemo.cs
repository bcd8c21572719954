using UnityEngine;

//opens the online store in the web browser

[System.Serializable]
public class BuyWWWButtonDemo : MonoBehaviour
{
	
	/// <summary>
	/// Unlike BuyWWWButton, this has no images to swap; a click only opens the store.
	/// </summary>
	public void OnMouseDown()
	{
		//open the online store...
		Application.OpenURL("http://store.example/turret_buy.aspx");
	}

	public void Main()
	{
		
	}
}
