// A stand-in for the Unity engine, not the engine: the frame loop, time, input, levels and the
// log. Engine, the setters of Input and Application.persistentDataPath, Application.quitRequested
// and Engine.Prefab are the stand-in's own, for the host that plays the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		private static string pendingLevel;

		// Runs one frame: Start, FixedUpdate, Update, coroutines, LateUpdate, then the Destroys
		// that are due and the level load.
		public static void Frame()
		{
			Time.frameCount++;
			// Each frame lasts exactly one fixed step times timeScale and FixedUpdate runs once
			// per frame, none when paused; Unity measures real frame time and runs FixedUpdate
			// zero or more times a frame.
			Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
			Time.time += Time.deltaTime;

			foreach (MonoBehaviour mb in Live())
			{
				if (!mb.started && Runs(mb))
				{
					mb.started = true;
					mb.Call("Start", null);
				}
			}
			if (Time.timeScale != 0f)
				Broadcast("FixedUpdate");
			Broadcast("Update");
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
				{
					coroutines.Remove(co);
					continue;
				}
				if (co.resumeFrame <= Time.frameCount && co.resumeAt <= Time.time && !Step(co))
					coroutines.Remove(co);
			}
			Broadcast("LateUpdate");

			foreach (KeyValuePair<Object, float> pending in pendingDestroys.ToArray())
			{
				if (pending.Value <= Time.time)
				{
					pendingDestroys.Remove(pending);
					DestroyNow(pending.Key);
				}
			}
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				foreach (GameObject go in objects.ToArray())
					if (!go.transform.root.gameObject.keptOnLoad)
						DestroyNow(go);
				Application.loadedLevelName = level;
			}
			Input.EndFrame();
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		// Clears every object and all of the engine's static state, as a fresh start of the game.
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				DestroyNow(go);
			objects.Clear();
			coroutines.Clear();
			pendingDestroys.Clear();
			pendingLevel = null;
			Time.Reset();
			Input.Reset();
			Application.Reset();
			RenderSettings.Reset();
			AudioSource.clipsPlayed.Clear();
		}

		// Makes an object a prefab: an asset outside the scene that only Instantiate copies.
		public static GameObject Prefab(GameObject go)
		{
			go.asset = true;
			objects.Remove(go);
			foreach (Transform child in go.transform)
				Prefab(child.gameObject);
			return go;
		}

		private static bool Runs(MonoBehaviour mb)
		{
			return !mb.destroyed && mb.enabled && mb.awoken && mb.gameObject.activeInHierarchy;
		}

		private static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour mb)
							list.Add(mb);
			return list;
		}

		private static void Broadcast(string message)
		{
			foreach (MonoBehaviour mb in Live())
				if (mb.started && Runs(mb))
					mb.Call(message, null);
		}

		internal static void LoadLevel(string name)
		{
			pendingLevel = name;
		}

		// Steps a coroutine to its next yield; false once it has ended.
		internal static bool Step(Coroutine co)
		{
			if (!co.routine.MoveNext())
				return false;
			// Only WaitForSeconds delays by time; any other yielded value, a coroutine included,
			// resumes next frame, whereas Unity waits for a yielded coroutine to finish.
			WaitForSeconds wait = co.routine.Current as WaitForSeconds;
			co.resumeFrame = Time.frameCount + 1;
			co.resumeAt = wait != null ? Time.time + wait.seconds : 0f;
			return true;
		}

		internal static void WakeTree(GameObject go)
		{
			go.Wake();
			foreach (Transform child in go.transform)
				if (child.gameObject.activeSelf)
					WakeTree(child.gameObject);
		}

		internal static void ScheduleDestroy(Object obj, float when)
		{
			pendingDestroys.Add(new KeyValuePair<Object, float>(obj, when));
		}

		/// <summary>
		/// Objects are marked and unlinked without any script's OnDisable or OnDestroy, which Unity
		/// sends first.
		/// </summary>
		private static void DestroyNow(Object obj)
		{
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform)
					DestroyNow(child.gameObject);
				foreach (Component c in go.components)
					c.destroyed = true;
				go.destroyed = true;
				objects.Remove(go);
				if (go.transform.parent != null)
					go.transform.parent.children.Remove(go.transform);
			}
			else if (obj is Component c && !(obj is Transform))
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		// Copies an object, or a component's object, with its components and children; references
		// inside the copied tree point at the copies.
		internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyTree(source, map);
			foreach (Object o in map.Values)
				if (o is MonoBehaviour mb)
					Remap(mb, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive(source.activeSelf);
			return map[original];
		}

		private static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name);
			go.SetActiveQuietly(false);
			go.tag = source.tag;
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.position = source.transform.position;
			go.transform.rotation = source.transform.rotation;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed)
					continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.owner = go;
				CopyFields(c, cc);
				go.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform)
			{
				GameObject childCopy = CopyTree(child.gameObject, map);
				childCopy.transform.parent = go.transform;
				if (child.gameObject.activeSelf)
					childCopy.SetActiveQuietly(true);
			}
			return go;
		}

		// Engine components keep all their state; scripts keep their public fields and enabled, as
		// Unity copies only what it serializes. Awake and Start run anew for the copy.
		private static void CopyFields(Component from, Component to)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour))
					continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Arrays and lists end up shared by reference with the original, and private
					// SerializeField fields are skipped, where Unity gives the copy its own
					// serialized copies of both.
					if (f.IsPublic || t.Assembly == typeof(Engine).Assembly)
						f.SetValue(to, f.GetValue(from));
				}
			}
		}

		private static void Remap(MonoBehaviour mb, Dictionary<Object, Object> map)
		{
			for (Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(mb);
					// Only a field holding an Object itself is pointed at the copy; objects inside
					// arrays or lists still point into the original tree, unlike Unity.
					if (value is Object o && map.TryGetValue(o, out Object mapped))
						f.SetValue(mb, mapped);
				}
			}
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1f;
		internal static float fixedDeltaTime = 0.02f;
		internal static int frameCount;

		internal static void Reset()
		{
			deltaTime = 0f;
			time = 0f;
			timeScale = 1f;
			frameCount = 0;
		}
	}

	public enum KeyCode
	{
		None,
		K
	}

	public static class Input
	{
		private static readonly HashSet<string> held = new HashSet<string>();
		private static readonly HashSet<string> down = new HashSet<string>();
		private static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetButton(string buttonName)
		{
			return held.Contains(buttonName);
		}

		public static bool GetButtonDown(string buttonName)
		{
			return down.Contains(buttonName);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			// The set value is returned at once, without the easing Unity applies to keyboard
			// axes.
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		// Down for the next frame, held until released.
		public static void PressButton(string buttonName)
		{
			down.Add(buttonName);
			held.Add(buttonName);
		}

		// Down for the next frame only.
		public static void PressKey(KeyCode key)
		{
			keysDown.Add(key);
		}

		public static void ReleaseButton(string buttonName)
		{
			held.Remove(buttonName);
		}

		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		internal static void EndFrame()
		{
			down.Clear();
			keysDown.Clear();
		}

		internal static void Reset()
		{
			held.Clear();
			down.Clear();
			keysDown.Clear();
			axes.Clear();
		}
	}

	public static class Application
	{
		private static string dataPath;
		public static string loadedLevelName = "";
		public static bool quitRequested;

		public static string persistentDataPath
		{
			get
			{
				if (dataPath == null)
					dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IslandAdventure");
				Directory.CreateDirectory(dataPath);
				return dataPath;
			}
			set { dataPath = value; }
		}

		public static void LoadLevel(string name)
		{
			Engine.LoadLevel(name);
		}

		public static void Quit()
		{
			quitRequested = true;
		}

		internal static void Reset()
		{
			loadedLevelName = "";
			quitRequested = false;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		/// <summary>
		/// context is ignored; Unity uses it to highlight the object in the Editor.
		/// </summary>
		public static void LogError(object message, Object context)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
