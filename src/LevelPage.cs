using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// One page of level select. Each level item is a Button with its number Text and a Star below it.
/// </summary>
public class LevelPage : MonoBehaviour {
	public int pageIndex;
	public List<Button> levels;

	// pageIndex is set after Instantiate, so the levels are shown here rather than in Awake.
	void Start() {
		for (int i = 0; i < levels.Count; i++) {
			int level = pageIndex * LevelSelectController.levelsCountInPage + i;
			GameObject item = levels[i].gameObject;
			item.SetActive(level < OneLevelMode.getLevelCount());
			// Shown counted from 1.
			item.GetComponentInChildren<Text>().text = (level + 1) + string.Empty;
			item.GetComponentInChildren<Star>().setValue(Data.getStarNormal(level));
			levels[i].interactable = level <= OneLevelMode.getUnlockedLevel();
			levels[i].onClick.AddListener(() => selectLevel(level));
		}
	}

	void selectLevel(int level) {
		SoundManager.instance.playClick();
		OneLevelMode.saveLevelCurrent(level);
		SceneManager.LoadScene(OneLevelMode.getSceneName());
	}
}
