// Stand-in for the Unity engine, which is not rebuilt here: Application, Screen, Debug, Resources,
// PlayerPrefs, JsonUtility, WWW and AndroidJavaProxy, doing their work with .NET's own means.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game");

		public static int targetFrameRate = -1;
		public static string version = "1.0.0";
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>
		/// The folder is made when it is asked for, as it always exists on a phone.
		/// </summary>
		public static string persistentDataPath
		{
			get { Directory.CreateDirectory(dataPath); return dataPath; }
			set { dataPath = value; }
		}
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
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

	/// <summary>
	/// No art or audio ships here: each asset is an empty Sprite or AudioClip named after its path.
	/// </summary>
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object, new()
		{
			T asset = new T();
			asset.name = path;
			return asset;
		}

		/// <summary>
		/// The game keeps its audio under Musics/, its pictures elsewhere.
		/// </summary>
		public static Object Load(string path)
		{
			return path.StartsWith("Musics/") ? Load<AudioClip>(path) : Load<Sprite>(path);
		}
	}

	/// <summary>
	/// Kept in a file in Application.persistentDataPath, so that it survives a restart.
	/// </summary>
	public static class PlayerPrefs
	{
		static string file { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		static Dictionary<string, string> read()
		{
			return File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
		}

		static void write(string key, string value)
		{
			Dictionary<string, string> prefs = read();
			prefs[key] = value;
			File.WriteAllText(file, JsonSerializer.Serialize(prefs));
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value;
			return read().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			write(key, value.ToString());
		}

		public static string GetString(string key, string defaultValue)
		{
			string value;
			return read().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			write(key, value);
		}

		public static void DeleteAll()
		{
			File.Delete(file);
		}
	}

	public static class JsonUtility
	{
		/// <summary>
		/// Fills T's public fields; bad JSON throws.
		/// </summary>
		public static T FromJson<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
		}
	}

	/// <summary>
	/// A real HTTP GET, started at once, through the default proxy (the http_proxy setting).
	/// </summary>
	public class WWW
	{
		readonly Task request;

		public WWW(string url)
		{
			request = get(url);
		}

		public bool isDone { get { return request.IsCompleted; } }

		public string text { get; private set; }

		/// <summary>
		/// Null unless the request failed or its status is not a success.
		/// </summary>
		public string error { get; private set; }

		async Task get(string url)
		{
			try
			{
				HttpResponseMessage response = await new HttpClient().GetAsync(url);
				text = await response.Content.ReadAsStringAsync();
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}
	}

	/// <summary>
	/// The Android side calls Invoke from its own thread; it calls the subclass's method of that name.
	/// </summary>
	public class AndroidJavaProxy
	{
		public AndroidJavaProxy(string javaInterface)
		{
		}

		public void Invoke(string methodName, object[] args)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, args);
		}
	}
}
