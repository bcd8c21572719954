using UnityEngine;

[System.Serializable]
public class GUIBox : MonoBehaviour {
	private GameObject center;
	private GameObject top;
	private GameObject bottom;
	private GameObject right;
	private GameObject left;
	private GameObject topLeft;
	private GameObject topRight;
	private GameObject bottomRight;
	private GameObject bottomLeft;
	public bool useCenter = false;
	public bool grow = false;
	public float growTime;
	public float targetHeight;
	public float targetWidth;
	private float width = 0;
	private float height = 0;
	private float timer = 0;
	private float timerToGrown = 0;
	private bool grown = false;
	private bool names = false;
	public bool instantiateContent = false;
	public GameObject contentPrefab;
	
	public void Update()  {
		timerToGrown += Time.deltaTime;
		if(timerToGrown >= growTime && grown == false && instantiateContent) {
			var o = Instantiate(contentPrefab, transform.position, transform.rotation) as GameObject;
			o.transform.parent = transform;
			o.transform.localPosition = new Vector3 (width / 2 ,height*-1/2,0);
			grown = true;
		}
		if(names == false) {
			if(useCenter) {
				center = GameObject.Find (name+"/Center");
			}
			top = GameObject.Find (name+"/Top");
			bottom = GameObject.Find (name+"/Bottom");
			left = GameObject.Find (name+"/Left");
			right = GameObject.Find (name+"/Right");
			topLeft = GameObject.Find (name+"/Top Left");
			topRight = GameObject.Find (name+"/Top Right");
			bottomRight = GameObject.Find (name+"/Bottom Right");
			bottomLeft = GameObject.Find (name+"/Bottom Left");
			names = true;
		}
		if(width != targetWidth || height != targetHeight) {
			if(grow) {
				width = Mathf.Lerp(width,targetWidth,timer);
				height = Mathf.Lerp(height,targetHeight,timer);
				timer += Time.deltaTime/growTime;
			} else {
				width = targetWidth;
				height = targetHeight;
			}
			
			if(useCenter) {
				center.transform.localPosition = new Vector3 (width / 2 ,height*-1/2,0);
			}
			if(useCenter) {
				Vector3 centerScaleX = center.transform.localScale;
				centerScaleX.x = width-1;
				center.transform.localScale = centerScaleX;
			}
			if(useCenter) {
				Vector3 centerScaleY = center.transform.localScale;
				centerScaleY.y = height-1;
				center.transform.localScale = centerScaleY;
			}
			topLeft.transform.localPosition = new Vector3 (0 ,0,0);
			topRight.transform.localPosition = new Vector3 (width ,0,0);
			bottomLeft.transform.localPosition = new Vector3 (0 ,height*-1,0);
			bottomRight.transform.localPosition = new Vector3 (width ,height*-1,0);
			top.transform.localPosition = new Vector3 (width / 2 ,0,0);
			Vector3 topScale = top.transform.localScale;
			topScale.x = width-1;
			top.transform.localScale = topScale;
			bottom.transform.localPosition = new Vector3 (width / 2 ,height*-1,0);
			Vector3 bottomScale = bottom.transform.localScale;
			bottomScale.x = width-1;
			bottom.transform.localScale = bottomScale;
			left.transform.localPosition = new Vector3 (0,height*-1/2,0);
			Vector3 leftScale = left.transform.localScale;
			leftScale.y = height-1;
			left.transform.localScale = leftScale;
			right.transform.localPosition = new Vector3 (width,height*-1/2,0);
			Vector3 rightScale = right.transform.localScale;
			rightScale.y = height-1;
			right.transform.localScale = rightScale;
		}
	}

	public void Main() {
	}

}
