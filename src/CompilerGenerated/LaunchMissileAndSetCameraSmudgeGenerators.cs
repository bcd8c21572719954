/*
 * Coroutines for firing a missile and for changing the camera-smudge overlay. LaunchMissile's
 * enumerator updates GameManager's static missile counters and sound cue, then raycasts from the
 * camera to choose a target. It spawns the missile and a follow camera and sends each its target
 * by SendMessage. The enumerable wrappers store their arguments and hand out a fresh enumerator on
 * each GetEnumerator call. PlayMissileDeployed waits a delay before setting the turret sound cue,
 * and SetCameraSmudge swaps the overlay texture and ends a frame later.
 */
namespace CompilerGenerated {
	[System.Serializable]
	public class PlayMissileDeployed___generator186 : System.Collections.IEnumerable {
		public PlayMissileDeployed___generator186(object delay) {
			this.delay = delay;
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return new PlayMissileDeployed___generator186_Enumerator(delay);
		}

		protected object delay;
	}
	[System.Serializable]
	public class LaunchMissile___generator182 : System.Collections.IEnumerable {
		public LaunchMissile___generator182(FireProjectile owner) {
			this.owner = owner;
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return new LaunchMissile___generator182_Enumerator(owner);
		}

		protected FireProjectile owner;
	}
	[System.Serializable]
	internal class PlayMissileDeployed___generator186_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public PlayMissileDeployed___generator186_Enumerator(object delay) {
			this.delay = delay;
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				return Yield(1, new UnityEngine.WaitForSeconds(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(delay)));
			case 1:
				GameManager.playWhichTurretSound = "nukeDeployed";
				Yield(2, null);
				break;
			}
			return false;
		}

		protected object delay;
	}
	[System.Serializable]
	internal class LaunchMissile___generator182_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public LaunchMissile___generator182_Enumerator(FireProjectile owner) {
			this.owner = owner;
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				// The shot is marked as fired and in flight, and one missile is spent. checked
				// makes an Int32 underflow throw instead of wrapping.
				GameManager.playerFired = true;
				GameManager.playerProjectileInFlight = true;
				GameManager.missileAvailable = checked(GameManager.missileAvailable - 1);
				if (GameManager.nukeEnabled) {
					GameManager.nukeEnabled = false;
				}
				// The cue follows the count after the decrement. With 1 missile before firing the
				// count reaches 0 and the depleted cue is chosen; any other count picks the
				// deployed cue. Neither cue is set when can_sfx is false.
				if ((GameManager.missileAvailable == 0)) {
					if (GameManager.instance.can_sfx()) {
						GameManager.playWhichTurretSound = "missilesDepleated";
					}
				} else 			if (GameManager.instance.can_sfx()) {
					GameManager.playWhichTurretSound = "missileDeployed";
				}
				GameManager.instance.SetMissileIcon(GameManager.missileAvailable);
				if (GameManager.instance.can_sfx() && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(GameManager.nukeEnabled, true)) {
					return Yield(1, owner.StartCoroutine("PlayMissileDeployed", 0.5f));
				}
				break;
			case 1:
				break;
			default:
				return false;
			}
			// Both case 0 and case 1 reach this point, so targeting and spawning run once per
			// launch.
			target = (UnityEngine.Transform) null;
			absoluteTarget = new UnityEngine.Vector3();
			hit = new UnityEngine.RaycastHit();
			cameraPos = owner.transform.parent.position;
			cameraDir = owner.transform.parent.TransformDirection(UnityEngine.Vector3.forward);
			if (UnityEngine.Physics.Raycast(cameraPos, cameraDir, out hit, owner.maxTraceDistance)) {
				// A hit on an object whose name contains "Terrain" or "layer" (case-sensitive) is
				// treated like no hit and aims at missiletarget. Any other hit becomes a tracked
				// target with an exact aim point.
				if (hit.transform.name.IndexOf("Terrain") < 0 && hit.transform.name.IndexOf("layer") < 0) {
					target = hit.transform;
					absoluteTarget = hit.point;
				} else {
					absoluteTarget = owner.missiletarget.position;
				}
			} else {
				absoluteTarget = owner.missiletarget.position;
			}
			owner.___instantiatedMissile((UnityEngine.Rigidbody) UnityEngine.Object.Instantiate(owner.missile, owner.transform.position, owner.transform.rotation));
			// The missile camera spawns 2 units above the missile and 2 units toward negative
			// world Z from it, ignoring the launcher's rotation.
			owner.___instantiatedMissileCam((UnityEngine.Transform) UnityEngine.Object.Instantiate(owner.missileCam, new UnityEngine.Vector3(owner.___instantiatedMissile().transform.position.x, owner.___instantiatedMissile().transform.position.y + 2, owner.___instantiatedMissile().transform.position.z - 2), owner.transform.rotation));
			owner.___instantiatedMissileCam().SendMessage("SetTarget", owner.___instantiatedMissile());
			// This keeps the missile, which spawns at the launcher, from colliding with the
			// parent's collider.
			UnityEngine.Physics.IgnoreCollision(owner.___instantiatedMissile().collider, owner.transform.parent.collider);
			// Unity's bool conversion is false for a null or destroyed transform, so a tracked
			// target is sent only after a valid hit. The aim point is always sent.
			if (((bool)(target))) {
				owner.___instantiatedMissile().SendMessage("SetTarget", target);
			}
			owner.___instantiatedMissile().SendMessage("SetTargetAbsolutePosition", absoluteTarget);
			Yield(2, null);
			return false;
		}

		protected UnityEngine.Transform target;
		protected UnityEngine.Vector3 absoluteTarget;
		protected UnityEngine.RaycastHit hit;
		protected UnityEngine.Vector3 cameraPos;
		protected UnityEngine.Vector3 cameraDir;
		protected FireProjectile owner;
	}
	[System.Serializable]
	internal class SetCameraSmudge___generator187_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public SetCameraSmudge___generator187_Enumerator(object which, SetSmudge owner) {
			this.which = which;
			this.owner = owner;
		}

		/// <summary>
		/// Only state 0 does any work. States 1 to 11, set after a level texture is chosen, end at
		/// the next call after a one-frame pause, and state 12 ends at once.
		/// </summary>
		public override bool MoveNext() {
			switch(_state) {
			case 0:
				break;
			case 12:
				return false;
			default:
				Yield(12, null);
				return false;
			}
			// A level below old_smudge is ignored while megahealthAvailable is true. For example,
			// with old_smudge 5 and megahealth available, which 3 changes nothing, but which 7
			// stores 7 and shows cameraSmudge7.
			if (!(((Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", which, owner.old_smudge)) && GameManager.megahealthAvailable)))) {
				owner.old_smudge = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(which);
				smudge = which;
				// Only levels 0 to 10 pick a texture and pause a frame. Any other level is still
				// stored in old_smudge, but the current texture stays and the coroutine ends at
				// once.
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(smudge, 0)) {
					owner.guiTexture.texture = owner.cameraSmudge0;
					return Yield(1, null);
				} else 				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(smudge, 1)) {
					owner.guiTexture.texture = owner.cameraSmudge1;
					return Yield(2, null);
				} else 				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(smudge, 2)) {
					owner.guiTexture.texture = owner.cameraSmudge2;
					return Yield(3, null);
				} else 				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(smudge, 3)) {
					owner.guiTexture.texture = owner.cameraSmudge3;
					return Yield(4, null);
				} else 				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(smudge, 4)) {
					owner.guiTexture.texture = owner.cameraSmudge4;
					return Yield(5, null);
				} else 				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(smudge, 5)) {
					owner.guiTexture.texture = owner.cameraSmudge5;
					return Yield(6, null);
				} else 				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(smudge, 6)) {
					owner.guiTexture.texture = owner.cameraSmudge6;
					return Yield(7, null);
				} else 				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(smudge, 7)) {
					owner.guiTexture.texture = owner.cameraSmudge7;
					return Yield(8, null);
				} else 				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(smudge, 8)) {
					owner.guiTexture.texture = owner.cameraSmudge8;
					return Yield(9, null);
				} else 				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(smudge, 9)) {
					owner.guiTexture.texture = owner.cameraSmudge9;
					return Yield(10, null);
				} else 				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(smudge, 10)) {
					owner.guiTexture.texture = owner.cameraSmudge10;
					return Yield(11, null);
				}
			}
			Yield(12, null);
			return false;
		}

		protected object smudge;
		protected object which;
		protected SetSmudge owner;
	}
}
