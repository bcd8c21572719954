using UnityEngine;

[System.Serializable]
public class FramesPerSecond : MonoBehaviour {
	private float accum = 0.0f;
	private int frames = 0;
	private float timeleft;
	public float updateInterval = 0.5f;
	
	// An initialization function that is called when the script first runs...
	public void Start()  {
		if(!guiText) {
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}
	
	// Update is called once per frame
	public void Update()  {
		// Controls FPS Counter.
		if(GameManager.pausing) {
			this.guiText.text = "GAME PAUSED";
		} else {
			timeleft -= Time.deltaTime;
			accum += (Time.timeScale/Time.deltaTime);
			++frames;
			// Grab new FPS every 'updateInterval' seconds
			if(timeleft <= 0.0f) {
				if (GameManager.go_fps != 0) {
					this.guiText.text = "FPS " + Mathf.Round(accum/frames);
				} else {
					this.guiText.text = "";
				}
				timeleft = updateInterval;
				accum = 0.0f;
				frames = 0;
			}
		}
	}
	
	public void Main() {
	}

}
