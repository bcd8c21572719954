namespace CompilerGenerated {
	[System.Serializable]
	public class ArmMegaBlast___generator181 : System.Collections.IEnumerable {
		public ArmMegaBlast___generator181(FireProjectile owner) {
			this.owner = owner;
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return new ArmMegaBlast___generator181_Enumerator(owner);
		}

		protected FireProjectile owner;
	}
	[System.Serializable]
	public class Fire___generator183 : System.Collections.IEnumerable {
		public Fire___generator183(FireProjectile owner) {
			this.owner = owner;
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return new Fire___generator183_Enumerator(owner);
		}

		protected FireProjectile owner;
	}
	[System.Serializable]
	public class PlayNukeEnabled___generator184 : System.Collections.IEnumerable {
		public PlayNukeEnabled___generator184(object delay) {
			this.delay = delay;
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return new PlayNukeEnabled___generator184_Enumerator(delay);
		}

		protected object delay;
	}
	[System.Serializable]
	internal class ArmMegaBlast___generator181_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public ArmMegaBlast___generator181_Enumerator(FireProjectile owner) {
			this.owner = owner;
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				if (GameManager.nukeAvailable > 0 && !GameManager.nukeEnabled) {
					GameManager.nukeEnabled = true;
					GameManager.nukeAvailable = checked(GameManager.nukeAvailable - 1);
					GameManager.instance.SetMegaBlastIcon(GameManager.nukeAvailable);
					if (GameManager.instance.can_sfx()) {
						return Yield(1, owner.StartCoroutine("PlayNukeEnabled", 0.5f));
					}
				}
				break;
			case 1:
				break;
			default:
				return false;
			}
			Yield(2, null);
			return false;
		}

		protected FireProjectile owner;
	}
	[System.Serializable]
	internal class Fire___generator183_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public Fire___generator183_Enumerator(FireProjectile owner) {
			this.owner = owner;
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				GameManager.playerFired = true;
				GameManager.playerProjectileInFlight = true;
				GameManager.shotsFired = checked(GameManager.shotsFired + 1);
				owner.___instantiatedProjectile((UnityEngine.Rigidbody) UnityEngine.Object.Instantiate(owner.projectile, owner.transform.position, owner.transform.rotation));
				owner.___instantiatedProjectile().velocity = owner.transform.TransformDirection(new UnityEngine.Vector3(0, 0, FireProjectile.muzzleVelocity * owner.initialSpeed));
				UnityEngine.Physics.IgnoreCollision(owner.___instantiatedProjectile().collider, owner.transform.parent.collider);
				owner.___instantiatedcoolcam((UnityEngine.Transform) UnityEngine.Object.Instantiate(owner.coolcam, new UnityEngine.Vector3(owner.___instantiatedProjectile().transform.position.x, owner.___instantiatedProjectile().transform.position.y + 2, owner.___instantiatedProjectile().transform.position.z - 2), owner.transform.rotation));
				if (GameManager.nukeEnabled && GameManager.instance.can_sfx()) {
					return Yield(1, owner.StartCoroutine("PlayNukeDeployed", 0.5f));
				}
				break;
			case 1:
				break;
			default:
				return false;
			}
			Yield(2, null);
			return false;
		}

		protected FireProjectile owner;
	}
	[System.Serializable]
	internal class PlayNukeEnabled___generator184_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public PlayNukeEnabled___generator184_Enumerator(object delay) {
			this.delay = delay;
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				return Yield(1, new UnityEngine.WaitForSeconds(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(delay)));
			case 1:
				GameManager.playWhichTurretSound = "nukeEnabled";
				Yield(2, null);
				break;
			}
			return false;
		}

		protected object delay;
	}
}
