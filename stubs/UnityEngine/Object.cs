// Stand-in for the Unity engine (UnityEngine), which can't be had here: scene objects, components and the
// callbacks found by name. Plain, with the members that the scripts, the example and the tests call.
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

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aGone = (object)a == null || a.destroyed, bGone = (object)b == null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }

		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj) Engine.destroys.Add(new Engine.Timed { target = obj, at = Time.time + t });
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			(obj as GameObject ?? ((Component)obj).gameObject).kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type)
		{
			return Engine.scene.SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.localRotation = rotation;
			return copy;
		}

		// Copies the hierarchy and its components; references to the original's own objects point at the copies.
		public static Object Instantiate(Object original)
		{
			var map = new Dictionary<Object, Object>();
			List<GameObject> originals = ((GameObject)original).Tree().ToList();
			foreach (GameObject g in originals)
			{
				var copy = new GameObject(g.name) { activeSelf = g.activeSelf };
				map[g] = copy;
				map[g.transform] = copy.transform;
				foreach (Component c in g.components.Skip(1))
				{
					var made = (Component)Activator.CreateInstance(c.GetType(), true);
					copy.components.Add(made);
					map[c] = made;
				}
			}
			foreach (var pair in map.Where(p => p.Key is Component))
				for (Type t = pair.Key.GetType(); t != null; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(pair.Key);
						var list = v as List<Transform>;
						f.SetValue(pair.Value, list != null ? list.Select(x => (Transform)map[x]).ToList() : v is Object && map.ContainsKey((Object)v) ? map[(Object)v] : v);
					}
			var root = (GameObject)map[original];
			root.name = original.name + "(Clone)";
			foreach (GameObject g in originals)
				foreach (Component c in ((GameObject)map[g]).components)
					Engine.Call(c, "Awake");
			return root;
		}

		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.scene.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			Engine.Call(c, "Awake");
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return Tree().SelectMany(g => g.components.OfType<T>()).ToArray(); }

		public void SendMessage(string method, object value = null)
		{
			foreach (Component c in components.ToList()) Engine.Call(c, method, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		internal IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat(transform.children.SelectMany(t => t.gameObject.Tree()));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) { Engine.Resume(new Engine.Routine { owner = this, body = routine }); }

		public void Invoke(string method, float time)
		{
			Engine.invokes.Add(new Engine.Timed { target = this, method = method, at = Time.time + time });
		}

		public static void print(object message) { Debug.Log(message); }
	}
}
