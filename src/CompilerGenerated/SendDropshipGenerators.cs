namespace CompilerGenerated {
	[System.Serializable]
	public class drop___generator179 : System.Collections.IEnumerable {
		public drop___generator179(SendDropship owner) {
			this.owner = owner;
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return new drop___generator179_Enumerator(owner);
		}

		protected SendDropship owner;
	}
	[System.Serializable]
	public class Main___generator180 : System.Collections.IEnumerable {
		public Main___generator180(SendDropship owner) {
			this.owner = owner;
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return new Main___generator180_Enumerator(owner);
		}

		protected SendDropship owner;
	}
	// Lowers the ship onto dropTo, lands a replacement turret on flat terrain under it, then lifts off back to dropFrom and goes.
	[System.Serializable]
	internal class drop___generator179_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public drop___generator179_Enumerator(SendDropship owner) {
			this.owner = owner;
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				owner.___yVelocity(0f);
				goto case 1;
			case 1:
				pos = owner.transform.position;
				if (pos.y > ((UnityEngine.Vector3) owner.dropTo).y + 0.5f) {
					velocity = owner.___yVelocity();
					pos.y = UnityEngine.Mathf.SmoothDamp(pos.y, ((UnityEngine.Vector3) owner.dropTo).y, ref velocity, 1f);
					owner.___yVelocity(velocity);
					owner.transform.position = pos;
					return Yield(1, null);
				}
				owner.getYcast();
				id = 1;
				while (GameManager.cpuTurretTable.ContainsKey("cpuTurret" + id) || UnityEngine.GameObject.Find("cpuTurret" + id) != null) {
					id = checked(id + 1);
				}
				owner.RandomTowerPlacement(id);
				return Yield(2, new UnityEngine.WaitForSeconds(1f));
			case 2:
				owner.___yVelocity(0f);
				goto case 3;
			case 3:
				pos = owner.transform.position;
				if (pos.y < ((UnityEngine.Vector3) owner.dropFrom).y - 0.5f) {
					velocity = owner.___yVelocity();
					pos.y = UnityEngine.Mathf.SmoothDamp(pos.y, ((UnityEngine.Vector3) owner.dropFrom).y, ref velocity, 1f);
					owner.___yVelocity(velocity);
					owner.transform.position = pos;
					return Yield(3, null);
				}
				GameManager.dropshipActive = false;
				UnityScript.Lang.UnityRuntimeServices.Invoke(owner.spheredropTo, "SendMessage", new object[] {"destroy_sphere"}, typeof(UnityEngine.MonoBehaviour));
				UnityEngine.Object.Destroy(owner.gameObject);
				Yield(4, null);
				break;
			}
			return false;
		}

		protected UnityEngine.Vector3 pos;
		protected float velocity;
		protected int id;
		protected SendDropship owner;
	}
	// The ship's arrival: from where it appears to the ground under it, marked by the spinning sphere (spheredropTo), then the drop.
	[System.Serializable]
	internal class Main___generator180_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public Main___generator180_Enumerator(SendDropship owner) {
			this.owner = owner;
		}

		public override bool MoveNext() {
			switch(_state) {
			case 0:
				owner.GameLogicController = UnityEngine.GameObject.Find("GameLogic");
				GameManager.dropshipActive = true;
				owner.dropFrom = owner.transform.position;
				return Yield(1, new UnityEngine.WaitForSeconds(1f));
			case 1:
				from = (UnityEngine.Vector3) owner.dropFrom;
				hit = new UnityEngine.RaycastHit();
				UnityEngine.Physics.Raycast(from, UnityEngine.Vector3.down, out hit, 250f);
				owner.dropTo = new UnityEngine.Vector3(from.x, hit.point.y + 2, from.z);
				owner.spheredropTo = UnityEngine.Object.Instantiate(owner.sp, hit.point, UnityEngine.Quaternion.identity);
				GameManager.playWhichTurretSound = "enemyDeployed";
				return Yield(2, owner.StartCoroutine_Auto(owner.drop().GetEnumerator()));
			case 2:
				Yield(3, null);
				break;
			}
			return false;
		}

		protected UnityEngine.Vector3 from;
		protected UnityEngine.RaycastHit hit;
		protected SendDropship owner;
	}
}
