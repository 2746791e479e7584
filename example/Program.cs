using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part of a run: loads the first scene, runs frames at
/// Application.targetFrameRate, and presses what the player types once the scene has settled.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.register();
		SceneManager.LoadScene("Welcome");
		for (string line = string.Empty; line != null; line = Console.ReadLine())
		{
			line = line.Trim();
			if (line.StartsWith("load "))
				SceneManager.LoadScene(line.Substring(5).Trim());
			else if (line != string.Empty && !press(line))
				Console.WriteLine("This screen offers: " + string.Join(", ", offers()));
			settle();
			print();
		}
	}

	/// <summary>
	/// Runs frames until no scene load, Invoke or coroutine is pending.
	/// </summary>
	public static void settle()
	{
		do
		{
			Engine.RunFrame();
			if (Application.targetFrameRate > 0) Thread.Sleep(1000 / Application.targetFrameRate);
		} while (!Engine.settled);
	}

	/// <summary>
	/// Presses a clickable object named or labelled by the word, or calls the scripts' public method
	/// of that name, as the scene's buttons do.
	/// </summary>
	public static bool press(string word)
	{
		foreach (GameObject gameObject in screen())
		{
			IPointerClickHandler clickable = gameObject.GetComponent<IPointerClickHandler>();
			Text label = gameObject.GetComponentInChildren<Text>();
			if (clickable != null && (gameObject.name == word || label != null && label.text == word))
			{
				clickable.OnPointerClick(new PointerEventData());
				return true;
			}
			foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>())
			{
				foreach (MethodInfo method in buttons(script))
				{
					if (method.Name != word) continue;
					method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
					return true;
				}
			}
		}
		return false;
	}

	static List<string> offers()
	{
		List<string> words = new List<string>();
		foreach (GameObject gameObject in screen())
		{
			Text label = gameObject.GetComponentInChildren<Text>();
			if (gameObject.GetComponent<IPointerClickHandler>() != null) words.Add(label != null ? label.text : gameObject.name);
			foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>())
				foreach (MethodInfo method in buttons(script)) words.Add(method.Name);
		}
		words.Add("load NAME");
		return words;
	}

	// The game's scripts' public methods without parameters; clickables are pressed by a click.
	static List<MethodInfo> buttons(MonoBehaviour script)
	{
		List<MethodInfo> methods = new List<MethodInfo>();
		if (script.GetType().Namespace != null || script is IPointerClickHandler) return methods;
		foreach (MethodInfo method in script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			if (!method.IsSpecialName && method.GetParameters().Length == 0) methods.Add(method);
		return methods;
	}

	/// <summary>
	/// Every active object of the scene, parents before their children.
	/// </summary>
	static List<GameObject> screen()
	{
		List<GameObject> list = new List<GameObject>();
		foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects()) collect(root.transform, list);
		return list;
	}

	static void collect(Transform transform, List<GameObject> list)
	{
		if (!transform.gameObject.activeSelf) return;
		list.Add(transform.gameObject);
		for (int i = 0; i < transform.childCount; i++) collect(transform.GetChild(i), list);
	}

	/// <summary>
	/// Prints the scene's name, then each active object that shows something; a clickable object
	/// takes in what its children show.
	/// </summary>
	static void print()
	{
		string scene = SceneManager.GetActiveScene().name;
		Console.WriteLine("== " + scene);
		if (!Engine.scenes.ContainsKey(scene)) Console.WriteLine("(a battle scene, which this code does not hold)");
		foreach (GameObject gameObject in screen())
		{
			if (insideClickable(gameObject.transform)) continue;
			bool clickable = gameObject.GetComponent<IPointerClickHandler>() != null;
			string shown = clickable ? showsAll(gameObject.transform) : shows(gameObject);
			if (shown != string.Empty) Console.WriteLine("  " + gameObject.name + ":" + shown);
		}
	}

	static bool insideClickable(Transform transform)
	{
		Transform parent = transform.parent;
		return parent != null && (parent.GetComponent<IPointerClickHandler>() != null || insideClickable(parent));
	}

	static string showsAll(Transform transform)
	{
		if (!transform.gameObject.activeSelf) return string.Empty;
		string shown = shows(transform.gameObject);
		for (int i = 0; i < transform.childCount; i++) shown += showsAll(transform.GetChild(i));
		return shown;
	}

	static string shows(GameObject gameObject)
	{
		string shown = string.Empty;
		Text text = gameObject.GetComponent<Text>();
		if (text != null) shown += " \"" + (text.text + string.Empty).Replace("\n", " ") + "\"";
		Image image = gameObject.GetComponent<Image>();
		if (image != null && image.overrideSprite != null) shown += " [" + image.overrideSprite.name + "]";
		if (image != null && image.fillAmount < 1f) shown += " " + Math.Round(image.fillAmount * 100) + "%";
		Toggle toggle = gameObject.GetComponent<Toggle>();
		if (toggle != null) shown += toggle.isOn ? " on" : " off";
		Button button = gameObject.GetComponent<Button>();
		if (button != null && !button.interactable) shown += " (locked)";
		return shown;
	}
}
