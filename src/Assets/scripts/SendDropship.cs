/// <summary>
/// Places enemy turrets on suitable ground. getYcast searches for a landing point and stores it in
/// rPosition, and RandomTowerPlacement then spawns a random turret prefab there, so getYcast must
/// run first for each placement. Placement names the turret, registers it in
/// GameManager.cpuTurretTable and counts it in enemiesFought. It then tells GameLogicController to
/// refresh the turret display and picks the turret's first target. drop and Main return enumerators
/// for use as coroutines.
/// </summary>
[System.Serializable]
public class SendDropship : UnityEngine.MonoBehaviour {
	private float yVelocity;

	/// <summary>
	/// Boxed Vector3 holding the last landing point found by getYcast.
	/// </summary>
	private object rPosition;

	public object dropTo;

	public object dropFrom;

	public object spheredropTo;

	public UnityEngine.Transform cpuPrefab1;

	public UnityEngine.Transform cpuPrefab2;

	public UnityEngine.Transform cpuPrefab3;

	public UnityEngine.Transform cpuPrefab4;

	public object GameLogicController;

	public UnityEngine.Transform sp;

	public SendDropship ()
	{
		___initializer();
	}

	public CompilerGenerated.drop___generator179 drop ()
	{
		return new CompilerGenerated.drop___generator179(this);
	}

	public void getYcast ()
	{
		UnityEngine.RaycastHit hit;
		hit = default(UnityEngine.RaycastHit);
		UnityEngine.Vector3 dropCast = default(UnityEngine.Vector3);
		// Rays start at dropFrom's x and z but at dropTo's height; all three drop fields are read
		// by late binding.
		dropCast = new UnityEngine.Vector3(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(dropFrom, "x")), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(dropTo, "y")), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(dropFrom, "z")));
		int whichAxis;
		whichAxis = 0;
		int whichWay;
		whichWay = 0;
		int dx;
		dx = 0;
		int dz;
		dz = 0;
		bool done;
		done = false;
		UnityEngine.Vector3 desiredUp;
		desiredUp = this.transform.TransformDirection(UnityEngine.Vector3.up);
		int angle;
		angle = 90;
		int count;
		count = 1;
		while (!(done))
		{
			// A ray that misses within 250 units counts as 90 degrees, so that spot is rejected.
			angle = UnityEngine.Physics.Raycast(dropCast, UnityEngine.Vector3.down, out hit, 250f) ? ((int) (UnityEngine.Vector3.Angle(hit.normal, desiredUp))) : 90;
			// The angle test comes first, so a missed ray never reaches hit.transform. A hit is
			// accepted when the surface is within 33 degrees of this transform's up and the
			// object's name contains "GameT".
			if (angle < 33 && hit.transform.gameObject.name.IndexOf("GameT") > -1)
			{
				done = true;
			}
			else
			{
				count = checked(count + 1);
				// Random.Range with ints excludes the maximum, so these values are 1 to 9. x is
				// moved with chance 5/9 and z with 4/9, and the step is −2 with chance 5/9 and +2
				// with 4/9.
				whichAxis = UnityEngine.Random.Range(1, 10);
				whichWay = UnityEngine.Random.Range(1, 10);
				if (whichWay < 6)
				{
					if (whichAxis < 6)
					{
						dx = checked(dx - 2);
					}
					else
					{
						dz = checked(dz - 2);
					}
				}
				else if (whichAxis < 6)
				{
					dx = checked(dx + 2);
				}
				else
				{
					dz = checked(dz + 2);
				}
				// The offsets accumulate, so the search is a random walk on a 2-unit grid around
				// dropFrom, not a fresh pick each try.
				dropCast = new UnityEngine.Vector3(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.GetProperty(dropFrom, "x"), dx)), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(dropTo, "y")), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.GetProperty(dropFrom, "z"), dz)));
			}
		}
		// Reached only after an accepted hit, so rPosition holds a ground point that passed both
		// tests.
		rPosition = new UnityEngine.Vector3(hit.point.x, hit.point.y, hit.point.z);
	}

	public void RandomTowerPlacement (object id)
	{
		object cpu;
		cpu = UnityEngine.Object.Instantiate(ReturnEnemy(), new UnityEngine.Vector3(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(rPosition, "x")), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(rPosition, "y")), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(rPosition, "z"))), UnityEngine.Quaternion.identity);
		GameManager.enemiesFought = checked(GameManager.enemiesFought + 1);
		// The turret's name becomes "cpuTurret" plus id, and that name is the key added to
		// cpuTurretTable.
		Boo.Lang.Runtime.RuntimeServices.SetProperty(cpu, "name", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", "cpuTurret", id));
		GameManager.cpuTurretTable.Add(Boo.Lang.Runtime.RuntimeServices.GetProperty(cpu, "name"), "");
		UnityScript.Lang.UnityRuntimeServices.Invoke(GameLogicController, "SendMessage", new object[] {"TurretHUDDisplay"}, typeof(UnityEngine.MonoBehaviour));
		object cpuAI;
		cpuAI = UnityScript.Lang.UnityRuntimeServices.Invoke(cpu, "GetComponent", new object[] {typeof(CPUTurretAI)}, typeof(UnityEngine.MonoBehaviour));
		UnityScript.Lang.UnityRuntimeServices.Invoke(cpuAI, "StoreHuntTime", new object[] {1}, typeof(UnityEngine.MonoBehaviour));
		if (!(GameManager.playerDead))
		{
			int roll;
			roll = UnityEngine.Random.Range(1, 10);
			// While the player is alive, values 1 to 5 out of 1 to 9 target the player, a 5/9
			// chance; otherwise an empty target string is passed.
			if (roll < 6)
			{
				GameManager.selectPlayer = true;
			}
			else
			{
				GameManager.selectPlayer = false;
			}
			if (GameManager.selectPlayer)
			{
				UnityScript.Lang.UnityRuntimeServices.Invoke(cpuAI, "SetTargetSelectState", new object[] {"player"}, typeof(UnityEngine.MonoBehaviour));
			}
			else
			{
				UnityScript.Lang.UnityRuntimeServices.Invoke(cpuAI, "SetTargetSelectState", new object[] {""}, typeof(UnityEngine.MonoBehaviour));
			}
		}
		else
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(cpuAI, "SetTargetSelectState", new object[] {""}, typeof(UnityEngine.MonoBehaviour));
		}
	}

	public UnityEngine.Transform ReturnEnemy ()
	{
		int r;
		// Values 1 to 4 each select one of the four prefabs with equal chance.
		r = UnityEngine.Random.Range(1, 5);
		if (r == 1)
		{
			return this.cpuPrefab1;
		}
		else if (r == 2)
		{
			return this.cpuPrefab2;
		}
		else if (r == 3)
		{
			return this.cpuPrefab3;
		}
		else if (r == 4)
		{
			return this.cpuPrefab4;
		}
		else
		{
			return this.cpuPrefab2;
		}
	}

	public CompilerGenerated.Main___generator180 Main ()
	{
		return new CompilerGenerated.Main___generator180(this);
	}

	internal void ___initializer ()
	{
		this.yVelocity = 0f;
	}

	/// <summary>
	/// Internal accessors for rPosition and yVelocity, reachable from other types in the same
	/// assembly.
	/// </summary>
	internal object ___rPosition ()
	{
		return this.rPosition;
	}

	internal void ___yVelocity (float value)
	{
		this.yVelocity = value;
	}

	internal float ___yVelocity ()
	{
		return this.yVelocity;
	}
}
