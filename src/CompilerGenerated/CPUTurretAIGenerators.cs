namespace CompilerGenerated {
	// callable() as void: FindThePlayerAndKillTheBastard, FindUsATurret (CPUTurretAI.targetSelectState)
	public delegate void ___callable86();
	// callable(CPUTurretAI) as void: what Update runs with the turret every shotDelay (CPUTurretAI.controlState)
	public delegate void ___callable87(CPUTurretAI t);
	[System.Serializable]
	public class Start___generator174 : System.Collections.IEnumerable {
		public Start___generator174(CPUTurretAI owner) {
			this.owner = owner;
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return new Start___generator174_Enumerator(owner);
		}

		protected CPUTurretAI owner;
	}
	[System.Serializable]
	public class ShotDelay___generator175 : System.Collections.IEnumerable {
		public ShotDelay___generator175(CPUTurretAI owner) {
			this.owner = owner;
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return new ShotDelay___generator175_Enumerator(owner);
		}

		protected CPUTurretAI owner;
	}
	[System.Serializable]
	public class KillATurret___generator178 : System.Collections.IEnumerable {
		public KillATurret___generator178(object wind, CPUTurretAI owner) {
			this.wind = wind;
			this.owner = owner;
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return new KillATurret___generator178_Enumerator(wind, owner);
		}

		protected object wind;
		protected CPUTurretAI owner;
	}
	// Waits the hunt delay, picks the target, turns to it and starts the hunt: Update then runs controlState.
	[System.Serializable]
	internal class Start___generator174_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public Start___generator174_Enumerator(CPUTurretAI owner) {
			this.owner = owner;
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				return Yield(1, new UnityEngine.WaitForSeconds(owner.___huntDelay()));
			case 1:
				Boo.Lang.Runtime.RuntimeServices.InvokeCallable(owner.___targetSelectState(), new object[0]);
				owner.SetTurretRotation();
				owner.SetInitialVelocityForFirstShot();
				if ((GameManager.gameWind != 0)) {
					owner.___controlState(new ___callable87(___closure176));
				} else {
					owner.___controlState(new ___callable87(___closure177));
				}
				owner.___timeToKill(true);
				Yield(2, null);
				break;
			}
			return false;
		}

		internal static void ___closure176(CPUTurretAI t) {
			t.HasWind();
		}

		internal static void ___closure177(CPUTurretAI t) {
			t.HasNoWind();
		}

		protected CPUTurretAI owner;
	}
	[System.Serializable]
	internal class ShotDelay___generator175_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public ShotDelay___generator175_Enumerator(CPUTurretAI owner) {
			this.owner = owner;
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				return Yield(1, new UnityEngine.WaitForSeconds(owner.shotDelay));
			case 1:
				Yield(2, null);
				break;
			}
			return false;
		}

		protected CPUTurretAI owner;
	}
	// One shot a tick (Update runs it while no shell of this turret flies). A gone target is replaced (a player-hunter
	// then hunts turrets: FindThePlayerAndKillTheBastard fails without a player). The first shot at a target is random;
	// then range goes with velocity squared, so velocity is scaled by the root of target over impact range, damped at
	// random by the dumbness (never overshooting on flat ground) up to the band's full speed (maxMuzzleVelocity
	// without the dumbness), past which the barrel turns to 45 degrees. Wind: it also turns by the sideways miss.
	[System.Serializable]
	internal class KillATurret___generator178_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public KillATurret___generator178_Enumerator(object wind, CPUTurretAI owner) {
			this.wind = wind;
			this.owner = owner;
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				barrel = owner.___turretChild().Find("barrel");
				mode = "random";
				if (!owner.TurretExistStill()) {
					owner.SetTargetSelectState("");
					Boo.Lang.Runtime.RuntimeServices.InvokeCallable(owner.___targetSelectState(), new object[0]);
					owner.SetTurretRotation();
					owner.SetInitialVelocityForFirstShot();
					mode = "hunt";
				}
				if ((owner.___hitCount() == 0)) {
					owner.SetPitch("random", null);
					owner.___lastAngleUsed(barrel.eulerAngles.x);
					owner.FireProjectile(mode);
				} else 				if (owner.___hitTarget()) {
					owner.FireProjectile("march");
				} else {
					target = (UnityEngine.Vector3) owner.___turretToKill();
					hitPnt = (UnityEngine.Vector3) owner.___hitPnt();
					here = owner.transform.position;
					owner.___distToImpact(UnityEngine.Vector3.Distance(hitPnt, target));
					targetRange = UnityEngine.Vector3.Distance(new UnityEngine.Vector3(target.x, 0, target.z), new UnityEngine.Vector3(here.x, 0, here.z));
					impactRange = UnityEngine.Mathf.Max(1, UnityEngine.Vector3.Distance(new UnityEngine.Vector3(hitPnt.x, 0, hitPnt.z), new UnityEngine.Vector3(here.x, 0, here.z)));
					if (Boo.Lang.Runtime.RuntimeServices.ToBool(wind)) {
						turn = UnityEngine.Mathf.Repeat((UnityEngine.Mathf.Atan2(target.x - here.x, target.z - here.z) - UnityEngine.Mathf.Atan2(hitPnt.x - here.x, hitPnt.z - here.z)) * UnityEngine.Mathf.Rad2Deg + 180, 360) - 180;
						owner.transform.Rotate(0, turn * (1 - UnityEngine.Random.Range(0, owner.___dumbness())), 0);
					}
					velocity = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(owner.___muzzleVelocity());
					topVelocity = owner.___maxMuzzleVelocity() / owner.___dumbness();
					newVelocity = velocity * UnityEngine.Mathf.Pow(targetRange / impactRange, 0.5f * (1 - UnityEngine.Random.Range(0, owner.___dumbness())));
					tweak = 0;
					if ((newVelocity > topVelocity)) {
						tweak = UnityEngine.Mathf.Repeat(315 - owner.___lastAngleUsed(), 360);
						if ((tweak > 180)) {
							tweak = tweak - 360;
						}
					}
					owner.___prevMuzzleVelocity(velocity);
					owner.CheckHitDistanceAndAdjustPitch(tweak);
					if ((tweak != 0)) {
						newVelocity = newVelocity * UnityEngine.Mathf.Sqrt(UnityEngine.Mathf.Abs(UnityEngine.Mathf.Sin(owner.___lastAngleUsed() * -2 * UnityEngine.Mathf.Deg2Rad)) / UnityEngine.Mathf.Sin(barrel.eulerAngles.x * -2 * UnityEngine.Mathf.Deg2Rad));
					}
					owner.___muzzleVelocity(UnityEngine.Mathf.Clamp(newVelocity, 10, topVelocity));
					owner.___lastAngleUsed(barrel.eulerAngles.x);
					owner.FireProjectile("march");
					owner.___lastDistToImpact(owner.___distToImpact());
				}
				Yield(1, null);
				break;
			}
			return false;
		}

		protected UnityEngine.Transform barrel;
		protected string mode;
		protected UnityEngine.Vector3 target;
		protected UnityEngine.Vector3 hitPnt;
		protected UnityEngine.Vector3 here;
		protected float targetRange;
		protected float impactRange;
		protected float turn;
		protected float velocity;
		protected float topVelocity;
		protected float newVelocity;
		protected float tweak;
		protected object wind;
		protected CPUTurretAI owner;
	}
}
