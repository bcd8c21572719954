/*
 * Shuts down the owner's camera object with a noise-camera cut. When Time.timeScale is exactly 3,
 * it shows the noise camera, clears the HUD text and destroys the object at once, leaving the
 * noise camera on. Otherwise it sets killingMe and waits 2 seconds, then puts the noise camera in
 * front and owner.cam behind. After 0.5 seconds more, it hides the noise camera and destroys the
 * object.
 */
namespace CompilerGenerated {
	[System.Serializable]
	internal class killme___generator188_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public killme___generator188_Enumerator(coolCamControl owner) {
			this.owner = owner;
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				if ((UnityEngine.Time.timeScale == 3f)) {
					owner.___noiseCam().camera.enabled = true;
					owner.___noiseCam().camera.depth = 1f;
					owner.___coolHUD().guiText.text = "";
					UnityEngine.Object.Destroy(owner.transform.gameObject);
					Yield(3, null);
					return false;
				}
				owner.___killingMe(true);
				return Yield(1, new UnityEngine.WaitForSeconds(2f));
			case 1:
				owner.___coolHUD().guiText.text = "";
				owner.___noiseCam().camera.enabled = true;
				owner.___noiseCam().camera.depth = 1f;
				owner.cam.depth = -1f;
				return Yield(2, new UnityEngine.WaitForSeconds(0.5f));
			case 2:
				owner.___noiseCam().camera.enabled = false;
				owner.___noiseCam().camera.depth = -1f;
				UnityEngine.Object.Destroy(owner.transform.gameObject);
				Yield(3, null);
				break;
			}
			return false;
		}

		protected coolCamControl owner;
	}
}
