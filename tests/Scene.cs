using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds objects as a scene would hold them and plays the engine's part. The engine's state is
// static, so every test starts from a reset with its own save folder.
public abstract class Scene : IDisposable
{
	protected readonly string saveFolder;

	protected Scene()
	{
		Engine.Reset();
		saveFolder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(saveFolder);
		Application.persistentDataPath = saveFolder;
	}

	public void Dispose()
	{
		Engine.Reset();
		Directory.Delete(saveFolder, true);
	}

	protected string SaveFile
	{
		get { return Path.Combine(saveFolder, "playerInfo.dat"); }
	}

	// A save file that holds other types than the save's, which Load refuses.
	protected void SaveOtherTypes()
	{
		using (FileStream file = File.Create(SaveFile))
			new BinaryFormatter().Serialize(file, new List<int> { 1 });
	}

	// The persistent GameControl, as the first scene holds it.
	protected static GameControl Control()
	{
		return new GameObject("GameControl").AddComponent<GameControl>();
	}

	// A scene object: built inactive, its script's empty public fields filled with fresh objects
	// holding the field's component, then activated so that Awake sees them wired.
	protected static T Build<T>(string tag = "Untagged", Action<T> wire = null) where T : MonoBehaviour, new()
	{
		return (T)Build(typeof(T), tag, script => wire?.Invoke((T)script));
	}

	protected static MonoBehaviour Build(Type type, string tag = "Untagged", Action<MonoBehaviour> wire = null)
	{
		GameObject go = new GameObject(type.Name);
		go.tag = tag;
		go.SetActive(false);
		MonoBehaviour script = (MonoBehaviour)go.AddComponent(type);
		Fill(script);
		wire?.Invoke(script);
		go.SetActive(true);
		return script;
	}

	// The follow camera that talk zones move closer, with no water filter.
	protected static CameraFollow Cam()
	{
		return Build<CameraFollow>(wire: c => c.waterFilter = null);
	}

	// Fills every empty public object field with a new object named after it.
	protected static void Fill(MonoBehaviour script)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.GetValue(script) is UnityEngine.Object o && o != null)
				continue;
			if (f.FieldType == typeof(GameObject))
				f.SetValue(script, new GameObject(f.Name));
			else if (typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(Transform))
				f.SetValue(script, new GameObject(f.Name).AddComponent(f.FieldType));
			else if (f.FieldType == typeof(Transform))
				f.SetValue(script, new GameObject(f.Name).transform);
			else if (typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract)
				f.SetValue(script, Activator.CreateInstance(f.FieldType));
		}
	}

	protected static T Field<T>(object script, string name)
	{
		return (T)script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(script);
	}

	protected static void SetField(object script, string name, object value)
	{
		script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
	}

	// Sends a trigger message from a collider with the given tag.
	protected static Collider Touch(Component zone, string message, string tag = "Player")
	{
		Collider other = new GameObject(tag).AddComponent<Collider>();
		other.gameObject.tag = tag;
		zone.gameObject.SendMessage(message, other);
		return other;
	}

	// Opens a level again: only what DontDestroyOnLoad keeps stays.
	protected static void Reload()
	{
		Application.LoadLevel("BeachLevelTry08");
		Engine.Frame();
	}

	// Moves a dialogue on by the given number of lines: five frames, then a Jump press.
	protected static void Lines(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frames(5);
			Press("Jump");
		}
	}

	// Presses a button for one frame.
	protected static void Press(string button)
	{
		Input.PressButton(button);
		Engine.Frame();
		Input.ReleaseButton(button);
	}
}
