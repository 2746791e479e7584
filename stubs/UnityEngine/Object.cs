// Stand-in for the Unity engine, which is not rebuilt here: its Object, GameObject and components,
// with only the members that the game's scripts, the start and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.Events;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Destroys the object and its children at once, calling OnDestroy on their awoken scripts.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject gameObject = (GameObject)obj;
			foreach (Transform child in gameObject.transform.children.ToArray())
				Destroy(child.gameObject);
			gameObject.destroyed = true;
			foreach (Component component in gameObject.components)
			{
				component.destroyed = true;
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && behaviour.awoken) behaviour.send("OnDestroy");
			}
			Engine.objects.Remove(gameObject);
			if (gameObject.transform.parent != null) gameObject.transform.parent.children.Remove(gameObject.transform);
		}

		/// <summary>
		/// Keeps the object through scene loads; as in Unity, only a root object's mark counts.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.persistent = true;
		}

		/// <summary>
		/// Clones the original's object with its children and components, as Unity clones a prefab:
		/// fields are copied and references inside the clone point at the clone's own objects.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			List<GameObject> sources = new List<GameObject>();
			collect(source.transform, sources);
			Dictionary<object, object> clones = new Dictionary<object, object>();
			foreach (GameObject gameObject in sources)
			{
				clones[gameObject] = RuntimeHelpers.GetUninitializedObject(typeof(GameObject));
				foreach (Component component in gameObject.components)
					clones[component] = RuntimeHelpers.GetUninitializedObject(component.GetType());
			}
			foreach (KeyValuePair<object, object> pair in clones)
			{
				for (Type type = pair.Key.GetType(); type != null; type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue(pair.Value, remap(field.GetValue(pair.Key), clones));
			}
			GameObject root = (GameObject)clones[source];
			root.name = source.name + "(Clone)";
			root.transform.parent = null;
			foreach (GameObject gameObject in sources)
				Engine.objects.Add((GameObject)clones[gameObject]);
			foreach (object clone in clones.Values)
			{
				MonoBehaviour behaviour = clone as MonoBehaviour;
				if (behaviour == null) continue;
				behaviour.awoken = behaviour.started = false;
				if (!Engine.building) Engine.awake(behaviour);
			}
			return (T)clones[original];
		}

		static void collect(Transform transform, List<GameObject> list)
		{
			list.Add(transform.gameObject);
			foreach (Transform child in transform.children) collect(child, list);
		}

		static object remap(object value, Dictionary<object, object> clones)
		{
			object clone;
			if (value != null && clones.TryGetValue(value, out clone)) return clone;
			// Listeners added at run time are not copied, as in Unity.
			if (value is UnityEvent) return new UnityEvent();
			IList list = value as IList;
			if (list == null || value is Array) return value;
			IList copy = (IList)Activator.CreateInstance(value.GetType());
			foreach (object item in list) copy.Add(remap(item, clones));
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool persistent;

		public GameObject(string name)
		{
			this.name = name;
			transform = new RectTransform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }

		/// <summary>
		/// An active object of that name, or null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(gameObject => gameObject.name == name && gameObject.activeInHierarchy);
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Adds the component; Awake runs at once, unless a scene is being built, when it waits for the
		/// whole scene.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null && !Engine.building) Engine.awake(behaviour);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
				if (component is T found) return found;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component component in components)
				if (component is T item) found.Add(item);
			return found.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			if (found != null) return found;
			foreach (Transform child in transform.children)
			{
				found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return default(T);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get; internal set; }

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public int childCount { get { return children.Count; } }

		/// <summary>
		/// Keeps the world position, as Unity does by default.
		/// </summary>
		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			if (parent != null) parent.children.Remove(this);
			parent = newParent;
			if (newParent != null) newParent.children.Add(this);
			position = world;
		}

		public Transform Find(string childName)
		{
			foreach (Transform child in children)
				if (child.name == childName) return child;
			return null;
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;

		public Vector2 anchoredPosition
		{
			get { return new Vector2(localPosition.x, localPosition.y); }
			set { localPosition.x = value.x; localPosition.y = value.y; }
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield at once; the engine resumes it on later frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) Engine.routines.Add((this, routine));
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((this, methodName, Time.time + time));
		}

		/// <summary>
		/// Calls the script's method of that name, private ones too, as Unity finds its messages.
		/// </summary>
		internal void send(string method)
		{
			for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
				if (info == null) continue;
				info.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
				return;
			}
		}
	}

	public class Camera : Component
	{
		public float orthographicSize = 5f;
	}

	/// <summary>
	/// Makes no sound, but keeps what plays, and the last clip played once.
	/// </summary>
	public class AudioSource : Component
	{
		bool paused;
		public AudioClip clip;
		public bool loop;
		public float pitch = 1f;
		public AudioClip lastOneShot;

		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; paused = false; }

		public void Stop() { isPlaying = false; paused = false; }

		public void Pause() { paused = isPlaying; isPlaying = false; }

		public void UnPause() { isPlaying = isPlaying || paused; paused = false; }

		public void PlayOneShot(AudioClip oneShot) { lastOneShot = oneShot; }
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }
}
