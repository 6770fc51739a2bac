// A plain stand-in for the Unity engine: the loop that loads scenes and runs the frames, with
// time, input, cursor, scene loading, resources and the GUI calls that the scripts make.
// Nothing is drawn; Application.ExternalCall and each scene load write a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// The host's handle on the loop: it builds the scenes by name and feeds each frame its keys.
	public static class Engine
	{
		public static Action<string> buildScene;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static bool loading, constructing;
		internal static string pendingLevel;
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		// Starts play: time from 0, no key held, the cursor free, then the scene loads.
		public static void Play(string scene)
		{
			Time.frameCount = 0;
			Input.down = Input.held = new string[0];
			Screen.showCursor = true;
			Screen.lockCursor = false;
			Load(scene);
		}

		public static void Frame(ICollection<string> down, ICollection<string> held)
		{
			Input.down = down;
			Input.held = held;
			Time.frameCount++;
			Physics.Step();
			var behaviours = Components<MonoBehaviour>().ToList();
			foreach (var b in behaviours.Where(b => !b.started))
			{
				b.started = true;
				Send(b, "Start");
				Send(b, "Main");
			}
			foreach (string message in new[] { "Update", "LateUpdate", "OnGUI" })
				foreach (var b in behaviours)
					Send(b, message);
			if (pendingLevel != null)
				Load(pendingLevel);
		}

		static void Load(string scene)
		{
			pendingLevel = null;
			Console.WriteLine("LoadLevel " + scene);
			objects.Clear();
			Physics.contacts.Clear();
			Application.loadedLevelName = scene;
			loading = true;
			buildScene?.Invoke(scene);
			loading = false;
			foreach (var b in Components<MonoBehaviour>().ToList())
				Send(b, "Awake");
		}

		internal static void Refuse(string call)
		{
			if (constructing)
				throw new InvalidOperationException(call + " may not be called while a behaviour is constructed; call it in Awake or Start");
		}

		// The loaded scene's components of that type.
		internal static IEnumerable<T> Components<T>() { return objects.SelectMany(o => o.components).OfType<T>(); }

		// Calls a message by name, public or private, as Unity does; an error is logged, not thrown.
		internal static void Send(Component target, string message, params object[] args)
		{
			var key = (target.GetType(), message);
			if (!messages.TryGetValue(key, out MethodInfo method))
				messages[key] = method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				method?.Invoke(target, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		// Loads at the end of the frame, as Unity does.
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }

		// The web page's API is not here: the call is written out instead.
		public static void ExternalCall(string functionName, params object[] args)
		{
			Console.WriteLine("ExternalCall " + functionName + "(" + string.Join(", ", args) + ")");
		}
	}

	public static class Time
	{
		public const float step = 1 / 60f;
		internal static int frameCount;
		public static float time { get { Engine.Refuse("Time.time"); return frameCount * step; } }
		public static float deltaTime { get { return step; } }
	}

	public static class Input
	{
		internal static ICollection<string> down = new string[0], held = new string[0];

		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetMouseButtonDown(int button) { return down.Contains("mouse " + button); }

		public static float GetAxis(string axisName)
		{
			string[] keys = axisName == "Horizontal" ? new[] { "right", "d", "left", "a" } : new[] { "up", "w", "down", "s" };
			return (held.Contains(keys[0]) || held.Contains(keys[1]) ? 1 : 0) - (held.Contains(keys[2]) || held.Contains(keys[3]) ? 1 : 0);
		}
	}

	public static class Screen
	{
		public static bool showCursor = true;
		public static bool lockCursor;
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		public static float value { get { return (float)source.NextDouble(); } }
	}

	// Assets under Resources/ beside the program: a .png is a Texture2D, a .wav an AudioClip.
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Engine.Refuse("Resources.Load");
			if (loaded.TryGetValue(path, out Object asset))
				return asset;
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			string kind = file == null ? null : Path.GetExtension(file).ToLowerInvariant();
			asset = kind == ".png" ? new Texture2D() : kind == ".wav" ? new AudioClip() : null;
			if (asset)
				asset.name = Path.GetFileName(path);
			return loaded[path] = asset;
		}
	}

	public class GUIStyle { }

	public static class GUI
	{
		public static void Box(Rect position, Texture image, GUIStyle style) { }
	}
}
