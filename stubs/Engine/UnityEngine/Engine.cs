// Stand-in for the Unity engine's player loop, written from the game's needs: the objects of the loaded scene,
// script life (Awake, Main, OnEnable, Start, FixedUpdate, Update, LateUpdate), messages, coroutines, Instantiate,
// Destroy at the end of the frame, and level loading from the scene builders that the host registers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<string> messages = new List<string>();
		internal static readonly List<string> mouseEvents = new List<string>();
		internal static GameObject hovered, mouseTarget;
		internal static string level = "", pendingLevel;
		internal static bool building, quit;

		internal static void Reset()
		{
			foreach (var go in objects.ToArray()) Kill(go);
			objects.Clear(); scripts.Clear(); pendingAwake.Clear(); coroutines.Clear(); toDestroy.Clear();
			messages.Clear(); mouseEvents.Clear(); scenes.Clear();
			hovered = mouseTarget = null;
			level = ""; pendingLevel = null; quit = false;
			Time.time = Time.fixedTime = 0; Time.timeScale = 1; Time.frameCount = 0;
			Input.held.Clear(); Input.down.Clear(); Input.up.Clear(); Input.axes.Clear(); Input.inputString = "";
			AudioSource.played.Clear();
			Physics.Reset();
			PlayerPrefs.Reload();
			Random.seed = 0;
		}

		internal static GameObject GameObjectOf(Object o) { return o as GameObject ?? (o as Component)?.gameObject; }

		internal static List<GameObject> Live() { return objects.FindAll(g => !g.destroyed && g.activeSelf); }

		internal static void Enter(GameObject go) { objects.Add(go); }

		internal static Component Attach(GameObject go, Component c)
		{
			c.gameObject = go;
			go.components.Add(c);
			if (c is MonoBehaviour b && !go.prefab)
			{
				pendingAwake.Add(b);
				if (!building) Awaken();
			}
			return c;
		}

		internal static void MakePrefab(GameObject go)
		{
			go.prefab = true;
			objects.Remove(go);
			foreach (var c in go.components) if (c is MonoBehaviour b) { scripts.Remove(b); pendingAwake.Remove(b); }
			foreach (var child in go.transform.children) MakePrefab(child.gameObject);
		}

		// Awake, then UnityScript's top-level Main, then OnEnable, for the scripts that entered the scene.
		static void Awaken()
		{
			var batch = pendingAwake.ToArray();
			pendingAwake.Clear();
			scripts.AddRange(batch);
			foreach (var b in batch) Call(b, "Awake");
			foreach (var b in batch) Call(b, "Main");
			foreach (var b in batch) Call(b, "OnEnable");
		}

		internal static void Build(string name)
		{
			if (!scenes.TryGetValue(name, out Action builder)) throw new InvalidOperationException("Level '" + name + "' couldn't be loaded: no scene of that name");
			foreach (var go in objects.ToArray()) if (go.transform.parent == null && !go.keep) Kill(go);
			level = name;
			building = true;
			try { builder(); } finally { building = false; }
			Awaken();
		}

		internal static Type TypeNamed(string name)
		{
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
				foreach (var t in a.GetTypes()) if (t.Name == name && typeof(Component).IsAssignableFrom(t)) return t;
			throw new ArgumentException("no component named " + name);
		}

		internal static GameObject Find(string path)
		{
			var parts = path.TrimStart('/').Split('/');
			foreach (var go in Live())
			{
				var t = go.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.name == parts[i]) { t = t.parent; i--; }
				if (i < 0 && (!path.StartsWith("/") || t == null)) return go;
			}
			return null;
		}

		internal static Object FindObjectOfType(Type type)
		{
			foreach (var go in Live())
				foreach (var c in go.components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		static MethodInfo Method(Type type, string name, int args)
		{
			if (methods.TryGetValue((type, name, args), out MethodInfo m)) return m;
			foreach (var candidate in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (candidate.Name == name && candidate.GetParameters().Length == args) { m = candidate; break; }
			return methods[(type, name, args)] = m;
		}

		internal static IEnumerator AsRoutine(object result) { return result as IEnumerator ?? (result is string ? null : (result as IEnumerable)?.GetEnumerator()); }

		static void Call(MonoBehaviour b, string name)
		{
			var m = Method(b.GetType(), name, 0);
			if (m == null || b.destroyed) return;
			var routine = AsRoutine(Invoke(m, b, null));
			if (routine != null) StartCoroutine(b, routine);
		}

		static object Invoke(MethodInfo m, object target, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}

		// SendMessage: every script on the object with a method of that name, given the value when it takes one.
		internal static void Send(GameObject go, string name, object value, bool hasValue)
		{
			foreach (var c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour b) || b.destroyed) continue;
				var one = Method(b.GetType(), name, 1);
				var none = Method(b.GetType(), name, 0);
				object result;
				if (one != null && (hasValue || none == null)) result = Invoke(one, b, new[] { Fit(value, one.GetParameters()[0].ParameterType) });
				else if (none != null) result = Invoke(none, b, null);
				else continue;
				var routine = AsRoutine(result);
				if (routine != null) StartCoroutine(b, routine);
			}
		}

		static object Fit(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value)) return value;
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type)) return Convert.ChangeType(value, type);
			return value;
		}

		internal static void Broadcast(GameObject go, string name, object value, bool hasValue)
		{
			Send(go, name, value, hasValue);
			foreach (Transform child in go.transform) Broadcast(child.gameObject, name, value, hasValue);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			var c = new Coroutine { owner = owner, routine = routine };
			Step(c);
			if (!c.done) coroutines.Add(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			c.steppedFrame = Time.frameCount;
			if (!c.routine.MoveNext()) { c.done = true; return; }
			object y = c.routine.Current;
			c.waitingFor = y;
			if (y is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
			else if (!(y is Coroutine) && !(y is WWW) && AsRoutine(y) is IEnumerator inner) c.waitingFor = StartCoroutine(c.owner, inner);
		}

		static bool Ready(Coroutine c)
		{
			switch (c.waitingFor)
			{
				case WaitForSeconds _: return Time.time >= c.resumeAt - 1e-5f;
				case Coroutine inner: return inner.done;
				case WWW www: return www.isDone;
				default: return true;
			}
		}

		static void RunCoroutines()
		{
			foreach (var c in coroutines.ToArray())
			{
				if (c.owner.destroyed || c.owner.gameObject.destroyed) c.done = true;
				if (c.done || !c.owner.gameObject.activeSelf || c.steppedFrame == Time.frameCount || !Ready(c)) continue;
				Step(c);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static void StopCoroutines(MonoBehaviour owner) { foreach (var c in coroutines) if (c.owner == owner) c.done = true; }

		internal static void Destroy(Object o) { if (o != null && !toDestroy.Contains(o)) toDestroy.Add(o); }

		static void Kill(GameObject go)
		{
			foreach (var child in go.transform.children.ToArray()) Kill(child.gameObject);
			go.destroyed = true;
			foreach (var c in go.components) { c.destroyed = true; if (c is MonoBehaviour b) scripts.Remove(b); }
			objects.Remove(go);
			if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
			if (hovered == go) hovered = null;
		}

		static void DestroyPending()
		{
			var batch = toDestroy.ToArray();
			toDestroy.Clear();
			foreach (var o in batch)
			{
				if (o is GameObject go) Kill(go);
				else if (o is Component c && !(c is Transform))
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
					if (c is MonoBehaviour b) scripts.Remove(b);
				}
				else o.destroyed = true;
			}
		}

		// Clone a whole hierarchy: engine components as they are, scripts by their public fields; references that led
		// inside the original lead inside the clone. Returns the clone of what was passed.
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			bool wasBuilding = building;
			building = true;
			var root = Clone(GameObjectOf(original).transform, null, map);
			foreach (var pair in map)
				if (pair.Value is MonoBehaviour script)
					foreach (var f in Fields(script.GetType()))
						if (f.GetValue(script) is Object target && map.TryGetValue(target, out Object clone)) f.SetValue(script, clone);
			root.gameObject.name = GameObjectOf(original).name + "(Clone)";
			root.position = position;
			root.rotation = rotation;
			building = wasBuilding;
			if (!building) Awaken();
			return map[original];
		}

		static IEnumerable<FieldInfo> Fields(Type t)
		{
			for (; t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) yield return f;
		}

		static Transform Clone(Transform source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name) { tag = source.gameObject.tag, layer = source.gameObject.layer, activeSelf = source.gameObject.activeSelf };
			map[source.gameObject] = go;
			go.components.Clear();
			foreach (var c in source.gameObject.components)
			{
				Component copy;
				if (c is MonoBehaviour b)
				{
					var s = (MonoBehaviour)Activator.CreateInstance(b.GetType());
					foreach (var f in Fields(b.GetType())) f.SetValue(s, f.GetValue(b));
					s.enabled = b.enabled;
					copy = Attach(go, s);
				}
				else copy = Attach(go, c.CloneFor(go));
				map[c] = copy;
			}
			var t = go.transform = (Transform)map[source];
			t.parentT = parent;
			if (parent != null) parent.children.Add(t);
			foreach (var child in source.children) Clone(child, t, map);
			return t;
		}

		internal static void Quit()
		{
			foreach (var b in scripts.ToArray()) Call(b, "OnApplicationQuit");
			quit = true;
		}

		static void ForEachScript(string name, bool startedOnly)
		{
			foreach (var b in scripts.ToArray())
				if (!b.destroyed && b.enabled && b.gameObject.activeSelf && (b.started || !startedOnly)) Call(b, name);
		}

		static void RunStarts()
		{
			for (;;)
			{
				var due = scripts.FindAll(b => !b.started && !b.destroyed && b.enabled && b.gameObject.activeSelf);
				if (due.Count == 0) return;
				foreach (var b in due) { b.started = true; Call(b, "Start"); }
			}
		}

		// One frame of 0.02 s of real time, scaled by Time.timeScale.
		internal static void Frame()
		{
			Time.frameCount++;
			Time.deltaTime = Time.step * Time.timeScale;
			Time.time += Time.deltaTime;
			RunStarts();
			Time.inFixedStep = true;
			try
			{
				while (Time.fixedTime + Time.step <= Time.time + 1e-5f)
				{
					Time.fixedTime += Time.step;
					ForEachScript("FixedUpdate", true);
					Physics.Step(Time.step);
				}
			}
			finally { Time.inFixedStep = false; }
			RunStarts();
			var target = mouseTarget;
			foreach (var e in mouseEvents.ToArray()) if (target != null && !target.destroyed) Send(target, e, null, false);
			mouseEvents.Clear();
			if (hovered != null && !hovered.destroyed) Send(hovered, "OnMouseOver", null, false);
			ForEachScript("Update", true);
			RunCoroutines();
			ForEachScript("LateUpdate", true);
			foreach (var go in Live()) if (go.camera != null && go.camera.enabled) { Send(go, "OnPreRender", null, false); Send(go, "OnPostRender", null, false); }
			DestroyPending();
			if (pendingLevel != null && !quit) { var next = pendingLevel; pendingLevel = null; Build(next); }
			Input.down.Clear(); Input.up.Clear(); Input.inputString = "";
		}
	}
}
