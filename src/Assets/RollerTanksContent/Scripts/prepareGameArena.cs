/*
 * Sets up an arena when the scene starts. It picks spawn-zone centres and bunker spots for the
 * selected environment, then drops the player and each CPU turret into distinct zones by
 * raycasting down onto the terrain. It also spawns bonus bunkers, with a count that depends on
 * difficulty. Start must run CreateZones first, because every later placement reads zoneArray,
 * bunkerArray and randomness from it. The placement methods share rPosition as the last terrain
 * hit, and bunkerPosition and turretPlacement remember which spots are taken across calls. Once
 * everything is placed, the static allPlaced flag and a countdown let Update drop one extra bonus
 * bunker mid-game.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

/// <summary>
/// Prefab and camera references are assigned in the Inspector. The remaining fields hold the layout
/// state built during Start.
/// </summary>
[Serializable]
public class prepareGameArena : MonoBehaviour
{
	public Transform   playerPrefab1;
	public Transform   playerPrefab2;
	public Transform   playerPrefab3;
	public Transform   playerPrefab4;
	public Transform   cpuPrefab1;
	public Transform   cpuPrefab2;
	public Transform   cpuPrefab3;
	public Transform   cpuPrefab4;
	public Transform   bunkerHealth;
	public Transform   bunkerNuke;
	public Transform   bunkerBonus;
	public Transform   shieldBonus;
	public Transform   missileBonus;
	public Transform   megaHealthBonus;
	public GameObject  GameLogicController;
	public GameObject  MainPanoCamera;
	public GameObject  NoiseCamera;
	public GameObject  NoiseCamera2;
	/// <summary>
	/// Mesh read from this object's MeshFilter in CreateZones. Its bounds width sizes the default
	/// and grid layouts.
	/// </summary>
	private Mesh       mesh;
	/// <summary>
	/// Half-width of the random jitter applied around a zone centre when placing turrets. At 0,
	/// placement uses the zone centre exactly.
	/// </summary>
	private float      randomness = 0f;
	private Array      positionArray = new Array(new object[] { new Vector3(0f, 0f) });
	/// <summary>
	/// Zone centres stored as (x, z): the Vector2 y component becomes the world z coordinate when a
	/// ray is cast.
	/// </summary>
	private Array      zoneArray = new Array(new object[] { new Vector2(0f, 0f) });
	/// <summary>
	/// Candidate bunker spots, also stored as (x, z), written per environment in CreateZones.
	/// </summary>
	private Array      bunkerArray = new Array();
	/// <summary>
	/// One entry per bunker spot index. The value 11 means the spot is free, and a claimed spot
	/// holds the loop counter of the PlaceBonusBunkers call that took it. The marks persist, so
	/// later calls never pick an earlier spot.
	/// </summary>
	private Array      bunkerPosition = new Array(new object[] { 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11 });
	private Array      alreadyPlaced = new Array(new object[] { 11, 11, 11, 11, 11, 11, 11, 11, 11 });
	/// <summary>
	/// Slot 0 holds the player's zone and slots 1 onward hold each enemy's zone. 99 marks an
	/// unfilled slot; getRandomZoneNumber also uses 99 as its "no pick" value.
	/// </summary>
	private Array      turretPlacement = new Array(new object[] { 99, 99, 99, 99, 99, 99, 99, 99 });
	private object     rn;
	private object     cpuPrefab;
	/// <summary>
	/// Seconds remaining until the mid-game bonus bunker appears. It is set in Start and counted
	/// down in Update.
	/// </summary>
	private object     bonusTimer;
	private bool       runBonusTimer;
	public bool        useZoneZero = true;
	public bool        offsetZeroZones;
	public int         maxOffsetValue;
	/// <summary>
	/// Static, so other scripts can see that the arena is fully populated. Update only counts down
	/// once it is true.
	/// </summary>
	public static bool allPlaced = false;
	private object     offsetVal;
	public float       radius = 10f;
	/// <summary>
	/// Height added to rPosition.y for every vertex DeformMesh moves.
	/// </summary>
	public float       pull = 100f;
	public float       power = 2f;
	/// <summary>
	/// Multiplier on the ground-hit height at which turrets and the player spawn. The default 1
	/// spawns exactly on the hit point.
	/// </summary>
	public float       turretOffset = 1f;
	/// <summary>
	/// Lift added above the terrain hit when a bunker is placed.
	/// </summary>
	public float       randomBunkerYOffset = 0.5f;
	private object     NumberTurrets;
	/// <summary>
	/// Distance from the map centre used for the outer ring of zones in the default layout,
	/// computed in CreateZones.
	/// </summary>
	private object     closeToTheEdgeILooseMyHead;
	/// <summary>
	/// Last raycast hit point, shared by all placement methods and by DeformMesh. A placement that
	/// misses keeps the previous value.
	/// </summary>
	private Vector3    rPosition;
	private Vector3    rPulledPosition;

	/// <summary>
	/// Smooth weight that is high near the centre and drops fast toward the radius. The exponent is
	/// -(d/r)^2.5 - 0.01, so d = 0 gives 360^-0.01 ≈ 0.943 and d = r gives 360^-1.01 ≈ 0.0026.
	/// Clamp01 keeps the result in [0, 1].
	/// </summary>
	public static float niceFalloff( float distance, float inRadius )
	{
		return Mathf.Clamp01( Mathf.Pow( 360f, Mathf.Pow( distance / inRadius, 2.5f ) * -1 - 0.01f ) );
	}

	public void Awake()
	{
		// Only draws an offset when the Inspector flag asks for one.
		if ( offsetZeroZones )
		{
			offsetVal = GetMeAnOffsetValue( maxOffsetValue );
		}
		// The three cameras start disabled. Other code must enable them when they are wanted.
		MainPanoCamera.camera.enabled = false;
		NoiseCamera.camera.enabled = false;
		NoiseCamera2.camera.enabled = false;
	}

	/// <summary>
	/// Draws a random zone index for a turret, checking the draw against the slots already recorded
	/// in turretPlacement. The integer Random.Range excludes its max, so useZero gives 0..nzones-1
	/// and otherwise 1..nzones-1.
	/// </summary>
	public int getRandomZoneNumber( int nzones, bool useZero )
	{
		// Starting at 99 makes the while condition true on entry, so at least one draw is made.
		int _zoneNum = 99;
		bool beenUsed = false;
		while ( ( _zoneNum > nzones ) && !beenUsed )
		{
			if ( useZero )
			{
				_zoneNum = UnityEngine.Random.Range( 0, nzones );
			}
			else
			{
				_zoneNum = UnityEngine.Random.Range( 1, nzones );
			}
			// Each slot equal to the draw sets the candidate back to 99 and clears beenUsed. Each
			// unequal slot sets beenUsed, so the flag left after the scan reflects the last slot
			// compared.
			for ( int i = 0; i < turretPlacement.length; i++ )
			{
				if ( Boo.Lang.Runtime.RuntimeServices.EqualityOperator( turretPlacement[i], _zoneNum ) )
				{
					beenUsed = false;
					_zoneNum = 99;
				}
				else
				{
					beenUsed = true;
				}
			}
		}
		return _zoneNum;
	}

	public void Start()
	{
		// Must come first: zones, bunker spots and randomness are all read by the placement calls
		// below.
		this.CreateZones();
		// Read only after CreateZones has written this level's zones, so it counts the
		// environment's zones.
		int zones = zoneArray.length;
		// The player takes slot 0 before any enemy, so enemy draws are compared against the
		// player's zone.
		turretPlacement[0] = this.getRandomZoneNumber( zones, useZoneZero );
		this.RandomPlayerPlacement( turretPlacement[0] );
		// Kept as an object so it can be compared and added through the runtime against
		// GameManager.sel_enemies. The loop covers 1..sel_enemies inclusive, so sel_enemies = 3
		// fills slots 1, 2 and 3.
		object i = 1;
		while ( Boo.Lang.Runtime.RuntimeServices.ToBool( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_LessThanOrEqual", i, GameManager.sel_enemies ) ) )
		{
			turretPlacement[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( i )] = this.getRandomZoneNumber( zones, useZoneZero );
			// These four named levels pass false as the offset argument, and every other level
			// passes true.
			if ( GameManager.whichLevel == "LavaLevel" || GameManager.whichLevel == "MonolithLevel" || GameManager.whichLevel == "RingLevel" || GameManager.whichLevel == "IslandsLevel" )
			{
				this.RandomTowerPlacement( turretPlacement[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( i )], i, false );
			}
			else
			{
				this.RandomTowerPlacement( turretPlacement[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( i )], i, true );
			}
            i = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", i, 1);
		}
		// The difficulty sets equal counts of health and nuke bunkers: 4, 2, 3, 4 or 6 each for
		// values 0 to 4. Any other value places none of either.
		switch ( GameManager.sel_diff )
		{
			case 0:
				this.PlaceBonusBunkers( "health", 4 );
				this.PlaceBonusBunkers( "nuke", 4 );
				break;
			case 1:
				this.PlaceBonusBunkers( "health", 2 );
				this.PlaceBonusBunkers( "nuke", 2 );
				break;
			case 2:
				this.PlaceBonusBunkers( "health", 3 );
				this.PlaceBonusBunkers( "nuke", 3 );
				break;
			case 3:
				this.PlaceBonusBunkers( "health", 4 );
				this.PlaceBonusBunkers( "nuke", 4 );
				break;
			case 4:
				this.PlaceBonusBunkers( "health", 6 );
				this.PlaceBonusBunkers( "nuke", 6 );
				break;
		}
		// Exactly one shield, missile and mega-health bunker is placed at every difficulty, after
		// the health and nuke bunkers have claimed their spots.
		this.PlaceBonusBunkers( "shield", 1 );
		this.PlaceBonusBunkers( "missile", 1 );
		this.PlaceBonusBunkers( "megaHealth", 1 );
		GameManager.instance.SetBonusIcon( "health", "on" );
		GameManager.instance.SetBonusIcon( "megahealth", "off" );
		GameManager.instance.SetBonusIcon( "shield", "off" );
		// The bonus countdown is a random time between a quarter of the round time and the full
		// round time. With timeLeft = 120 it falls between 30 and 120 seconds.
		object minBonusTime = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Multiply", GameManager.timeLeft, 0.25f );
		bonusTimer = UnityScript.Lang.UnityRuntimeServices.Invoke( typeof( UnityEngine.Random ), "Range", new object[] { minBonusTime, GameManager.timeLeft }, typeof( MonoBehaviour ) );
		// Set only after every placement above has finished, which lets Update start counting.
		allPlaced = true;
		runBonusTimer = true;
		GameManager.instance.StartGame();
		// Difficulty 0 hides the score display, and every other difficulty shows it.
		if ( GameManager.sel_diff == 0 )
		{
			GameManager.instance.hideScoreDisplay();
		}
		else
		{
			GameManager.instance.showScoreDisplay();
		}
		GameManager.instance.RunTimer();
	}

	public void Update()
	{
		if ( allPlaced && runBonusTimer )
		{
			// Frame time is subtracted each frame, so the countdown runs in seconds of game time.
			bonusTimer = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Subtraction", bonusTimer, Time.deltaTime );
			if ( Boo.Lang.Runtime.RuntimeServices.ToBool( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_LessThanOrEqual", bonusTimer, 0 ) ) )
			{
				// Fires once: clearing runBonusTimer stops further countdown, so one "bonus"
				// bunker appears per round.
				this.PlaceBonusBunkers( "bonus", 1 );
				runBonusTimer = false;
				GameManager.playWhichTurretSound = "bonusAnnounce";
				GameManager.instance.SetBonusIcon( "radar", "on" );
			}
		}
	}

	/// <summary>
	/// Builds the layout for GameManager.sel_env. Each branch sets randomness, the bunker spots and
	/// the zone centres. Any environment not matched explicitly uses the final else layout, which
	/// is scaled from the mesh width.
	/// </summary>
	public void CreateZones()
	{
		mesh = (Mesh)UnityScript.Lang.UnityRuntimeServices.ImplicitCast( Boo.Lang.Runtime.RuntimeServices.GetProperty( this.GetComponent( typeof( MeshFilter ) ), "mesh" ), typeof( Mesh ) );
		Bounds meshBounds = mesh.bounds;
		// Half the mesh width, then a third of that, gives two-thirds of the half-width. For
		// example, a width of 300 gives 150 and 50, so closeToTheEdgeILooseMyHead = 100.
		float mapSizeDivTwo = meshBounds.size.x / 2;
		float tenPercentSafety = mapSizeDivTwo / 3;
		closeToTheEdgeILooseMyHead = ( mapSizeDivTwo - tenPercentSafety );
		if ( GameManager.sel_env == 2 )
		{
			randomness = 25f;
			bunkerArray[0] = new Vector2( 52, -8 );
			bunkerArray[1] = new Vector2( 55, 20 );
			bunkerArray[2] = new Vector2( 33, 30 );
			bunkerArray[3] = new Vector2( -49, 129 );
			bunkerArray[4] = new Vector2( -50, 82 );
			bunkerArray[5] = new Vector2( -72, 51 );
			bunkerArray[6] = new Vector2( -76, -51 );
			bunkerArray[7] = new Vector2( -58, -40 );
			bunkerArray[8] = new Vector2( -45, -16 );
			bunkerArray[9] = new Vector2( -45, 45 );
			bunkerArray[10] = new Vector2( -49, -89 );
			bunkerArray[11] = new Vector2( -3, -56 );
			bunkerArray[12] = new Vector2( 48, -80 );
			bunkerArray[13] = new Vector2( 48, -42 );
			bunkerArray[14] = new Vector2( 73, -42 );
			bunkerArray[15] = new Vector2( 48, 18 );
			bunkerArray[16] = new Vector2( 53, -4 );
			bunkerArray[17] = new Vector2( 47, -113 );
			zoneArray[0] = new Vector2( 7, -2 );
			zoneArray[1] = new Vector2( -2, 94 );
			zoneArray[2] = new Vector2( -103, -2 );
			zoneArray[3] = new Vector2( -103, 106 );
			zoneArray[4] = new Vector2( 103, 96 );
			zoneArray[5] = new Vector2( 119, -5 );
			zoneArray[6] = new Vector2( 107, -110 );
			zoneArray[7] = new Vector2( 10, -100 );
			zoneArray[8] = new Vector2( -108, -99 );
		}
		else if ( GameManager.sel_env == 7 )
		{
			randomness = 8f;
			bunkerArray[0] = new Vector2( -3, -31 );
			bunkerArray[1] = new Vector2( 0, 0 );
			bunkerArray[2] = new Vector2( 0, 28 );
			bunkerArray[3] = new Vector2( 18, 35 );
			bunkerArray[4] = new Vector2( 27, 22 );
			bunkerArray[5] = new Vector2( 32, 8 );
			bunkerArray[6] = new Vector2( 45, -4 );
			bunkerArray[7] = new Vector2( 36, -23 );
			bunkerArray[8] = new Vector2( 40, 0.7f );
			bunkerArray[9] = new Vector2( 40, -27 );
			bunkerArray[10] = new Vector2( 1.3f * -1, -35 );
			bunkerArray[11] = new Vector2( -40, -15 );
			bunkerArray[12] = new Vector2( -29, 14 );
			bunkerArray[13] = new Vector2( 12, 9 );
			bunkerArray[14] = new Vector2( 5, 5 );
			bunkerArray[15] = new Vector2( -5, 4 );
			bunkerArray[16] = new Vector2( -4, -4 );
			bunkerArray[17] = new Vector2( 5, -4 );
			zoneArray[0] = new Vector2( 0, 0 );
			zoneArray[1] = new Vector2( 57.526f, 62.703f * -1 );
			zoneArray[2] = new Vector2( 0.44f, 88.32f * -1 );
			zoneArray[3] = new Vector2( 66.726f * -1, 60.873f * -1 );
			zoneArray[4] = new Vector2( 97.058f * -1, 0.495f );
			zoneArray[5] = new Vector2( 68.566f * -1, 75.645f );
			zoneArray[6] = new Vector2( 1.188f, 90.461f );
			zoneArray[7] = new Vector2( 70.666f, 58.076f );
			zoneArray[8] = new Vector2( 90.728f, 4.879f );
		}
		else if ( GameManager.sel_env == 6 )
		{
			randomness = 5f;
			bunkerArray[0] = new Vector2( 128.23f * -1, 79.275f );
			bunkerArray[1] = new Vector2( 129.225f * -1, 62.761f );
			bunkerArray[2] = new Vector2( 68.867f * -1, 42.524f );
			bunkerArray[3] = new Vector2( 6.163f * -1, 59.321f );
			bunkerArray[4] = new Vector2( 0.671f * -1, 26.052f );
			bunkerArray[5] = new Vector2( 4.225f * -1, 110.343f );
			bunkerArray[6] = new Vector2( 51.972f, 122.938f );
			bunkerArray[7] = new Vector2( 46.924f, 95.843f );
			bunkerArray[8] = new Vector2( 118.597f, 109.166f );
			bunkerArray[9] = new Vector2( 83.063f, 40.729f );
			bunkerArray[10] = new Vector2( 36.177f, 33.94f );
			bunkerArray[11] = new Vector2( 55.507f, 8.523f );
			bunkerArray[12] = new Vector2( 30.103f, 2.093f );
			bunkerArray[13] = new Vector2( 13.059f, 4.661f * -1 );
			bunkerArray[14] = new Vector2( 22.073f, 21.402f * -1 );
			bunkerArray[15] = new Vector2( 35.6f * -1, 29.762f * -1 );
			bunkerArray[16] = new Vector2( 94.477f * -1, 36.476f * -1 );
			bunkerArray[17] = new Vector2( 85.177f * -1, 53.52f * -1 );
			bunkerArray[18] = new Vector2( 63.211f * -1, 53.52f * -1 );
			bunkerArray[19] = new Vector2( 24.348f * -1, 55.773f * -1 );
			bunkerArray[20] = new Vector2( 8.014f * -1, 68.734f * -1 );
			bunkerArray[21] = new Vector2( 10.01f, 83.94f * -1 );
			bunkerArray[22] = new Vector2( 8.882f, 109.285f * -1 );
			bunkerArray[23] = new Vector2( 38.176f, 114.92f * -1 );
			bunkerArray[24] = new Vector2( 44.022f, 83.345f * -1 );
			bunkerArray[25] = new Vector2( 93.139f, 73.989f * -1 );
			bunkerArray[26] = new Vector2( 105.42f, 35.988f * -1 );
			bunkerArray[27] = new Vector2( 122.954f, 68.731f * -1 );
			bunkerArray[28] = new Vector2( 85.7668f * -1, 95.619f * -1 );
			bunkerArray[29] = new Vector2( 126.114f * -1, 121.939f * -1 );
			zoneArray[0] = new Vector2( 114.246f * -1, 63.755f );
			zoneArray[1] = new Vector2( 55.247f * -1, 71.485f );
			zoneArray[2] = new Vector2( 25.043f, 114.315f );
			zoneArray[3] = new Vector2( 108.152f, 113.262f );
			zoneArray[4] = new Vector2( 15.995f * -1, 44.647f );
			zoneArray[5] = new Vector2( 44.687f * -1, 19.983f * -1 );
			zoneArray[6] = new Vector2( 61.318f, 10.377f * -1 );
			zoneArray[7] = new Vector2( 50.725f, 60.4f * -1 );
			zoneArray[8] = new Vector2( 115.079f, 50.192f * -1 );
			zoneArray[9] = new Vector2( 55.355f, 134.993f * -1 );
			zoneArray[10] = new Vector2( 8.815f * -1, 81.198f * -1 );
			zoneArray[11] = new Vector2( 44.516f * -1, 65.216f * -1 );
			zoneArray[12] = new Vector2( 104.431f * -1, 47.733f * -1 );
			zoneArray[13] = new Vector2( 115.307f * -1, 118.169f * -1 );
		}
		else if ( GameManager.sel_env == 9 )
		{
			// A randomness of 0 means turrets here are placed on exact zone centres with no
			// jitter.
			randomness = 0f;
			bunkerArray[0] = new Vector2( 7.029047f, 42.95584f * -1 );
			bunkerArray[1] = new Vector2( 15.14151f * -1, 53.98734f * -1 );
			bunkerArray[2] = new Vector2( 12.04731f * -1, 22.96725f * -1 );
			bunkerArray[3] = new Vector2( 38.01883f, 31.96468f * -1 );
			bunkerArray[4] = new Vector2( 57.00264f, 24.03285f * -1 );
			bunkerArray[5] = new Vector2( 45.9331f, 1.899857f * -1 );
			bunkerArray[6] = new Vector2( 32.98977f, 10.07899f );
			bunkerArray[7] = new Vector2( 7.096991f, 12.01602f );
			bunkerArray[8] = new Vector2( 18.02626f * -1, 6.056199f );
			bunkerArray[9] = new Vector2( 66.98912f, 22.01348f );
			bunkerArray[10] = new Vector2( 42.94812f, 36.04632f );
			bunkerArray[11] = new Vector2( 18.02631f, 36.05469f );
			bunkerArray[12] = new Vector2( 15.99256f * -1, 35.01587f );
			bunkerArray[13] = new Vector2( 35.02417f * -1, 51.98576f );
			bunkerArray[14] = new Vector2( 28.92246f, 60.05302f );
			bunkerArray[15] = new Vector2( 1.974183f, 46.03625f );
			bunkerArray[16] = new Vector2( 16.98902f, 11.93668f * -1 );
			bunkerArray[17] = new Vector2( 38.00347f * -1, 11.88965f * -1 );
			zoneArray[0] = new Vector2( 0, 0 );
			zoneArray[1] = new Vector2( 7.042099f * -1, 16.97581f );
			zoneArray[2] = new Vector2( 4.029212f, 64.05389f );
			zoneArray[3] = new Vector2( 58.44192f * -1, 6.065593f );
			zoneArray[4] = new Vector2( 22.03647f, 23.03455f );
			zoneArray[5] = new Vector2( 58.98695f, 5.98611f );
			zoneArray[6] = new Vector2( 38.01307f * -1, 34.03408f * -1 );
			zoneArray[7] = new Vector2( 18.99279f, 25.92702f * -1 );
			zoneArray[8] = new Vector2( 29.03038f, 57.97748f * -1 );
		}
		else if ( GameManager.sel_env == 4 )
		{
			randomness = 0f;
			// Divides the mesh width into a 24 by 24 grid. centerInSpot moves a point to a cell's
			// middle.
			float singleSpot = ( ( ( meshBounds.size.x / 24 ) ));
			float centerInSpot = ( ( ( ( singleSpot / 2 ) )));
			// The nine zones form a 3 by 3 set of 8-cell blocks starting at cells -12, -4 and 4,
			// each placed at a random cell 0..6 inside its block. With a width of 240, singleSpot
			// = 10 and zone 0's x lies between -115 and -55.
			zoneArray[0] = new Vector2( ( ( ( ( -12 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ), ( ( ( ( -12 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ) );
			zoneArray[1] = new Vector2( ( ( ( ( -4 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ), ( ( ( ( -12 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ) );
			zoneArray[2] = new Vector2( ( ( ( ( 4 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ), ( ( ( ( -12 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ) );
			zoneArray[3] = new Vector2( ( ( ( ( -12 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ), ( ( ( ( -4 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ) );
			zoneArray[4] = new Vector2( ( ( ( ( -4 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ), ( ( ( ( -4 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ) );
			zoneArray[5] = new Vector2( ( ( ( ( 4 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ), ( ( ( ( -4 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ) );
			zoneArray[6] = new Vector2( ( ( ( ( -12 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ), ( ( ( ( 4 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ) );
			zoneArray[7] = new Vector2( ( ( ( ( -4 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ), ( ( ( ( 4 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ) );
			zoneArray[8] = new Vector2( ( ( ( ( 4 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ), ( ( ( ( 4 * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ) );
			bool validZone = false;
			Vector2 checkZone = default( Vector2 );
			// Places 18 bunker spots. Each coordinate is a base cell from -12..3 plus 0..6 extra
			// cells.
			for ( int i = 0; i < 18; i++ )
			{
				validZone = false;
				while ( !validZone )
				{
					// The Vector3 is converted to Vector2, so only its x and y are kept.
					checkZone = new Vector3( ( ( ( ( ( UnityEngine.Random.Range( -12, 4 ) * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ) ), ( ( ( ( ( UnityEngine.Random.Range( -12, 4 ) * singleSpot ) + centerInSpot ) + ( UnityEngine.Random.Range( 0, 7 ) * singleSpot ) ) ) ) );
					for ( int j = 0; j < 9; j++ )
					{
						// A candidate is accepted as soon as one zone has both a different x and a
						// different y. Setting j to 99 ends the scan, and otherwise the while loop
						// draws again.
						if ( !Boo.Lang.Runtime.RuntimeServices.EqualityOperator( checkZone.x, Boo.Lang.Runtime.RuntimeServices.GetProperty( zoneArray[j], "x" ) ) )
						{
							if ( !Boo.Lang.Runtime.RuntimeServices.EqualityOperator( checkZone.y, Boo.Lang.Runtime.RuntimeServices.GetProperty( zoneArray[j], "y" ) ) )
							{
								validZone = true;
								bunkerArray[i] = checkZone;
								j = 99;
							}
						}
					}
				}
			}
		}
		else
		{
			// The fallback layout has fixed bunker spots. Its zones are the centre plus eight
			// points on a square at ±closeToTheEdgeILooseMyHead.
			randomness = 15f;
			bunkerArray[0] = new Vector2( -19, 23 );
			bunkerArray[1] = new Vector2( -68, 22 );
			bunkerArray[2] = new Vector2( -57, 71 );
			bunkerArray[3] = new Vector2( -89, 94 );
			bunkerArray[4] = new Vector2( -49, 100 );
			bunkerArray[5] = new Vector2( -1, 64 );
			bunkerArray[6] = new Vector2( 63, 72 );
			bunkerArray[7] = new Vector2( 66, 80 );
			bunkerArray[8] = new Vector2( 100, 39 );
			bunkerArray[9] = new Vector2( 97, -67 );
			bunkerArray[10] = new Vector2( 37, -102 );
			bunkerArray[11] = new Vector2( -42, -91 );
			bunkerArray[12] = new Vector2( -43, -1 );
			bunkerArray[13] = new Vector2( 36, 101 );
			bunkerArray[14] = new Vector2( 107, 21 );
			bunkerArray[15] = new Vector2( 95, -104 );
			bunkerArray[16] = new Vector2( 45, -99 );
			bunkerArray[17] = new Vector2( -103, -91 );
			zoneArray[0] = new Vector2( 0f, 0f );
			zoneArray[1] = new Vector2( Boo.Lang.Runtime.RuntimeServices.UnboxSingle( closeToTheEdgeILooseMyHead ), Boo.Lang.Runtime.RuntimeServices.UnboxSingle( Boo.Lang.Runtime.RuntimeServices.InvokeUnaryOperator( "op_UnaryNegation", closeToTheEdgeILooseMyHead ) ) );
			zoneArray[2] = new Vector2( 0f, Boo.Lang.Runtime.RuntimeServices.UnboxSingle( Boo.Lang.Runtime.RuntimeServices.InvokeUnaryOperator( "op_UnaryNegation", closeToTheEdgeILooseMyHead ) ) );
			zoneArray[3] = new Vector2( Boo.Lang.Runtime.RuntimeServices.UnboxSingle( Boo.Lang.Runtime.RuntimeServices.InvokeUnaryOperator( "op_UnaryNegation", closeToTheEdgeILooseMyHead ) ), Boo.Lang.Runtime.RuntimeServices.UnboxSingle( Boo.Lang.Runtime.RuntimeServices.InvokeUnaryOperator( "op_UnaryNegation", closeToTheEdgeILooseMyHead ) ) );
			zoneArray[4] = new Vector2( Boo.Lang.Runtime.RuntimeServices.UnboxSingle( closeToTheEdgeILooseMyHead ), 0f );
			zoneArray[5] = new Vector2( Boo.Lang.Runtime.RuntimeServices.UnboxSingle( Boo.Lang.Runtime.RuntimeServices.InvokeUnaryOperator( "op_UnaryNegation", closeToTheEdgeILooseMyHead ) ), 0f );
			zoneArray[6] = new Vector2( Boo.Lang.Runtime.RuntimeServices.UnboxSingle( closeToTheEdgeILooseMyHead ), Boo.Lang.Runtime.RuntimeServices.UnboxSingle( closeToTheEdgeILooseMyHead ) );
			zoneArray[7] = new Vector2( 0f, Boo.Lang.Runtime.RuntimeServices.UnboxSingle( closeToTheEdgeILooseMyHead ) );
			zoneArray[8] = new Vector2( Boo.Lang.Runtime.RuntimeServices.UnboxSingle( Boo.Lang.Runtime.RuntimeServices.InvokeUnaryOperator( "op_UnaryNegation", closeToTheEdgeILooseMyHead ) ), Boo.Lang.Runtime.RuntimeServices.UnboxSingle( closeToTheEdgeILooseMyHead ) );
		}
		// Environments 3, 5 and 8 use the fallback layout above but with wider jitter.
		if ( ( GameManager.sel_env == 3 || GameManager.sel_env == 5 ) )
		{
			randomness = 28f;
		}
		if ( GameManager.sel_env == 8 )
		{
			randomness = 14f;
		}
	}

	/// <summary>
	/// Spawns one CPU turret in the given zone. It picks a random enemy prefab, finds terrain under
	/// the jittered zone centre, registers the turret by name and sets its target mode.
	/// </summary>
	public void RandomTowerPlacement( object zone, object id, object offset )
	{
		cpuPrefab = this.ReturnEnemy();
		RaycastHit hit = default( RaycastHit );
		string col = "Nothing";
		object newCPU = null;
		int raycastHeight = 150;
		Vector3 raycastPos = Vector3.zero;
		float randomXX = 0f;
		float randomYY = 0f;
		// Keeps casting until the ray lands on a collider named GameTerrain. Hits on anything
		// else, or misses, cause a fresh jitter and retry.
		while ( col != "GameTerrain" )
		{
			if ( randomness > 0 )
			{
				randomXX = UnityEngine.Random.Range( randomness * -1, randomness );
				randomYY = UnityEngine.Random.Range( randomness * -1, randomness );
			}
			raycastPos = new Vector3( Boo.Lang.Runtime.RuntimeServices.UnboxSingle( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition", Boo.Lang.Runtime.RuntimeServices.GetProperty( zoneArray[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( zone )], "x" ), randomXX ) ), raycastHeight, Boo.Lang.Runtime.RuntimeServices.UnboxSingle( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition", Boo.Lang.Runtime.RuntimeServices.GetProperty( zoneArray[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( zone )], "y" ), randomYY ) ) );
			// The ray starts at height 150 and reaches 250 down, so it covers heights from 150 to
			// -100.
			if ( Physics.Raycast( raycastPos, Vector3.down, out hit, 250 ) )
			{
				col = (string)UnityScript.Lang.UnityRuntimeServices.ImplicitCast( Boo.Lang.Runtime.RuntimeServices.GetProperty( hit.collider, "name" ), typeof( string ) );
				rPosition = new Vector3( hit.point.x, hit.point.y, hit.point.z );
			}
		}
		// The spawn height is the hit height scaled by turretOffset, while x and z come straight
		// from the hit.
		newCPU = UnityEngine.Object.Instantiate( (UnityEngine.Object)UnityScript.Lang.UnityRuntimeServices.ImplicitCast( cpuPrefab, typeof( UnityEngine.Object ) ), new Vector3( rPosition.x, rPosition.y * turretOffset, rPosition.z ), Quaternion.identity );
		// Names like cpuTurret1 are the keys under which the turret is entered into
		// GameManager.cpuTurretTable.
		Boo.Lang.Runtime.RuntimeServices.SetProperty( newCPU, "name", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition", "cpuTurret", id ) );
		GameManager.cpuTurretTable.Add( Boo.Lang.Runtime.RuntimeServices.GetProperty( newCPU, "name" ), "" );
		object helper = UnityScript.Lang.UnityRuntimeServices.Invoke( newCPU, "GetComponent", new object[] { typeof( CPUTurretAI ) }, typeof( MonoBehaviour ) );
		UnityScript.Lang.UnityRuntimeServices.Invoke( helper, "StoreHuntTime", new object[] { GameManager.cpuWaitTime }, typeof( MonoBehaviour ) );
		// When the selectPlayer flag is set, this turret targets the player and the flag is
		// cleared. When howManyEscapes is exactly 10, this turret targets the player and the flag
		// is set, so the next turret created also targets the player. Otherwise an empty target
		// state is passed.
		if ( GameManager.selectPlayer )
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke( helper, "SetTargetSelectState", new object[] { "player" }, typeof( MonoBehaviour ) );
			GameManager.selectPlayer = false;
		}
		else if ( GameManager.howManyEscapes == 10 )
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke( helper, "SetTargetSelectState", new object[] { "player" }, typeof( MonoBehaviour ) );
			GameManager.selectPlayer = true;
		}
		else
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke( helper, "SetTargetSelectState", new object[] { "" }, typeof( MonoBehaviour ) );
		}
	}

	/// <summary>
	/// Spawns the player's chosen prefab in the given zone, using the same terrain-seeking ray loop
	/// as the CPU turrets.
	/// </summary>
	public void RandomPlayerPlacement( object zone )
	{
		RaycastHit hit = default( RaycastHit );
		string col = "Nothing";
		object newPlayer = null;
		int raycastHeight = 150;
		Transform playerobj = this.GrabPlayerPrefab();
		float randomXX = 0f;
		float randomYY = 0f;
		while ( col != "GameTerrain" )
		{
			if ( randomness > 0 )
			{
				randomXX = UnityEngine.Random.Range( randomness * -1, randomness );
				randomYY = UnityEngine.Random.Range( randomness * -1, randomness );
			}
			Vector3 raycastPos = new Vector3( Boo.Lang.Runtime.RuntimeServices.UnboxSingle( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition", Boo.Lang.Runtime.RuntimeServices.GetProperty( zoneArray[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( zone )], "x" ), randomXX ) ), raycastHeight, Boo.Lang.Runtime.RuntimeServices.UnboxSingle( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition", Boo.Lang.Runtime.RuntimeServices.GetProperty( zoneArray[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( zone )], "y" ), randomYY ) ) );
			if ( Physics.Raycast( raycastPos, Vector3.down, out hit, 250 ) )
			{
				col = (string)UnityScript.Lang.UnityRuntimeServices.ImplicitCast( Boo.Lang.Runtime.RuntimeServices.GetProperty( hit.collider, "name" ), typeof( string ) );
				rPosition = new Vector3( hit.point.x, hit.point.y, hit.point.z );
			}
		}
		newPlayer = UnityEngine.Object.Instantiate( playerobj, new Vector3( rPosition.x, rPosition.y * turretOffset, rPosition.z ), Quaternion.identity );
		// The player looks at the point (0, own height, 0), so it faces the map centre without
		// tilting up or down.
		UnityScript.Lang.UnityRuntimeServices.Invoke( Boo.Lang.Runtime.RuntimeServices.GetProperty( newPlayer, "transform" ), "LookAt", new object[] { new Vector3( 0, Boo.Lang.Runtime.RuntimeServices.UnboxSingle( Boo.Lang.Runtime.RuntimeServices.GetProperty( Boo.Lang.Runtime.RuntimeServices.GetProperty( Boo.Lang.Runtime.RuntimeServices.GetProperty( newPlayer, "transform" ), "position" ), "y" ) ), 0 ) }, typeof( MonoBehaviour ) );
		// The spawned object is renamed to exactly "Player".
		Boo.Lang.Runtime.RuntimeServices.SetProperty( newPlayer, "name", "Player" );
	}

	/// <summary>
	/// Places num bunkers of one kind on random free bunker spots, names them and increments the
	/// matching GameManager counter.
	/// </summary>
	public void PlaceBonusBunkers( string bunker, int num )
	{
		object i = null;
		Vector2 bPos = default( Vector2 );
		int arrayLen = bunkerArray.length;
		RaycastHit hit = default( RaycastHit );
		object newRequest = null;
		int looper = 0;
		while ( looper < num )
		{
			// Each draw is an integer 0..arrayLen-1, redrawn until it lands on a spot still marked
			// 11.
			i = UnityEngine.Random.Range( 0, arrayLen );
			bool foundFreeSpot = false;
			while ( !foundFreeSpot )
			{
				if ( !Boo.Lang.Runtime.RuntimeServices.EqualityOperator( bunkerPosition[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( i )], 11 ) )
				{
					i = UnityEngine.Random.Range( 0, arrayLen );
				}
				else
				{
					// The spot is claimed by storing looper. Even looper = 0 differs from 11, so
					// the spot counts as taken.
					bunkerPosition[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( i )] = looper;
					bPos = (Vector2)bunkerArray[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( i )];
					foundFreeSpot = true;
				}
			}
			// The bunker's ray starts at height 100 and reaches 150 down. If it misses, rPosition
			// still holds the previous hit.
			if ( Physics.Raycast( new Vector3( bPos.x, 100, bPos.y ), Vector3.down, out hit, 150 ) )
			{
				rPosition = new Vector3( hit.point.x, hit.point.y + randomBunkerYOffset, hit.point.z );
			}
			Transform bunkerobj = this.GrabBunkerPrefab( bunker );
			newRequest = UnityEngine.Object.Instantiate( bunkerobj, rPosition, Quaternion.identity );
			// Names look like healthBunker0, healthBunker1 and so on, with numbering restarting at
			// 0 for each call.
			Boo.Lang.Runtime.RuntimeServices.SetProperty( newRequest, "name", Boo.Lang.Runtime.RuntimeServices.op_Addition( Boo.Lang.Runtime.RuntimeServices.op_Addition( bunker, "Bunker" ), looper.ToString() ) );
			if ( bunker == "health" )
			{
				GameManager.healthBunkerCount = GameManager.healthBunkerCount + 1;
			}
			else if ( bunker == "nuke" )
			{
				GameManager.nukeBunkerCount = GameManager.nukeBunkerCount + 1;
			}
			else if ( bunker == "shield" )
			{
				GameManager.shieldBunkerCount = GameManager.shieldBunkerCount + 1;
			}
			else
			{
				GameManager.bonusBunkerCount = GameManager.bonusBunkerCount + 1;
			}
			looper = looper + 1;
		}
	}

	/// <summary>
	/// First sums the falloff-weighted normals of vertices inside inRadius into a normalized
	/// direction. Then it sets every vertex in that radius to height rPosition.y + pull, keeping
	/// its x and z. The position is compared directly with mesh.vertices, so it must be in the
	/// mesh's local space.
	/// </summary>
	public void DeformMesh( Mesh mesh, Vector3 position, float power, float inRadius )
	{
		Vector3[] v = mesh.vertices;
		Vector3[] n = mesh.normals;
		float sqrRadius = inRadius * inRadius;
		Vector3 pullVector = Vector3.zero;
		for ( int i = 0; i < v.Length; i++ )
		{
			float sqrDistance = ( v[i] - position ).sqrMagnitude;
			// The squared distance is compared against the squared radius, which avoids a square
			// root for vertices outside the radius.
			if ( sqrDistance > sqrRadius )
			{
				continue;
			}
			float distance = Mathf.Sqrt( sqrDistance );
			float falloff = prepareGameArena.niceFalloff( distance, inRadius );
			pullVector += falloff * n[i];
		}
		pullVector = pullVector.normalized;
		for ( int i = 0; i < v.Length; i++ )
		{
			float sqrDistance = ( v[i] - position ).sqrMagnitude;
			if ( sqrDistance > sqrRadius )
			{
				continue;
			}
			float distance = Mathf.Sqrt( sqrDistance );
			float falloff = prepareGameArena.niceFalloff( distance, inRadius );
			v[i] = new Vector3( v[i].x, rPosition.y + pull, v[i].z );
			// After the loop this holds the last vertex moved.
			rPulledPosition = v[i];
		}
		mesh.vertices = v;
		// Normals and bounds are rebuilt after the vertices change, and the MeshCollider gets the
		// mesh again so physics matches the new shape.
		mesh.RecalculateNormals();
		mesh.RecalculateBounds();
		Boo.Lang.Runtime.RuntimeServices.SetProperty( this.GetComponent( typeof( MeshCollider ) ), "sharedMesh", mesh );
	}

	/// <summary>
	/// Returns a random value between half of val and val, chosen through a runtime call on the
	/// boxed value.
	/// </summary>
	public object GetMeAnOffsetValue( object val )
	{
		val = UnityScript.Lang.UnityRuntimeServices.Invoke( typeof( UnityEngine.Random ), "Range", new object[] { Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Division", val, 2 ), val }, typeof( MonoBehaviour ) );
		return val;
	}

	public Transform GrabPlayerPrefab()
	{
		Transform ret = null;
		switch ( GameManager.sel_turret )
		{
			case 1:
				ret = playerPrefab1;
				break;
			case 2:
				ret = playerPrefab2;
				break;
			case 3:
				ret = playerPrefab3;
				break;
			case 4:
				ret = playerPrefab4;
				break;
			default:
				break;
		}
		return ret;
	}

	public Transform GrabBunkerPrefab( string which )
	{
		Transform ret = null;
		if ( which == "health" )
		{
			ret = bunkerHealth;
		}
		else if ( which == "nuke" )
		{
			ret = bunkerNuke;
		}
		else if ( which == "bonus" )
		{
			ret = bunkerBonus;
		}
		else if ( which == "shield" )
		{
			ret = shieldBonus;
		}
		else if ( which == "missile" )
		{
			ret = missileBonus;
		}
		else if ( which == "megaHealth" )
		{
			ret = megaHealthBonus;
		}
		return ret;
	}

	/// <summary>
	/// Picks one of the four CPU prefabs at random. The integer Random.Range(1, 5) returns 1..4,
	/// one for each case.
	/// </summary>
	public Transform ReturnEnemy()
	{
		int tmpRand = UnityEngine.Random.Range( 1, 5 );
		while ( tmpRand == 5 )
		{
			tmpRand = UnityEngine.Random.Range( 1, 5 );
		}
		Transform ret = null;
		switch ( tmpRand )
		{
			case 1:
				ret = cpuPrefab1;
				break;
			case 2:
				ret = cpuPrefab2;
				break;
			case 3:
				ret = cpuPrefab3;
				break;
			case 4:
				ret = cpuPrefab4;
				break;
			default:
				break;
		}
		return ret;
	}

	/// <summary>
	/// Unboxes to float and takes the absolute value, so -3 gives 3.
	/// </summary>
	public float ToPositive( object number )
	{
		return Mathf.Abs( Boo.Lang.Runtime.RuntimeServices.UnboxSingle( number ) );
	}

	/// <summary>
	/// Returns the absolute value negated, so 3 and -3 both give -3.
	/// </summary>
	public float ToNegative( object number )
	{
		return Mathf.Abs( Boo.Lang.Runtime.RuntimeServices.UnboxSingle( number ) ) * -1;
	}

	public void Main()
	{
	}
}
