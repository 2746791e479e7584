// Stand-in for the Unity engine, which is not rebuilt here: its player loop, Time and scene loading.
// The host registers the code that builds each scene, and calls RunFrame for each frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// The code that builds each scene, by the name that SceneManager.LoadScene takes. A name with
		/// nothing here loads an empty scene.
		/// </summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
		internal static bool building;
		internal static string sceneToLoad;
		internal static string sceneName = string.Empty;
		static DateTime last = DateTime.Now;

		/// <summary>
		/// True when no scene load, Invoke or coroutine is pending and every live script has started.
		/// </summary>
		public static bool settled
		{
			get { return sceneToLoad == null && invokes.Count == 0 && routines.Count == 0 && behaviours().TrueForAll(b => b.started); }
		}

		/// <summary>
		/// Runs one frame: Awake and Start where due, FixedUpdate, Update, due Invokes, coroutines,
		/// then a pending scene load. Time advances by the real time elapsed.
		/// </summary>
		public static void RunFrame()
		{
			DateTime now = DateTime.Now;
			Time.deltaTime = (float)(now - last).TotalSeconds;
			Time.time += Time.deltaTime;
			last = now;

			foreach (MonoBehaviour behaviour in behaviours())
			{
				awake(behaviour);
				if (behaviour.started || behaviour.destroyed) continue;
				behaviour.started = true;
				behaviour.send("Start");
			}
			send("FixedUpdate");
			send("Update");
			foreach (var invoke in invokes.ToArray())
			{
				if (invoke.time > Time.time) continue;
				invokes.Remove(invoke);
				if (!invoke.owner.destroyed) invoke.owner.send(invoke.method);
			}
			foreach (var running in routines.ToArray())
			{
				WWW www = running.routine.Current as WWW;
				if (www != null && !www.isDone) continue;
				if (running.owner.destroyed || !running.routine.MoveNext()) routines.Remove(running);
			}
			if (sceneToLoad != null) load();
		}

		internal static void awake(MonoBehaviour behaviour)
		{
			if (behaviour.awoken || behaviour.destroyed || !behaviour.gameObject.activeInHierarchy) return;
			behaviour.awoken = true;
			behaviour.send("Awake");
		}

		static List<MonoBehaviour> behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects)
				if (gameObject.activeInHierarchy) list.AddRange(gameObject.GetComponents<MonoBehaviour>());
			return list;
		}

		static void send(string method)
		{
			foreach (MonoBehaviour behaviour in behaviours())
				if (behaviour.started && !behaviour.destroyed) behaviour.send(method);
		}

		/// <summary>
		/// Destroys every object not kept by DontDestroyOnLoad, then builds the named scene and wakes
		/// its scripts, once all its objects and fields are set.
		/// </summary>
		static void load()
		{
			string name = sceneToLoad;
			sceneToLoad = null;
			foreach (GameObject gameObject in objects.ToArray())
				if (!gameObject.destroyed && gameObject.transform.parent == null && !gameObject.persistent) Object.Destroy(gameObject);
			invokes.RemoveAll(invoke => invoke.owner.destroyed);
			routines.RemoveAll(running => running.owner.destroyed);

			sceneName = name;
			Action build;
			building = true;
			if (scenes.TryGetValue(name, out build)) build();
			building = false;
			foreach (MonoBehaviour behaviour in behaviours()) awake(behaviour);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }

		public static float fixedDeltaTime = 0.02f;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			Engine.sceneToLoad = sceneName;
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = Engine.sceneName };
		}
	}

	public struct Scene
	{
		public string name { get; internal set; }

		public GameObject[] GetRootGameObjects()
		{
			return Engine.objects.FindAll(gameObject => gameObject.transform.parent == null && !gameObject.persistent).ToArray();
		}
	}
}
