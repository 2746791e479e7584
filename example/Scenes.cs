/*
 * Builds each screen in code. register maps scene names to builder methods in Engine.scenes, and
 * Engine.load calls the builder while building is set, so AddComponent holds back Awake until the
 * builder returns and the fields it assigns are already in place. Each builder makes root objects,
 * adds the scripts, and wires their public fields to objects made beside them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, which are not files here: each is built with just the objects its scripts
/// need, and registered with the engine by the name that the code loads. The battle scenes are not
/// part of this code, so they load empty.
/// </summary>
public static class Scenes
{
	public static void register()
	{
		// Welcome is named by a literal, matching the first scene Program.Main loads.
		Engine.scenes["Welcome"] = welcome;
		Engine.scenes[Constants.Scene.SCENE_HOME] = home;
		Engine.scenes[Constants.Scene.SCENE_OPTIONS] = options;
		Engine.scenes[Constants.Scene.SCENE_CHARACTER_SELECT] = characterSelect;
		Engine.scenes[Constants.Scene.SCENE_PREPARE_ONE] = prepareOne;
		Engine.scenes[Constants.Scene.SCENE_LEVEL_SELECT] = levelSelect;
	}

	/// <summary>
	/// Returns the component rather than its object so callers can set its fields; a null parent
	/// leaves the object at the scene root.
	/// </summary>
	static T add<T>(string name, Transform parent = null) where T : Component, new()
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.SetParent(parent);
		return gameObject.AddComponent<T>();
	}

	static Image image(string name, string sprite, Transform parent = null)
	{
		Image image = add<Image>(name, parent);
		image.sprite = Resources.Load<Sprite>(sprite);
		return image;
	}

	static void welcome()
	{
		add<Welcome>("Welcome");
		// Runs the queued main-thread actions every frame, in every scene.
		GameObject dispatcher = new GameObject("Dispatcher");
		dispatcher.AddComponent<UnityMainThreadDispatcher>();
		dispatcher.AddComponent<Dontdestroy>();
	}

	static void home()
	{
		StartController controller = add<StartController>("Home");
		controller.reward = new GameObject("DailyReward");
		// The panel starts inactive, so the engine does not wake its DailyReward until something
		// activates it.
		controller.reward.SetActive(false);
		DailyReward daily = controller.reward.AddComponent<DailyReward>();
		daily.collectedMarks = new List<GameObject>();
		for (int day = 1; day <= 5; day++)
		{
			Text slot = add<Text>("Day" + day, controller.reward.transform);
			slot.text = "Day " + day;
			// Marks go into collectedMarks in day order, so setDailyCount(3) shows the marks under
			// Day1 to Day3 and hides Day4 and Day5.
			daily.collectedMarks.Add(image("Collected", "UI/collected", slot.transform).gameObject);
		}
	}

	static void options()
	{
		OptionsController controller = add<OptionsController>("Options");
		// The toggles are click handlers, so typing music or sound at the prompt flips them
		// through Program.press.
		controller.music = add<Toggle>("music");
		controller.sound = add<Toggle>("sound");
	}

	static void characterSelect()
	{
		CharacterSelectManager manager = add<CharacterSelectManager>("CharacterSelect");
		manager.coins = add<Text>("Coins");
		manager.man = add<Image>("Man");
		manager.manName = add<Text>("Name");
		manager.attackValue = image("Attack", "UI/bar");
		manager.defendValue = image("Defend", "UI/bar");
		manager.complexValue = image("Complex", "UI/bar");
		Text select = add<Text>("Select");
		select.text = "SELECT";
		manager.selectBtn = select.gameObject;
		manager.unlockBtn = new GameObject("Unlock");
		add<Text>("Text", manager.unlockBtn.transform);
	}

	static void prepareOne()
	{
		PrepareOneController controller = add<PrepareOneController>("PrepareOne");
		controller.man = add<Image>("Man");
		controller.name = add<Text>("Name");
	}

	static void levelSelect()
	{
		LevelSelectController controller = add<LevelSelectController>("LevelSelect");
		// The page prefab waits under an inactive object, so that only its clones run.
		GameObject prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		// Instantiate gives each clone a null parent, so the clone is active and its LevelPage
		// runs while this original stays asleep.
		LevelPage page = add<LevelPage>("LevelPage", prefabs.transform);
		(page.transform as RectTransform).sizeDelta = new Vector2(1080, 1600);
		page.levels = new List<Button>();
		for (int i = 0; i < LevelSelectController.levelsCountInPage; i++)
		{
			Button level = add<Button>("Level", page.transform);
			// Number comes before Stars so LevelPage's GetComponentInChildren<Text> finds the
			// number label first in its depth-first search.
			add<Text>("Number", level.transform);
			Star star = add<Star>("Stars", level.transform);
			star.valueSp = Resources.Load<Sprite>("UI/star");
			star.bgSp = Resources.Load<Sprite>("UI/star_bg");
			star.values = new List<Image>();
			for (int s = 0; s < 3; s++) star.values.Add(add<Image>("Star", star.transform));
			page.levels.Add(level);
		}
		controller.levelPageItemPrefab = page;

		ScrollRect pageView = add<ScrollRect>("PageView");
		pageView.content = new GameObject("Content").transform as RectTransform;
		pageView.content.SetParent(pageView.transform);
		controller.pageView = pageView.gameObject;
		controller.levelPageParent = pageView.content;
		controller.left = image("left", "UI/arrow_left").gameObject;
		controller.right = image("right", "UI/arrow_right").gameObject;
	}
}
