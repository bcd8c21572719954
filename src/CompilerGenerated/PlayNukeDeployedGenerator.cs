/*
 * Holds a boxed delay and, through a fresh enumerator on each GetEnumerator call, waits that many
 * seconds before setting GameManager's turret sound cue to "nukeDeployed". The final Yield moves
 * past every case, so later calls return false.
 */
namespace CompilerGenerated {
	[System.Serializable]
	public class PlayNukeDeployed___generator185 : System.Collections.IEnumerable {
		public PlayNukeDeployed___generator185(object delay) {
			this.delay = delay;
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return new PlayNukeDeployed___generator185_Enumerator(delay);
		}

		protected object delay;
	}
	[System.Serializable]
	internal class PlayNukeDeployed___generator185_Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator {
		public PlayNukeDeployed___generator185_Enumerator(object delay) {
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
}
