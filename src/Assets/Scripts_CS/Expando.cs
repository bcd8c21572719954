using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public partial class Expando : MonoBehaviour {
	public float explosionRadius = 8.0f;
	public float expansionSpeed = 0.1f;
	public float fadeRate = 10.0f;
	public float fadeStartSize = 5.0f;
	public Transform debris;
	private float t = 0.0f;
	private float fadeTimer = 0.0f;
	private float _alpha = 1.0f;
	private Material[] mats;
	public void Start()  {

		if(GameManager.instance.can_sfx()) {
			this.audio.Play();
		}
		
		
	}
	public IEnumerator Grow() {
		while(t < explosionRadius) {
			if(this!=null) {
				this.transform.localScale = new Vector3(t,t,t);
				t += (expansionSpeed * Time.timeScale);
				yield return null;
			} else {
				break;
			}
		}
		yield return null;
	}

	public IEnumerator FadeOut() {
		while(fadeTimer < fadeStartSize) {
			yield return null;
			fadeTimer += (Time.deltaTime * 1);
		}
		yield return null;
	}

	public IEnumerator Fade() {
		while(this!=null && _alpha - (fadeRate * Time.deltaTime) > 0.0f) {
			_alpha = _alpha - (fadeRate * Time.deltaTime);
			mats[0].color = new Color(1, 1, 0.9568627f,_alpha);
			yield return null;
		}
		Destroy(gameObject);
		yield return null;
	}

	public IEnumerator Main() {
		Instantiate(debris,this.transform.position,Quaternion.identity);
		StartCoroutine(Grow());
		while(true) {
			yield return null;
		}
	}

}
