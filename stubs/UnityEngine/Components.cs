// A stand-in for the Unity engine, not the engine: physics, rendering and sound components hold
// their values and simulate, draw or play nothing. Triggers and collisions come from the host
// through SendMessage; there is no physics world, so rays and lines hit nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
	}

	public class Collision
	{
		internal GameObject gameObject;

		public Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public enum RigidbodyConstraints
	{
		None = 0,
		FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force)
		{
			// Unity's default force mode on a body of mass 1: one physics step of acceleration.
			velocity += force * Time.fixedDeltaTime;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Transform transform;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			return false;
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}

	public class Material : Object
	{
		private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		private readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Color GetColor(string name)
		{
			Color c;
			return colors.TryGetValue(name, out c) ? c : Color.white;
		}

		public void SetColor(string name, Color color)
		{
			colors[name] = color;
		}

		public Vector2 GetTextureOffset(string name)
		{
			Vector2 offset;
			return offsets.TryGetValue(name, out offset) ? offset : Vector2.zero;
		}

		public void SetTextureOffset(string name, Vector2 offset)
		{
			offsets[name] = offset;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material() };

		public Material material
		{
			get { return materials[0]; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class Camera : Behaviour
	{
		public float nearClipPlane = 0.3f;
		public float fieldOfView = 60f;
		public float aspect = 16f / 9f;
		public Color backgroundColor;
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor;
		public static float fogDensity;
		public static Color ambientSkyColor;
		public static Color ambientEquatorColor;
		public static Color ambientGroundColor;

		internal static void Reset()
		{
			fog = false;
			fogColor = new Color(0.5f, 0.5f, 0.5f, 1f);
			fogDensity = 0.01f;
			ambientSkyColor = ambientEquatorColor = ambientGroundColor = new Color(0f, 0f, 0f, 1f);
		}
	}

	public class TextMesh : Component
	{
	}

	public class ParticleSystem : Component
	{
		public int particleCount;

		public void Emit(int count)
		{
			// particleCount only grows here; in Unity particles die when their lifetime runs out
			// and the count falls with them.
			particleCount += count;
		}
	}

	public class Animator : Behaviour
	{
		private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value)
		{
			// Any name is stored here; Unity's Animator holds only the parameters its controller
			// defines and warns when asked to set another.
			floats[name] = value;
		}

		public float GetFloat(string name)
		{
			float value;
			return floats.TryGetValue(name, out value) ? value : 0f;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		// Every clip played, kept for the host to read.
		public static readonly List<AudioClip> clipsPlayed = new List<AudioClip>();
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying;

		public void Play()
		{
			// isPlaying stays true here until Stop; in Unity it turns false by itself when a
			// non-looping clip ends.
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			clipsPlayed.Add(clip);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			clipsPlayed.Add(clip);
		}
	}

	public class AudioReverbZone : Behaviour
	{
	}
}
