// Stand-in for the Unity engine (not Unity's code): objects, components, scripts and transforms,
// with only the members that the game's scripts call, working as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get => objectName; set => objectName = value; }

		static bool Dead(Object o) => o is null || o.destroyed;

		// As in Unity, a destroyed object is false and equal to null.
		public static implicit operator bool(Object o) => !Dead(o);
		public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);

		internal Object Copy() => (Object)MemberwiseClone();

		public static void Destroy(Object o, float delay = 0f) => Engine.DestroyLater(o, delay);

		public static void DestroyImmediate(Object o) => Engine.Kill(o);

		public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).kept = true;

		public static Object FindObjectOfType(Type type) =>
			Engine.Live().SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c));

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			// The original is cast to GameObject, so passing a component throws here, while Unity
			// clones that component's object and returns the cloned component.
			var clone = Engine.Clone((GameObject)original, map);
			foreach (var c in map.Values.OfType<Component>())
				for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped))
							f.SetValue(c, mapped);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true, kept;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
			if (!value)
				Engine.routines.RemoveAll(r => r.owner.gameObject == this);
		}

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(r.type.IsInstanceOfType))
					AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type);
			// Unity makes the serialized GUIStyle fields that the Inspector shows.
			foreach (var f in type.GetFields().Where(f => f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null))
				f.SetValue(c, new GUIStyle());
			return Attach(c);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

		public void SendMessage(string methodName) => Engine.Send(this, methodName);

		public GUITexture guiTexture => GetComponent<GUITexture>();
		public GUIText guiText => GetComponent<GUIText>();
		public Camera camera => GetComponent<Camera>();
		public Animation animation => GetComponent<Animation>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public AudioSource audio => GetComponent<AudioSource>();

		/// <summary>
		/// Matches the whole name only; Unity also reads a name with '/' as a path down the
		/// hierarchy.
		/// </summary>
		public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);

		public static GameObject FindWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
		public GUITexture guiTexture => gameObject.guiTexture;
		public GUIText guiText => gameObject.guiText;
		public Camera camera => gameObject.camera;
		public Animation animation => gameObject.animation;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.audio;
		internal virtual void Cloned() { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Routine { owner = this, body = routine });

		public void Invoke(string methodName, float time) =>
			Engine.routines.Add(new Engine.Routine { owner = this, invoke = methodName, due = Time.time + time, frame = Engine.frame });
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get => parentTransform;
			set
			{
				var (p, r) = (position, rotation);
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get => parentTransform is null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation
		{
			get => parentTransform is null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>
		/// Looks at direct children only, by whole name; Unity also follows a path of names split
		/// by '/'.
		/// </summary>
		public Transform Find(string name) => children.FirstOrDefault(c => c.name == name);

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
