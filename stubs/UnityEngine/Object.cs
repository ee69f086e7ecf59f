// Stand-in for the Unity engine, which is not here: Object, GameObject, Component, Behaviour and MonoBehaviour,
// with only the members that the scripts in src/ call and those the host's side needs to make a scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		// False for null or for an object that has been destroyed, as in Unity.
		public static implicit operator bool(Object exists) => !ReferenceEquals(exists, null) && !exists.destroyed;

		// Copies the object and its components' fields into a new live object.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (var component in source.components.Where(c => !(c is Transform)))
				copy.Attach((Component)component.MemberwiseClone());
			return copy;
		}

		// The object goes at the end of the frame.
		public static void Destroy(Object obj) => Host.doomed.Add((GameObject)obj);

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = Host.objects.SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
			var result = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, result, found.Length);
			return result;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public string tag { get; set; } = "Untagged";

		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

		public Component AddComponent(Type componentType) => Attach((Component)Activator.CreateInstance(componentType));

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour) {
				behaviour.stage = 0;
				Host.waking.Add(behaviour);
			}
			return component;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component[] GetComponents(Type type) => components.Where(type.IsInstanceOfType).ToArray();

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.name == name);

		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider2D collider2D => GetComponent<Collider2D>();
		public GUIText guiText => GetComponent<GUIText>();
		public Camera camera => GetComponent<Camera>();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public Component GetComponent(string type) => gameObject.GetComponent(type);

		public Component[] GetComponents(Type type) => gameObject.GetComponents(type);

		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => gameObject.audio;
		public Animation animation => gameObject.animation;
		public Rigidbody2D rigidbody2D => gameObject.rigidbody2D;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Collider2D collider2D => gameObject.collider2D;
		public GUIText guiText => gameObject.guiText;
		public Camera camera => gameObject.camera;
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	// Lifecycle methods and messages are found by name, as Unity finds them (see Host).
	public class MonoBehaviour : Behaviour
	{
		internal int stage; // 0 added, 1 awake, 2 started

		public static void print(object message) => Debug.Log(message);
	}
}
