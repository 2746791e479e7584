using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new player, offline, in an empty scene, with the scenes that example/ builds.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		PlayerPrefs.DeleteAll();
		Application.internetReachability = NetworkReachability.NotReachable;
		Application.version = "1.0.0";
		Scenes.register();
		SoundManager.instance.updateSound();
		SoundManager.instance.updateMusic();
		music.Stop();
		load("Empty");
	}

	protected static string scene { get { return SceneManager.GetActiveScene().name; } }

	protected static AudioSource effects { get { return SoundManager.instance.gameObject.GetComponents<AudioSource>()[0]; } }

	protected static AudioSource music { get { return SoundManager.instance.gameObject.GetComponents<AudioSource>()[1]; } }

	protected static void load(string name)
	{
		SceneManager.LoadScene(name);
		Program.settle();
	}

	protected static void press(string word)
	{
		Assert.True(Program.press(word));
		Program.settle();
	}

	protected static bool shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static string text(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}
}
