// Stand-in for the Unity engine, which cannot be had here: a plain world of objects that runs the
// game's scripts as the Unity player would (Awake, Start, Update, coroutines, messages, triggers,
// scene loads), with nothing drawn. Player is the host's side of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { internal class Namespace { } }
namespace UnityEngine.SceneManagement { internal class Namespace { } }
namespace UnityEngine.SocialPlatforms { internal class Namespace { } }

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			if (obj) obj.Kill();
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			((obj as Component)?.gameObject ?? (GameObject)obj).kept = true;
		}

		internal virtual void Kill()
		{
			destroyed = true;
		}

		public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Player.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour script)
				Player.Send(script, "Awake");
			return component;
		}

		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				Player.Send(script, methodName);
		}

		public static GameObject Find(string name) => Player.Live.FirstOrDefault(go => go.name == name);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Player.Live.Where(go => go.tag == tag).ToArray();

		internal override void Kill()
		{
			base.Kill();
			Player.objects.Remove(this);
			foreach (Component component in components)
				component.destroyed = true;
			foreach (GameObject child in Player.objects.Where(go => go.transform.parent == transform).ToList())
				child.Kill();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal override void Kill()
		{
			base.Kill();
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Player.Run(this, routine);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		Vector3 angles;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition);
			set
			{
				if (parentTransform == null)
				{
					localPosition = value;
					return;
				}
				Vector3 offset = value - parentTransform.position, scale = parentTransform.lossyScale;
				localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
			}
		}

		/// <summary>Euler angles in degrees, each kept within 0 to 360 as Unity reports them.</summary>
		public Vector3 localEulerAngles
		{
			get => angles;
			set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
		}

		/// <summary>Setting the parent keeps the world position, as Unity does.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}

		/// <summary>Turns by the given angles; each is taken within a turn first, as a rotation is.</summary>
		public void Rotate(float x, float y, float z)
		{
			localEulerAngles = angles + new Vector3(Wrap(x), Wrap(y), Wrap(z));
		}

		static float Wrap(float degrees) => (degrees % 360f + 360f) % 360f;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);

		public override string ToString() => FormattableString.Invariant($"({x:0.###}, {y:0.###}, {z:0.###})");
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Collider : Behaviour { }
	public class BoxCollider : Collider { }

	public class SpriteRenderer : Behaviour
	{
		public int sortingOrder;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Animator : Behaviour
	{
		/// <summary>Puts the animation back on its first frame; nothing is drawn here.</summary>
		public void Rebind() { }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		/// <summary>What this source has played, in order: its own name for Play, the clip's for a one-shot.</summary>
		public readonly List<string> played = new List<string>();

		public void Play()
		{
			played.Add(name);
		}

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip.name);
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The first live camera on an object tagged MainCamera.</summary>
		public static Camera main => Player.Live.Where(go => go.tag == "MainCamera").Select(go => go.GetComponent<Camera>()).FirstOrDefault(camera => camera);

		/// <summary>Screen points map 1:1 to world x and y.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Input
	{
		/// <summary>Where the pointer is; the host sets it.</summary>
		public static Vector3 mousePosition;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Player.pendingLevel = name;
		}

		public static void LoadLevel(int index)
		{
			Player.pendingLevel = index;
		}
	}

	/// <summary>
	/// The host's side: what the Unity player does. It steps frames of a fixed time step, enters
	/// triggers, and at the end of a frame in which a level was asked for unloads the scene and
	/// hands the level to LevelLoader to build.
	/// </summary>
	public static class Player
	{
		public const float FrameTime = 0.02f;
		public static Action<object> LevelLoader;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static object pendingLevel;
		static int frames;
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float due;
		}

		/// <summary>Every object of the scene, active or not.</summary>
		public static IEnumerable<GameObject> All => objects;
		internal static IEnumerable<GameObject> Live => objects.Where(go => go.activeInHierarchy);

		/// <summary>Empties the world, as a fresh start of the game.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList())
				go.Kill();
			routines.Clear();
			PlayerPrefs.ints.Clear();
			pendingLevel = null;
			Time.time = frames = 0;
		}

		public static void Step()
		{
			Time.deltaTime = FrameTime;
			Time.time = ++frames * FrameTime;
			List<MonoBehaviour> scripts = objects.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts.Where(script => Runs(script) && !script.started))
			{
				script.started = true;
				Send(script, "Start");
			}
			foreach (MonoBehaviour script in scripts.Where(script => Runs(script) && script.started))
				Send(script, "Update");
			foreach (Routine routine in routines.Where(routine => routine.due <= Time.time + 0.0001f).ToList())
				Advance(routine);
			if (pendingLevel != null)
			{
				object level = pendingLevel;
				pendingLevel = null;
				foreach (GameObject go in objects.Where(go => !Kept(go)).ToList())
					go.Kill();
				LevelLoader?.Invoke(level);
			}
		}

		public static void Run(float seconds)
		{
			for (float end = Time.time + seconds - 0.0001f; Time.time < end;)
				Step();
		}

		/// <summary>a enters b's trigger: both sides hear of it while both are live with colliders on. Says whether it entered.</summary>
		public static bool TriggerEnter(GameObject a, GameObject b)
		{
			Collider colliderA = a.GetComponent<Collider>(), colliderB = b.GetComponent<Collider>();
			if (!a.activeInHierarchy || !b.activeInHierarchy || !colliderA || !colliderB || !colliderA.enabled || !colliderB.enabled)
				return false;
			foreach (MonoBehaviour script in b.components.OfType<MonoBehaviour>().ToList())
				Send(script, "OnTriggerEnter", colliderA);
			foreach (MonoBehaviour script in a.components.OfType<MonoBehaviour>().ToList())
				Send(script, "OnTriggerEnter", colliderB);
			return true;
		}

		/// <summary>Calls the script's method of that name at any visibility; one that returns IEnumerator runs as a coroutine.</summary>
		internal static void Send(MonoBehaviour script, string methodName, params object[] args)
		{
			var key = (script.GetType(), methodName, args.Length);
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
			if (method == null)
				return;
			object result = Guard(() => method.Invoke(script, args));
			if (result is IEnumerator routine)
				Run(script, routine);
		}

		internal static void Run(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add(routine);
			Advance(routine);
		}

		static void Advance(Routine routine)
		{
			if (!routine.owner || !routine.owner.gameObject.activeInHierarchy || !(bool)Guard(() => routine.steps.MoveNext()))
			{
				routines.Remove(routine);
				return;
			}
			routine.due = Time.time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0f);
		}

		/// <summary>As in Unity, an error in a script is logged and the game goes on.</summary>
		static object Guard(Func<object> call)
		{
			try
			{
				return call();
			}
			catch (Exception e)
			{
				Exception error = e is TargetInvocationException ? e.InnerException : e;
				Console.WriteLine(error.GetType().Name + ": " + error.Message + error.StackTrace?.Split('\n').FirstOrDefault());
				return false;
			}
		}

		static bool Runs(MonoBehaviour script) => !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;

		static bool Kept(GameObject go) => go.kept || (go.transform.parent != null && Kept(go.transform.parent.gameObject));
	}
}
