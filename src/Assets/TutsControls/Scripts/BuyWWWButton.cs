using UnityEngine;

//opens the online store in the web browser - shows demo or full version button textures

[System.Serializable]
public class BuyWWWButton : MonoBehaviour
{
	public Texture2D overStart;
	
	public Texture2D normalStart;
	
	public Texture2D overStartDemo;
	
	public Texture2D normalStartDemo;
	
	
	public void OnMouseDown()
	{
		//open the online store
		Application.OpenURL("http://store.example/turret_buy.aspx");
	}
	
	
	/// <summary>
	/// Start picks the demo or full image once. The hover handlers below must make the same
	/// GameManager.DEMO choice so that mouse exit restores the matching image.
	/// </summary>
	public void Start()
	{
		if(GameManager.DEMO)
		{
			guiTexture.texture = normalStartDemo;
		}else
			guiTexture.texture = normalStart;
	}
	
	
	//update hover action for demo and non-demo...
	public void OnMouseEnter()
	{
		if(GameManager.DEMO)
		{
			guiTexture.texture = overStartDemo;
		}else
			guiTexture.texture = overStart;
	}
	
	public void OnMouseExit()
	{
		if(GameManager.DEMO)
		{
			guiTexture.texture = normalStartDemo;
		}else
			guiTexture.texture = normalStart;
	}

	public void Main()
	{	
	}
}
