// Stand-in for the Unity engine (UnityEngine): the objects, frames, coroutines, input, scenes,
// resources, player prefs, HTTP form posts and log that the game's scripts use. No engine runs
// here: the host registers each level's builder with Engine and calls Engine.Step once a frame.
// Sounds go to the log by name, in place of the speaker.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the engine: the levels it registered, the objects of the loaded level and
	/// the frame step.
	/// </summary>
	public static class Engine
	{
		public static bool hasQuit;

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static int nextLevel = -1;
		internal static double time;

		static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();

		public static void RegisterLevel(int level, Action build)
		{
			levels[level] = build;
		}

		/// <summary>
		/// One frame: Start for behaviours not yet started, Update for all, then the coroutines whose
		/// wait is over, then the level that was asked for.
		/// </summary>
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			time += deltaTime;
			Input.NextFrame();
			foreach (MonoBehaviour behaviour in Running())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			}
			foreach (MonoBehaviour behaviour in Running())
			{
				behaviour.Call("Update");
			}
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				if (coroutine.owner.destroyed || !coroutine.Resume())
				{
					coroutines.Remove(coroutine);
				}
			}
			if (nextLevel >= 0)
			{
				foreach (GameObject gameObject in scene.ToArray())
				{
					Object.Destroy(gameObject);
				}
				Application.loadedLevel = nextLevel;
				nextLevel = -1;
				levels[Application.loadedLevel]();
			}
		}

		internal static void Start(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
			if (coroutine.Next())
			{
				coroutines.Add(coroutine);
			}
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			return scene.ToArray().SelectMany(o => o.components.ToArray()).OfType<MonoBehaviour>()
				.Where(b => !b.destroyed && b.enabled && b.gameObject.activeSelf);
		}

		class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			double resumeAt;

			public bool Resume()
			{
				WWW request = routine.Current as WWW;
				if (time < resumeAt || (request != null && !request.isDone))
				{
					return true;
				}
				return Next();
			}

			public bool Next()
			{
				if (!routine.MoveNext())
				{
					return false;
				}
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				resumeAt = wait != null ? time + wait.seconds : time;
				return true;
			}
		}
	}

	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
			{
				Engine.scene.Remove(gameObject);
				foreach (Component component in gameObject.components)
				{
					component.destroyed = true;
					(component as MonoBehaviour)?.Call("OnDestroy");
				}
			}
			obj.destroyed = true;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.scene.Where(o => o.activeSelf)
				.SelectMany(o => new Object[] { o }.Concat(o.components)).OfType<T>().ToArray();
		}

		/// <summary>
		/// As in the engine, a destroyed object equals null.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			Engine.scene.Add(this);
		}

		public bool activeSelf { get; private set; }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
			{
				behaviour.Call("Awake");
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public AudioSource audio
		{
			get { return gameObject.GetComponent<AudioSource>(); }
		}

		/// <summary>
		/// Runs the routine up to its first yield now, and on from each yield once the frames reach
		/// it; as in the engine, a routine of an inactive or destroyed object is not started.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (destroyed || !gameObject.activeSelf)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return;
			}
			Engine.Start(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		/// <summary>
		/// Calls the script's own message method, if it has one; as in the engine, an exception in it
		/// is logged and the frame goes on.
		/// </summary>
		internal void Call(string method)
		{
			MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				if (info != null)
				{
					info.Invoke(this, null);
				}
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play()
		{
			Debug.Log("Playing " + clip.name);
		}

		public void PlayOneShot(AudioClip sound)
		{
			Debug.Log("Playing " + sound.name);
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		public float length { get; private set; }
	}

	public class Texture : Object
	{
		public Texture(string name)
		{
			this.name = name;
		}
	}

	public class TextAsset : Object
	{
		public TextAsset(string name, string text)
		{
			this.name = name;
			this.text = text;
		}

		public string text { get; private set; }
	}

	public class GUIContent
	{
		public string text;
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public static readonly Color yellow = new Color(1, 0.92f, 0.016f);
		public static readonly Color red = new Color(1, 0, 0);

		public float r;
		public float g;
		public float b;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width
		{
			get { return 800; }
		}
	}

	/// <summary>
	/// A press by the host counts in the one frame after it.
	/// </summary>
	public static class Input
	{
		static HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
		static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static bool mousePressed;
		static bool mouseDown;

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static void PressKey(KeyCode key)
		{
			keysPressed.Add(key);
		}

		public static void PressMouseButton()
		{
			mousePressed = true;
		}

		internal static void NextFrame()
		{
			keysDown = keysPressed;
			keysPressed = new HashSet<KeyCode>();
			mouseDown = mousePressed;
			mousePressed = false;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The level is built at the end of the frame, in place of the current one.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Engine.nextLevel = index;
		}

		public static void Quit()
		{
			Engine.hasQuit = true;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Opening " + url);
		}
	}

	/// <summary>
	/// The game's Resources folder beside the build: a file of the asked name, any extension,
	/// names compared ignoring case.
	/// </summary>
	public static class Resources
	{
		static readonly string[] files = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"));
		static readonly string[] images = { ".png", ".jpg", ".jpeg", ".tga", ".psd", ".gif", ".bmp" };

		public static Object Load(string path)
		{
			string file = files.FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), path, StringComparison.OrdinalIgnoreCase));
			if (file == null)
			{
				return null;
			}
			if (images.Contains(Path.GetExtension(file).ToLowerInvariant()))
			{
				return new Texture(path);
			}
			return new TextAsset(path, File.ReadAllText(file));
		}
	}

	/// <summary>
	/// Kept in a JSON file so that they last between runs; filePath says where.
	/// </summary>
	public static class PlayerPrefs
	{
		static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
		static Dictionary<string, object> prefs;

		public static string filePath
		{
			get { return file; }
			set
			{
				file = value;
				prefs = null;
			}
		}

		public static bool HasKey(string key)
		{
			return Prefs.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			object value;
			return Prefs.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static string GetString(string key)
		{
			object value;
			return Prefs.TryGetValue(key, out value) ? value as string ?? "" : "";
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		static Dictionary<string, object> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, object>();
					if (File.Exists(file))
					{
						foreach (KeyValuePair<string, JsonElement> pair in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file)))
						{
							prefs[pair.Key] = pair.Value.ValueKind == JsonValueKind.Number ? (object)pair.Value.GetInt32() : pair.Value.GetString();
						}
					}
				}
				return prefs;
			}
		}

		static void Set(string key, object value)
		{
			Prefs[key] = value;
			File.WriteAllText(file, JsonSerializer.Serialize(prefs));
		}
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString());
		}
	}

	/// <summary>
	/// A real HTTP POST of the form; error stays null on success, else says the status or the failure.
	/// </summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task<string> request;

		public WWW(string url, WWWForm form)
		{
			request = Post(url, form);
		}

		public bool isDone
		{
			get { return request.IsCompleted; }
		}

		public string error
		{
			get { return isDone ? request.Result : null; }
		}

		static async Task<string> Post(string url, WWWForm form)
		{
			try
			{
				using (HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields)))
				{
					return response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				return e.Message;
			}
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}
}
