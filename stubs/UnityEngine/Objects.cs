// A plain stand-in for the Unity engine, which is not rebuilt: game objects, their components and
// the hierarchy of transforms.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		public virtual string name { get { return objectName; } set { objectName = value; } }
		/// <summary>
		/// Only a null check here. In Unity this operator is also false for an object that has been
		/// destroyed.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null; }
		public override string ToString() { return name; }

		/// <summary>Clones a game object with copies of its components, and turns the copy on.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here, and its children are not copied. Unity's
			// Instantiate also takes components and clones the whole hierarchy.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer, activeSelf = false };
			foreach (Component c in source.components.Where(c => !(c is Transform)))
				copy.Attach((Component)c.MemberwiseClone());
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive(true);
			return copy;
		}

		public static Object FindObjectOfType(Type type)
		{
			return Engine.Live(type).FirstOrDefault();
		}

		/// <summary>Returns an array of that very type, so that it can be cast to it.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			Component[] found = Engine.Live(type).ToArray();
			Object[] result = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, result, found.Length);
			return result;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		/// <summary>
		/// Any string is accepted as a tag here, while Unity rejects a tag that is not defined in
		/// the project.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; internal set; }
		public Transform transform { get; private set; }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat(transform.children.ToArray().SelectMany(t => t.gameObject.Tree()));
		}

		/// <summary>Turns the object and its children on or off, with the messages Unity sends.</summary>
		public void SetActive(bool value)
		{
			if (value == activeSelf)
				return;
			GameObject[] tree = Tree().ToArray();
			bool[] before = tree.Select(g => g.activeInHierarchy).ToArray();
			activeSelf = value;
			if (!Engine.built)
				return;
			Engine.Print((value ? "on: " : "off: ") + name);
			for (int i = 0; i < tree.Length; i++)
				if (before[i] != tree[i].activeInHierarchy)
					Engine.Activate(tree[i], !before[i]);
		}

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			c.awoken = c.started = false;
			components.Add(c);
			Engine.components.Add(c);
			if (Engine.built && activeInHierarchy)
				Engine.Wake(c);
			return c;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Attach(new T());
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.FirstOrDefault(c => c is T);
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return Tree().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
		}

		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken, started;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		/// <summary>The engine's own work for this component, once a frame while its object is on.</summary>
		internal virtual void Tick() { }
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value)
					return;
				on = value;
				if (awoken && gameObject.activeInHierarchy)
					Engine.Enabled(this, value);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Engine.Print(message); }
	}

	/// <summary>Position and rotation follow the parent; scale is kept for the boxes only.</summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}
	}
}
