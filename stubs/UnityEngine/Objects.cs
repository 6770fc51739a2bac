// A plain stand-in for the Unity engine: objects, components and the parts that hold values
// (sound, camera, renderer) but draw or play nothing; a sound that starts writes a line.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		string ownName;
		public virtual string name { get { return ownName; } set { ownName = value; } }

		// As in Unity, an object stands for true where it exists: if (!target) ...
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }
		/// <summary>
		/// Compares references only, unlike Unity, whose == also treats a destroyed object as null.
		/// </summary>
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !ReferenceEquals(a, b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		// Among the loaded scene's objects, the first of that name, or null.
		public static GameObject Find(string name)
		{
			// Matches the whole name exactly, so a name with a slash is not read as a hierarchy
			// path as in Unity, and no object is passed over as inactive.
			return Engine.objects.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			// As in Unity, a behaviour's field initialisers and constructor may not call the engine:
			// the error is logged and what follows it in the constructor does not run.
			var component = (Component)RuntimeHelpers.GetUninitializedObject(type);
			Engine.constructing = component is MonoBehaviour;
			try { type.GetConstructor(Type.EmptyTypes).Invoke(component, null); }
			catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
			finally { Engine.constructing = false; }
			component.gameObject = this;
			components.Add(component);
			if (!Engine.loading && component is MonoBehaviour)
				Engine.Send(component, "Awake");
			return component;
		}

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Unity's log; the host sends it to standard error.
		public static void print(object message) { Console.Error.WriteLine(message); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public void LookAt(Transform target)
		{
			if ((target.position - position).magnitude > 0)
				rotation = Quaternion.LookRotation(target.position - position);
		}
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Material
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		/// <summary>
		/// Fixed at 1024 by 768 in this stub; in Unity they follow the screen and the camera's
		/// viewport.
		/// </summary>
		public int pixelWidth = 1024;
		public int pixelHeight = 768;

		public static Camera main
		{
			get
			{
				// The first object with any Camera; Unity instead takes the first enabled camera
				// tagged MainCamera.
				GameObject holder = Engine.objects.Find(o => o.camera);
				return holder == null ? null : holder.camera;
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public AudioClip clip;

		public void Play() { Said(clip, volume); }
		public void Stop() { }
		public void PlayOneShot(AudioClip clip) { Said(clip, volume); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { Said(clip, volume * volumeScale); }

		void Said(AudioClip sound, float loudness)
		{
			Console.WriteLine("sound " + (sound ? sound.name : "(none)") + " on " + name + " at " + loudness.ToString("0.00"));
		}
	}
}
