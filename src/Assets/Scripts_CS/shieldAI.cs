using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public partial class shieldAI : MonoBehaviour {
	private float shield = 0;
	private float lastHit = 0;

	public IEnumerator fader(System.Object s) {
		while(true) {
			while((int)shield < 100) {
				shield = shield + 1f * Time.deltaTime;
				yield return null;
			}
			shield = 100;
			yield return null;
		}
	}

	public IEnumerator Start() {
		yield return new WaitForSeconds(GameManager.shieldTime);
		GameManager.shieldState = false;
		GameManager.shieldAvailable = false;
		GameManager.instance.SetBonusIcon("shield", "off");
		Destroy(gameObject);
	}

	public IEnumerator Main() {
		StartCoroutine(fader(this));
		while(true) {
			if(lastHit > 100) {
				shield = 0;
				lastHit = 4;
			}
			yield return null;
			lastHit = lastHit + 1f * Time.deltaTime;
		}
	}

}
