// Stand-in for the Unity engine, written for this project from the calls its scripts make; not
// Unity's code. Objects, components, tags and parenting, kept in one global world.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Copies a GameObject, its tag, active flag and components, at the given place.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			if (original == null)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject source = original as GameObject;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.SetActive(source.activeSelf);
			// Only the object's own components are copied here, each as a shallow copy; Unity also
			// copies the child objects.
			foreach (Component c in source.components.Skip(1))
			{
				Component clone = (Component)c.MemberwiseClone();
				if (clone is MonoBehaviour m)
				{
					m.started = false;
				}
				copy.Attach(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy as T;
		}

		/// <summary>Removes a GameObject with its children; the scripts destroy GameObjects only.</summary>
		public static void Destroy(Object obj)
		{
			(obj as GameObject).Remove();
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return GameObject.Active().SelectMany(g => g.components).OfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> world = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inWorld)
		{
			this.name = name;
			transform = Attach(new Transform());
			if (inWorld)
			{
				world.Add(this);
			}
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only the flag is set here; Unity also calls OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() => Attach(new T());

		internal T Attach<T>(T c) where T : Component
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) => Active().FirstOrDefault(g => g.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, where Unity throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Active().Where(g => g.tag == tag).ToArray();

		internal static List<GameObject> Active() => world.Where(g => g.activeInHierarchy).ToList();

		internal void Remove()
		{
			world.Remove(this);
			foreach (GameObject child in world.Where(g => g.transform.parent == transform).ToList())
			{
				child.Remove();
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the named IEnumerator method as a coroutine.</summary>
		public void StartCoroutine(string methodName)
		{
			EngineLoop.Schedule(this, 0f, (System.Collections.IEnumerator)Call(methodName), null);
		}

		/// <summary>Calls the named method after that many seconds of game time.</summary>
		public void Invoke(string methodName, float time)
		{
			EngineLoop.Schedule(this, time, null, methodName);
		}

		internal object Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	/// <summary>World position (a child keeps its offset from its parent) and rotation.</summary>
	public class Transform : Component
	{
		private Vector3 local;
		private Transform parentTransform;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			// Only the parent's position is added; Unity also applies the parent's rotation and
			// scale.
			get => parentTransform == null ? local : parentTransform.position + local;
			set => local = parentTransform == null ? value : value - parentTransform.position;
		}

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 worldPosition = position;
				parentTransform = value;
				position = worldPosition;
			}
		}
	}
}
