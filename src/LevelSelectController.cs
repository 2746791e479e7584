/*
 * Builds the level-select screen. Awake creates one LevelPage per eight levels, widens the parent
 * to hold them all, and picks the page containing the highest unlocked level. Start adds a
 * PageView, jumps to that page and syncs the arrow buttons, which onPageChanged then keeps updated
 * on every page change.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class LevelSelectController : MonoBehaviour {
	public const int levelsCountInPage = 8;
	public LevelPage levelPageItemPrefab;
	public GameObject pageView;
	public Transform levelPageParent;
	public GameObject left;
	public GameObject right;

	List<int> unlockedLevels;
	PageView page;
	int pageIndex = 0;
	int pageCount = 0;
	
	void Awake() {
		// create all page content
		int levelCount = OneLevelMode.getLevelCount ();
		// Ceiling division: 17 levels give (17 + 7) / 8 = 3 pages.
		pageCount = (levelCount + levelsCountInPage - 1) / levelsCountInPage;
		float width = 0.0f;
		for (int pageIndex = 0; pageIndex < pageCount; pageIndex ++) {
			LevelPage pageItem = GameObject.Instantiate<LevelPage>(levelPageItemPrefab);
			pageItem.pageIndex = pageIndex;
			pageItem.transform.SetParent(levelPageParent);
			pageItem.transform.localScale = Vector3.one;
			Vector3 position = pageItem.transform.localPosition;
			position.z = 0;
			pageItem.transform.localPosition = position;
			// The summed page widths become the parent's width, so the pager can scroll across
			// every page.
			width += (pageItem.transform as RectTransform).sizeDelta.x;
		}

		// set page width
		Vector2 size = (levelPageParent as RectTransform).sizeDelta;
		size.x = width;
		(levelPageParent as RectTransform).sizeDelta = size;

        // Integer division picks the page holding the unlocked level, e.g. 9 / 8 = 1.
        pageIndex = OneLevelMode.getUnlockedLevel() / levelsCountInPage;

	}

	void Start() {
		page = pageView.AddComponent<PageView>();
		page.OnPageChanged += onPageChanged;
		page.pageTo(pageIndex);
		// Called directly so the arrows match the starting page.
		onPageChanged (pageIndex);
	}

	public void nextPage() {
		page.smoothPageTo(page.currentPageIndex + 1);
	}

	public void prePage() {
		page.smoothPageTo(page.currentPageIndex - 1);
	}

	void onPageChanged(int index) {
		left.SetActive (index != 0);
		// The left arrow is hidden on the first page and the right arrow on the last.
		right.SetActive (index != pageCount - 1);
	}

	public void back() {
		SoundManager.instance.playClick ();
		SceneManager.LoadScene ("Start");
	}
}
