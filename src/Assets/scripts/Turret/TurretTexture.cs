using UnityEngine;

//receives "ChangeTexture" from TurretGameLogic and CPUTowerGameLogic: puts the turret's (damage) texture on its renderer

//attached to: each turret prefab, beside its game logic

[System.Serializable]
public class TurretTexture : MonoBehaviour
{
	public void ChangeTexture(Texture tex)
	{
		renderer.material.mainTexture = tex;
	}

	public void Main()
	{
	}
}
