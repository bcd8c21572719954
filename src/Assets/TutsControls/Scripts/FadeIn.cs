using UnityEngine;

//attached to gamelevels within game

[System.Serializable]
public class FadeIn : MonoBehaviour
{
public void Main()
{	
}
}
