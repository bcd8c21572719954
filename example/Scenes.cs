// The game's scenes, built in code as the Unity editor had them: the objects the scripts find by name, path and tag,
// the components they get or send to, and the public fields they read. Art and sound are blank placeholders.
using System;
using Headless;
using UnityEngine;

public static class Scenes
{
	public const string Level = "CanyonLevel";

	public static void Register()
	{
		Host.Scene("Setup", Setup);
		Host.Scene("Demo_Intro", DemoIntro);
		Host.Scene("GameStart", GameStart);
		Host.Scene("GameOptions", GameOptions);
		Host.Scene("GameQuit", GameQuit);
		Host.Scene("HighScores", HighScores);
		Host.Scene("HSChecking", HSChecking);
		Host.Scene("HSNo", HSNo);
		Host.Scene("HsNo", HSNo);
		Host.Scene("Messages", Messages);
		Host.Scene("GameScore", GameScore);
		Host.Scene("GameYouWon", GameYouWon);
		Host.Scene(Level, CanyonLevel);
	}

	// --- building blocks ---

	static Texture2D Tex(string name) { return new Texture2D(1, 1) { name = name }; }
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

	static GUIText Text(string name, string text, GameObject parent = null)
	{
		var t = Add<GUIText>(Obj(name, parent));
		t.text = text;
		return t;
	}

	static GUITexture Image(string name, Texture texture, GameObject parent = null)
	{
		var t = Add<GUITexture>(Obj(name, parent));
		t.texture = texture;
		return t;
	}

	static AudioSource Sound(GameObject go, string clip)
	{
		var a = Add<AudioSource>(go);
		a.clip = Clip(clip);
		return a;
	}

	static GameObject Button(string name, string clip = "click")
	{
		var go = Image(name, Tex(name)).gameObject;
		Sound(go, clip);
		return go;
	}

	static T Hover<T>(GameObject go) where T : Component { var h = Add<buttonHover>(go); h.hover = Tex(go.name + "_over"); return Add<T>(go); }

	static T Solid<T>(GameObject go, Vector3 size, Vector3 center) where T : Component
	{
		var box = Add<BoxCollider>(go);
		box.size = size;
		box.center = center;
		Add<MeshRenderer>(go);
		return go.GetComponent<T>();
	}

	// --- scenes ---

	// GameManager with its music objects, kept across levels; SetUpGoTo moves on once GameManager is ready.
	static void Setup()
	{
		var menu = Obj("MenuMusic");
		Sound(menu, "menu_music").loop = true;
		Add<DontDestroyGO>(menu);
		var game = Obj("GameMusic");
		Sound(game, "game_music").loop = true;
		Add<DontDestroyGO>(game);
		var manager = Add<GameManager>(Obj("GameManager"));
		manager.MenuAudio = menu;
		manager.GameAudio = game;
		Add<SetUpGoTo>(Obj("SetUp"));
		Add<SetUpAudio>(Obj("Listener"));
	}

	static void DemoIntro()
	{
		Image("demo_intro", Tex("demo_intro"));
		var menu = Button("btn_menu");
		Add<MenuButton>(menu);
		Buttons(menu);
		var buy = Button("btn_buy");
		Add<BuyWWWButtonDemo>(buy);
		Buttons(buy);
	}

	static void Buttons(GameObject go) { var s = Add<ButtonStates>(go); s.normal = go.guiTexture.texture; s.over = Tex(go.name + "_over"); }

	// The main menu, with the new game's settings.
	static void GameStart()
	{
		var background = Image("background", Tex("menu_background"));
		var version = Text("version", "").gameObject;
		Add<setupTxt>(version);
		Add<SetFontSize>(version);
		Add<DisplayBetaGUI>(Image("demo_badge", Tex("demo_badge")).gameObject);
		Add<GameStartCheck>(Obj("StartCheck"));
		var start = Hover<StartButton>(Button("btn_start"));
		start.GUIBackground = background.gameObject;
		start.loadingText = Tex("loading");
		Hover<GameOptionsButton>(Button("btn_options"));
		Hover<HighScoreButton>(Button("btn_highscores"));
		Hover<QuitButton>(Button("btn_quit"));
		Hover<LoadWebsite>(Button("btn_website"));
		var buy = Add<BuyWWWButton>(Button("btn_buy"));
		buy.normalStart = Tex("buy_full"); buy.overStart = Tex("buy_full_over");
		buy.normalStartDemo = Tex("buy_demo"); buy.overStartDemo = Tex("buy_demo_over");
		var helpScreen = Image("help_screen", Tex("help_screen"));
		helpScreen.color = new Color(0.5f, 0.5f, 0.5f, 0);
		Add<MouseClickHide>(helpScreen.gameObject);
		var help = Add<HelpButton>(Button("btn_help"));
		help.normalStart = help.guiTexture.texture as Texture2D;
		help.overStart = Tex("btn_help_over");
		help.helpScreen = helpScreen;
		for (int i = 1; i <= 7; i++) Add<changeEnemies>(Button("menu_enemy_" + i)).guiTexture.texture = Tex("menu_enemy_" + i + "_off");
		var difficulty = Button("difficulty");
		foreach (var arrow in new[] { "menu_arrow_left2_off", "menu_arrow_right2_off" })
		{
			var d = Add<changeDifficulty>(Image(arrow, Tex(arrow)).gameObject);
			d.diff = difficulty.transform;
			d.diff0 = Tex("diff_practice"); d.diff1 = Tex("diff_beginner"); d.diff2 = Tex("diff_advance"); d.diff3 = Tex("diff_expert"); d.diff4 = Tex("diff_uberhell");
		}
	}

	// Options: a left and a right arrow for each setting, cycling the picture of its item.
	static void GameOptions()
	{
		Option<GO_Sound>(1, "sound", 4, (s, item, t) => { s.item = item; s.item0 = t[0]; s.item1 = t[1]; s.item2 = t[2]; s.item3 = t[3]; });
		Option<GO_Scores>(2, "scores", 2, (s, item, t) => { s.item = item; s.item0 = t[0]; s.item1 = t[1]; });
		Option<GO_Mouse>(3, "mouse", 2, (s, item, t) => { s.item = item; s.item0 = t[0]; s.item1 = t[1]; });
		Option<GO_FPS>(4, "fps", 2, (s, item, t) => { s.item = item; s.item0 = t[0]; s.item1 = t[1]; });
		Option<GO_Mblur>(5, "motionblur", 2, (s, item, t) => { s.item = item; s.item0 = t[0]; s.item1 = t[1]; });
		Option<GO_HUD>(6, "hud", 2, (s, item, t) => { s.item = item; s.item0 = t[0]; s.item1 = t[1]; });
		Add<BackToStart>(Button("btn_back"));
	}

	static void Option<T>(int row, string name, int values, Action<T, Transform, Texture2D[]> wire) where T : MonoBehaviour
	{
		var item = Button("opt_" + name).transform;
		var pictures = new Texture2D[values];
		for (int i = 0; i < values; i++) pictures[i] = Tex("opt_" + name + "_" + i);
		foreach (var side in new[] { "left", "right" })
			wire(Add<T>(Image("menu_arrow_" + side + row + "_off", Tex("arrow_" + side)).gameObject), item, pictures);
	}

	static void GameQuit()
	{
		var yes = Add<YesButton>(Button("btn_yes"));
		yes.normalStart = Tex("btn_yes"); yes.overStart = Tex("btn_yes_over");
		Add<Quit>(Image("quit_splash", Tex("thanks_for_playing")).gameObject);
	}

	// High scores (full version): the table, the player's stats, the filter tick box.
	static void HighScores()
	{
		var table = Text("HighScores", "Fetching scores...");
		Add<DisplayHighScores>(table.gameObject);
		Add<DisplayPlayerStats>(Text("PlayerStats", "").gameObject);
		var tick = Button("filter_tick");
		var box = Add<TickBoxButton>(tick);
		box.onState = Tex("tick_on"); box.offState = Tex("tick_off"); box.overStateOn = Tex("tick_on_over"); box.overStateOff = Tex("tick_off_over");
		Add<FilterHighScoresClass>(tick).hsText = table.transform;
		var back = Add<BackButtonHS>(Button("btn_back"));
		back.normalStart = Tex("btn_back"); back.overStart = Tex("btn_back_over");
		var score = Image("score_title", Tex("score_title"));
		var chooser = Add<HSBGChooser>(Image("turret_picture", Tex("turret")).gameObject);
		Turrets(chooser, (c, t) => { c.spacemen = t[0]; c.reds = t[1]; c.goodguys = t[2]; c.tinmen = t[3]; });
		chooser.sc = score.transform; chooser.sc_demo = Tex("scores_demo"); chooser.sc_full = Tex("scores_full");
		Turrets(Add<HSBGChooserLTS>(Image("turret_title", Tex("turret")).gameObject), (c, t) => { c.spacemen = t[0]; c.reds = t[1]; c.goodguys = t[2]; c.tinmen = t[3]; });
	}

	static void Turrets<T>(T script, Action<T, Texture2D[]> wire) { wire(script, new[] { Tex("spacemen"), Tex("reds"), Tex("goodguys"), Tex("tinmen") }); }

	static void HSChecking() { Add<CheckHS>(Obj("HSCheck")); }

	// Licence registration (full version): two fields that take focus and typing, the send button, its feedback.
	static void HSNo()
	{
		var email = Field("email", "lname");
		var lname = Field("lname", "email");
		var feedback = Text("feedback", "");
		var quit = Button("btn_quit");
		Add<QuitButtonTwo>(quit);
		quit.guiTexture.enabled = false;
		var send = Add<SendHS>(Button("btn_send"));
		send.email = email; send.lname = lname; send.Feedback2 = feedback; send.quitButton = quit;
	}

	static GUIText Field(string who, string other)
	{
		var field = Text(who, "");
		var cursor = Text(who + "_cursor", "|");
		cursor.enabled = false;
		var blink = Add<Blink>(cursor.gameObject);
		blink.textToWatch = field;
		blink.color1 = Color.white; blink.color2 = Color.clear;
		var focus = Add<SetFocusAndType>(field.gameObject);
		focus.who = who;
		focus.blinky = cursor;
		return field;
	}

	static void Messages() { Add<TimeOutScreen>(Image("time_out", Tex("out_of_time")).gameObject); }

	static void GameScore()
	{
		var background = Image("background", Tex("score_background"));
		var play = Add<ScorePlayButton>(Button("btn_play_again"));
		play.GUIBackground = background.gameObject; play.loadingText = Tex("loading");
		play.normalStart = Tex("btn_play_again"); play.overStart = Tex("btn_play_again_over");
		var back = Add<ScoreBackButton>(Button("btn_back"));
		back.normalStart = Tex("btn_back"); back.overStart = Tex("btn_back_over");
	}

	static void GameYouWon()
	{
		var won = Image("you_won", Tex("last_turret_standing"));
		Sound(won.gameObject, "fanfare");
		Add<LastTowerStanding>(won.gameObject).GT = Text("you_won_text", "You are the last turret standing!");
	}

	// --- the level ---

	static void CanyonLevel()
	{
		var gui = Obj("GUI");
		var velocity = Image("velocity", Tex("velocity"), gui);
		Add<VelocityTextureSet>(velocity.gameObject).texture = (Texture2D)velocity.texture;
		var health = Image("playerHealth", Tex("health"), gui);
		Add<HealthTextureSet>(health.gameObject).texture = (Texture2D)health.texture;
		var timer = Image("timer", Tex("timer"), gui);
		Add<TimerTextureSet>(timer.gameObject).texture = (Texture2D)timer.texture;
		var noise = Obj("noiseCamera", gui);
		Add<Camera>(noise);
		Sound(noise, "static");
		var noise2 = Add<Camera>(Obj("noiseCamera2", gui));
		Text("onlineHelp", "", gui).enabled = false;
		var smudge = Add<SetSmudge>(Image("barrelSmudgeGUI", Tex("smudge_0"), gui).gameObject);
		smudge.cameraSmudge0 = Tex("smudge_0"); smudge.cameraSmudge1 = Tex("smudge_1"); smudge.cameraSmudge2 = Tex("smudge_2");
		smudge.cameraSmudge3 = Tex("smudge_3"); smudge.cameraSmudge4 = Tex("smudge_4"); smudge.cameraSmudge5 = Tex("smudge_5");
		smudge.cameraSmudge6 = Tex("smudge_6"); smudge.cameraSmudge7 = Tex("smudge_7"); smudge.cameraSmudge8 = Tex("smudge_8");
		smudge.cameraSmudge9 = Tex("smudge_9"); smudge.cameraSmudge10 = Tex("smudge_10");
		Add<FramesPerSecond>(Text("fps", "", gui).gameObject);
		Turrets(Add<DisplayGUITurret>(Image("turret_picture", Tex("turret"), gui).gameObject), (c, t) => { c.spacemen = t[0]; c.reds = t[1]; c.goodguys = t[2]; c.tinmen = t[3]; });
		var shell = Add<ProjBGChooser>(Image("projectile_picture", Tex("shell"), gui).gameObject);
		Turrets(shell, (c, t) => { c.spacemen = t[0]; c.reds = t[1]; c.goodguys = t[2]; c.tinmen = t[3]; });
		shell.megablast = Tex("megablast");
		Turrets(Add<GUIBGChooser>(Image("gui_background", Tex("gui_background"), gui).gameObject), (c, t) => { c.spacemen = t[0]; c.reds = t[1]; c.goodguys = t[2]; c.tinmen = t[3]; });
		Text("coolCamHUD", "", gui).gameObject.tag = "coolCamHUD";
		var scores = Obj("ScoreDisplay", gui);
		for (int i = 1; i <= 6; i++)
		{
			var digit = Image("score_counter" + i, Tex("digits"), scores);
			Add<ScoreTextureSet>(digit.gameObject).texture = (Texture2D)digit.texture;
		}
		var bonus = Obj("BonusDisplay", gui);
		foreach (var icon in new[] { "Health", "MegaBlast", "Radar", "Shields", "StoreRotation", "MegaHealth", "Missile" }) Image(icon, Tex("icon_" + icon), bonus);
		var gameOver = Image("game_over", Tex("game_over"), gui);

		var logic = Obj("GameLogic");
		var state = Add<GameState>(logic);
		state.HUDwind = Text("hud_wind", "", gui);
		state.HUDangle = Text("hud_angle", "", gui);
		state.HUDkills = Text("hud_kills", "", gui);
		state.HUDdifficulty = Image("hud_difficulty", Tex("difficulty"), gui);
		state.beginner2DTexture = Tex("beginner"); state.advance2DTexture = Tex("advance"); state.expert2DTexture = Tex("expert");
		state.GameOver = gameOver.transform;
		state.noiseCam = noise2;
		Sound(logic, "");
		var sounds = Add<PlayTurretSounds>(logic);
		foreach (var f in typeof(PlayTurretSounds).GetFields()) if (f.FieldType == typeof(AudioClip)) f.SetValue(sounds, Clip(f.Name));
		Add<SetUpAudio>(logic);
		Add<FadeIn>(logic);

		var pano = Obj("MainPanoCamera", null, 0, 60, -150);
		Add<Camera>(pano);
		Add<SetCursor>(pano);
		Add<FogSelector>(pano);

		var terrain = Obj("GameTerrain");
		Add<MeshFilter>(terrain).mesh = new Mesh { name = "canyon", bounds = new Bounds(Vector3.zero, new Vector3(260, 0, 260)) };
		// the ground the shells land on reaches past the arena, as the canyon's walls and floor did
		Add<MeshCollider>(terrain).sharedMesh = new Mesh { name = "canyon_floor", bounds = new Bounds(Vector3.zero, new Vector3(2000, 0, 2000)) };
		Add<MeshRenderer>(terrain);
		var arena = Add<prepareGameArena>(terrain);
		arena.GameLogicController = logic;
		arena.MainPanoCamera = pano;
		arena.NoiseCamera = noise;
		arena.NoiseCamera2 = noise2.gameObject;

		var explosion = Explosion("explosion");
		var enemyShell = EnemyShell(explosion);
		var smoke = Host.Prefab("smoke");
		Add<ParticleEmitter>(smoke);
		var marker = Host.Prefab("dropMarker");
		Add<sphereAI>(marker);
		Add<MeshRenderer>(marker);
		arena.cpuPrefab1 = Enemy(1, enemyShell, smoke);
		arena.cpuPrefab2 = Enemy(2, enemyShell, smoke);
		arena.cpuPrefab3 = Enemy(3, enemyShell, smoke);
		arena.cpuPrefab4 = Enemy(4, enemyShell, smoke);
		var dropship = Dropship(arena, marker);
		foreach (var cpu in new[] { arena.cpuPrefab1, arena.cpuPrefab2, arena.cpuPrefab3, arena.cpuPrefab4 }) cpu.GetComponent<CPUTowerGameLogic>().dropshipPrefab = dropship;
		arena.playerPrefab1 = Player(1, explosion);
		arena.playerPrefab2 = Player(2, explosion);
		arena.playerPrefab3 = Player(3, explosion);
		arena.playerPrefab4 = Player(4, explosion);
		arena.bunkerHealth = Bunker("healthBunker");
		arena.bunkerNuke = Bunker("nukeBunker");
		arena.bunkerBonus = Bunker("bonusBunker");
		arena.shieldBonus = Bunker("shieldBunker");
		arena.missileBonus = Bunker("missileBunker");
		arena.megaHealthBonus = Bunker("megaHealthBunker");
	}

	static Transform Bunker(string name) { return Solid<Transform>(Host.Prefab(name), new Vector3(3, 2, 3), new Vector3(0, 0.5f, 0)); }

	static Transform Explosion(string name)
	{
		var go = Host.Prefab(name);
		Sound(go, "explosion");
		Add<Expando>(go).debris = Host.Prefab("debris").transform;
		return go.transform;
	}

	// NormalTex, NormalTex30, NormalTex70 and the snow ones: the turret's look, and as it gets damaged
	static void Textures(MonoBehaviour logic)
	{
		foreach (var f in logic.GetType().GetFields()) if (f.FieldType == typeof(Texture)) f.SetValue(logic, Tex("turret_" + f.Name));
	}

	static Rigidbody Shell(string name, Vector3 size)
	{
		var go = Host.Prefab(name);
		var body = Add<Rigidbody>(go);
		Add<BoxCollider>(go).size = size;
		Add<MeshRenderer>(go);
		return body;
	}

	static Rigidbody EnemyShell(Transform explosion)
	{
		var shell = Shell("cpuShell", new Vector3(0.4f, 0.4f, 0.4f));
		var explode = Add<CPUExplode>(shell.gameObject);
		explode.explosionPlayerPrefab = explode.explosionEnemyPrefab = explode.explosionLandSeaPrefab = explosion;
		Add<CPUProjectileGameLogic>(shell.gameObject);
		return shell;
	}

	// An enemy turret: "cpuTurretN" once placed; its turret, barrel and shootFrom as CPUTurretAI finds them, the smoker, the billboard.
	static Transform Enemy(int model, Rigidbody shell, GameObject smoke)
	{
		var root = Host.Prefab("cpuPrefab" + model);
		root.tag = "cpu";
		Solid<Transform>(root, new Vector3(3, 4, 3), new Vector3(0, 2, 0));
		var logic = Add<CPUTowerGameLogic>(root);
		Textures(logic);
		logic.smokerPrefab = smoke.transform;
		Add<TurretTexture>(root);
		var ai = Add<CPUTurretAI>(root);
		ai.projectile = shell;
		ai.minAngle = -60;
		ai.maxAngle = -10;
		Add<CPUTurretPositioning>(root);
		var turret = Obj("turret", root, 0, 2, 0);
		var barrel = Obj("barrel", turret, 0, 0.5f, 0);
		var box = Add<BoxCollider>(barrel);
		box.size = new Vector3(0.5f, 0.5f, 3);
		box.center = new Vector3(0, 0, 1.5f);
		Add<CPUCheckForMountainsInFront>(barrel);
		Obj("shootFrom", barrel, 0, 0, 3.5f);
		Obj("smoker", root, 0, 3, 0);
		var billboard = Add<world2screen>(Text("billboard", "", root).gameObject);
		billboard.target = root.transform;
		billboard.GLscript = logic;
		return root.transform;
	}

	static Transform Dropship(prepareGameArena arena, GameObject marker)
	{
		var ship = Host.Prefab("dropship");
		ship.tag = "dropship";
		Solid<Transform>(ship, new Vector3(6, 3, 6), Vector3.zero);
		Sound(ship, "engines");
		Add<StartSound>(ship); // nothing in the scripts sends it "PlayNow": it stays quiet
		var send = Add<SendDropship>(ship);
		send.cpuPrefab1 = arena.cpuPrefab1; send.cpuPrefab2 = arena.cpuPrefab2; send.cpuPrefab3 = arena.cpuPrefab3; send.cpuPrefab4 = arena.cpuPrefab4;
		send.sp = marker.transform;
		return ship.transform;
	}

	// The player's turret (model 1-4): "Player" once placed, with playerTurret/playerBarrel/shootFrom, its camera and pointer.
	static Transform Player(int model, Transform explosion)
	{
		var root = Host.Prefab("playerPrefab" + model);
		Solid<Transform>(root, new Vector3(3, 4, 3), new Vector3(0, 2, 0));
		Sound(root, "bunker_hit");
		var logic = Add<TurretGameLogic>(root);
		Textures(logic);
		Add<TurretTexture>(root);
		var turret = Obj("playerTurret", root, 0, 2, 0);
		turret.tag = "player_turret";
		Add<TurretRotate>(turret);
		var barrel = Obj("playerBarrel", turret, 0, 0.5f, 0);
		barrel.tag = "player_barrel";
		Add<BarrelPitch>(barrel);
		var box = Add<BoxCollider>(barrel);
		box.size = new Vector3(0.5f, 0.5f, 3);
		box.center = new Vector3(0, 0, 1.5f);
		var shootFrom = Obj("shootFrom", barrel, 0, 0, 3.5f);
		var fire = Add<FireProjectile>(shootFrom);
		fire.missiletarget = Obj("missileTarget", shootFrom, 0, 0, 100).transform;

		var shell = Shell("shell", new Vector3(0.4f, 0.4f, 0.4f));
		shell.gameObject.tag = "Projectile";
		var ai = Add<ProjectileAI>(shell.gameObject);
		ai.explosionLandSeaPrefab = ai.explosionEnemyPrefab = explosion;
		ai.myCamera = Add<Camera>(Obj("shellCamera", shell.gameObject));
		ai.myCamera.enabled = false;
		fire.projectile = shell;

		var coolcam = Host.Prefab("coolcam");
		Add<coolCamControl>(coolcam).cam = Add<Camera>(coolcam);
		fire.coolcam = coolcam.transform;

		var missile = Shell("missile", new Vector3(0.6f, 0.6f, 1.5f));
		missile.mass = 10;
		missile.drag = 5;
		var guide = Add<MissileAI>(missile.gameObject);
		guide.explosionLandSeaPrefab = guide.explosionEnemyPrefab = explosion;
		guide.smoke = Add<ParticleEmitter>(Obj("smoke", missile.gameObject, 0, 0, -1));
		fire.missile = missile;
		var missileCam = Host.Prefab("missileCam");
		Add<Camera>(missileCam);
		Add<MrMissileFollow>(missileCam);
		fire.missileCam = missileCam.transform;

		var camera = Obj("PanoCamera", root, 0, 1.6f, 0);
		Add<Camera>(camera);
		Add<CameraShake>(camera);
		Add<PanoCamAdjust>(camera);
		logic.myCamera = camera.camera;
		var pointer = Obj("pointer", root, 0, 8, 0);
		Add<MeshRenderer>(pointer);
		Add<PointerOnOff>(pointer);

		var shield = Host.Prefab("shield");
		Add<SphereCollider>(shield).radius = 4;
		Add<MeshRenderer>(shield);
		Add<shieldAI>(shield);
		logic.playerShield = shield.transform;
		return root.transform;
	}
}
