/*
 * Timed scene-change coroutines and a screen fade. Most enumerators wait a fixed or caller-given
 * number of seconds and then load a scene, quit, or start a fade, adjusting cursor visibility,
 * audio and GameManager results along the way. DoFade keeps its owner alive across the load,
 * raises the owner's guiElement alpha from 0 to 1 over fadeLength, and loads the level. It then
 * lowers the alpha back to 0 over the same length and destroys the owner. In each enumerator, a
 * last Yield to a state with no case makes later MoveNext calls return false.
 */
namespace CompilerGenerated {
	[System.Serializable]
	internal class Waiting___generator156_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public Waiting___generator156_Enumerator(object t, string level, GameManager owner) {
			this.t = t;
			this.level = level;
			this.owner = owner;
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				// t arrives boxed and is converted to float. WaitForSeconds counts scaled time, so
				// the delay stretches or shrinks with Time.timeScale.
				return Yield(1, new UnityEngine.WaitForSeconds(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(t)));
			case 1:
				UnityEngine.Application.LoadLevel(level);
				UnityEngine.Screen.showCursor = false;
				owner.StopGameAudio();
				owner.PlayMenuAudio();
				Yield(2, null);
				break;
			}
			return false;
		}

		protected object t;
		protected string level;
		protected GameManager owner;
	}
	[System.Serializable]
	internal class WaitingTimeOut___generator158_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public WaitingTimeOut___generator158_Enumerator(object t, string level) {
			this.t = t;
			this.level = level;
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				return Yield(1, new UnityEngine.WaitForSeconds(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(t)));
			case 1:
				// The load goes through LevelLoadFade with a black, half-second fade instead of
				// loading directly.
				LevelLoadFade.FadeAndLoadLevel(level, UnityEngine.Color.black, 0.5f);
				UnityEngine.Screen.showCursor = false;
				Yield(2, null);
				break;
			}
			return false;
		}

		protected object t;
		protected string level;
	}
	[System.Serializable]
	internal class Waiting___generator172_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public Waiting___generator172_Enumerator() {
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				// timeScale is reset to 1 before the wait, so the 2-second wait is normal game
				// seconds even if the game had been slowed or sped up.
				UnityEngine.Time.timeScale = 1f;
				return Yield(1, new UnityEngine.WaitForSeconds(2f));
			case 1:
				UnityEngine.Screen.showCursor = true;
				GameManager.instance.StopResetTimer();
				if (GameManager.instance.can_music()) {
					GameManager.instance.StopGameAudio();
					GameManager.instance.PlayMenuAudio();
				}
				// playerDead decides the outcome. True records a loss and loads "GameScore"; false
				// records a win and loads "GameYouWon". CalculateGameScore runs after the load
				// request either way.
				if (GameManager.playerDead) {
					GameManager.youWon = false;
					UnityEngine.Application.LoadLevel("GameScore");
				} else {
					GameManager.youWon = true;
					UnityEngine.Application.LoadLevel("GameYouWon");
				}
				GameManager.instance.CalculateGameScore();
				Yield(2, null);
				break;
			}
			return false;
		}
	}
	[System.Serializable]
	internal class SpeedUpWait___generator173_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public SpeedUpWait___generator173_Enumerator() {
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				// This uses the same timeScale reset as the plain wait, then always records a loss
				// after 3 seconds.
				UnityEngine.Time.timeScale = 1f;
				return Yield(1, new UnityEngine.WaitForSeconds(3f));
			case 1:
				GameManager.youWon = false;
				GameManager.instance.CalculateGameScore();
				UnityEngine.Application.LoadLevel("GameScore");
				Yield(2, null);
				break;
			}
			return false;
		}
	}
	[System.Serializable]
	internal class DoFade___generator157_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public DoFade___generator157_Enumerator(object level, float fadeLength, bool destroyTexture, LevelLoadFade owner) {
			this.level = level;
			this.fadeLength = fadeLength;
			this.destroyTexture = destroyTexture;
			this.owner = owner;
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				// The owner must survive the LoadLevel in state 2, or the fade-out half would stop
				// with the old scene.
				UnityEngine.Object.DontDestroyOnLoad(owner.gameObject);
				startAlpha = 0;
				startColor = Boo.Lang.Runtime.RuntimeServices.GetProperty(owner.guiElement, "color");
				// Color is a struct, so setting its alpha changes a copy. The propagate call
				// writes that copy back to guiElement.color; without it the alpha change would not
				// reach the element.
				Boo.Lang.Runtime.RuntimeServices.SetProperty(startColor, "a", startAlpha);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(owner.guiElement, "color", startColor)});
				time = 0f;
				return FadeInStep();
			case 1:
				return FadeInStep();
			case 2:
				// The level loads only after the fade-in has reached full alpha. level stays an
				// object, and the call is resolved at run time.
				UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.Application), "LoadLevel", new System.Object[]{level}, typeof(UnityEngine.MonoBehaviour));
				time = 0f;
				return FadeOutStep();
			case 3:
				return FadeOutStep();
			case 4:
				UnityEngine.Object.Destroy(owner.gameObject);
				// destroyTexture decides whether guiElement's texture object is destroyed along
				// with the owner.
				if (destroyTexture) {
					UnityEngine.Object.Destroy(((UnityEngine.Object)(UnityScript.Lang.UnityRuntimeServices.ImplicitCast(Boo.Lang.Runtime.RuntimeServices.GetProperty(owner.guiElement, "texture"), typeof(UnityEngine.Object)))));
				}
				Yield(5, null);
				break;
			}
			return false;
		}

		private bool FadeInStep() {
			// Each frame adds the scaled deltaTime and maps time onto 0..1. With fadeLength 0.5
			// and time 0.25, the alpha is 0.5.
			if (time < fadeLength) {
				time += UnityEngine.Time.deltaTime;
				fadeInAlpha = UnityEngine.Mathf.InverseLerp(0f, fadeLength, time);
				fadeInColor = Boo.Lang.Runtime.RuntimeServices.GetProperty(owner.guiElement, "color");
				Boo.Lang.Runtime.RuntimeServices.SetProperty(fadeInColor, "a", fadeInAlpha);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(owner.guiElement, "color", fadeInColor)});
				return Yield(1, null);
			}
			// Once time reaches fadeLength, the alpha is set to exactly 1. This also covers a
			// fadeLength of 0 or less, where the loop never runs. One more frame passes before
			// state 2 loads the level.
			fullAlpha = 1;
			fullColor = Boo.Lang.Runtime.RuntimeServices.GetProperty(owner.guiElement, "color");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(fullColor, "a", fullAlpha);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(owner.guiElement, "color", fullColor)});
			return Yield(2, null);
		}

		private bool FadeOutStep() {
			if (time < fadeLength) {
				time += UnityEngine.Time.deltaTime;
				// Reversed bounds make the alpha fall. With fadeLength 0.5 and time 0.125, the
				// alpha is 0.75.
				fadeOutAlpha = UnityEngine.Mathf.InverseLerp(fadeLength, 0f, time);
				fadeOutColor = Boo.Lang.Runtime.RuntimeServices.GetProperty(owner.guiElement, "color");
				Boo.Lang.Runtime.RuntimeServices.SetProperty(fadeOutColor, "a", fadeOutAlpha);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(owner.guiElement, "color", fadeOutColor)});
				return Yield(3, null);
			}
			endAlpha = 0;
			endColor = Boo.Lang.Runtime.RuntimeServices.GetProperty(owner.guiElement, "color");
			Boo.Lang.Runtime.RuntimeServices.SetProperty(endColor, "a", endAlpha);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(owner.guiElement, "color", endColor)});
			return Yield(4, null);
		}

		protected float time;
		protected int startAlpha;
		protected object startColor;
		protected float fadeInAlpha;
		protected object fadeInColor;
		protected int fullAlpha;
		protected object fullColor;
		protected float fadeOutAlpha;
		protected object fadeOutColor;
		protected int endAlpha;
		protected object endColor;
		protected object level;
		protected float fadeLength;
		protected bool destroyTexture;
		protected LevelLoadFade owner;
	}
	[System.Serializable]
	internal class Waiting___generator192_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public Waiting___generator192_Enumerator() {
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				return Yield(1, new UnityEngine.WaitForSeconds(10f));
			case 1:
				LevelLoadFade.FadeAndLoadLevel("GameScore", UnityEngine.Color.black, 0.5f);
				Yield(2, null);
				break;
			}
			return false;
		}
	}
	[System.Serializable]
	internal class Waiting___generator193_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public Waiting___generator193_Enumerator() {
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				return Yield(1, new UnityEngine.WaitForSeconds(5f));
			case 1:
				UnityEngine.Application.Quit();
				Yield(2, null);
				break;
			}
			return false;
		}
	}
	[System.Serializable]
	internal class Waiting___generator194_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public Waiting___generator194_Enumerator() {
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				return Yield(1, new UnityEngine.WaitForSeconds(5f));
			case 1:
				// A sel_diff of 0 returns to "GameStart"; any other value goes to "GameScore".
				if (GameManager.sel_diff == 0) {
					UnityEngine.Application.LoadLevel("GameStart");
				} else {
					UnityEngine.Application.LoadLevel("GameScore");
				}
				Yield(2, null);
				break;
			}
			return false;
		}
	}
}
