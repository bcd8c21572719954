// Starts the game afresh for each test, as the start does: static state reset, a fresh engine and prefs file,
// the start's scene builders, "Setup" loaded. The engine stand-in and GameManager keep static state, so tests run one at a time.
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using Headless;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
	public static void Start(bool demo = true, string prefs = null)
	{
		foreach (var type in typeof(GameManager).Assembly.GetTypes())
		{
			if (type.ContainsGenericParameters) continue;
			foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral) f.SetValue(null, f.FieldType.IsValueType ? System.Activator.CreateInstance(f.FieldType) : null);
			if (type.TypeInitializer == null) continue;
			var rerun = new DynamicMethod("rerun", null, System.Type.EmptyTypes, type.Module, true);
			var il = rerun.GetILGenerator();
			il.Emit(OpCodes.Call, type.TypeInitializer);
			il.Emit(OpCodes.Ret);
			rerun.Invoke(null, null);
		}
		GameManager.DEMO = demo;
		PlayerPrefs.path = prefs ?? Path.GetTempFileName();
		Host.Reset();
		Scenes.Register();
		Host.Load("Setup");
		Host.Run(0.1f);
	}

	// From the main menu: pick the enemies (and, behind the check, the difficulty), then Start.
	public static void NewGame(int enemies = 1, int difficulty = 1)
	{
		Host.Click("btn_menu");
		Host.Run(1.2f);
		Host.Click("menu_enemy_" + enemies);
		GameManager.sel_diff = difficulty;
		Host.Click("btn_start");
		Host.Run(0.1f);
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }
}
