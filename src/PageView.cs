using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pages the content of the ScrollRect on its object, one page per child of the content. The pages
/// stand side by side, each as wide as the first.
/// </summary>
public class PageView : MonoBehaviour {
	public int currentPageIndex;
	public event Action<int> OnPageChanged;

	RectTransform content;
	float targetX;

	void Awake() {
		content = GetComponent<ScrollRect>().content;
	}

	void Update() {
		Vector2 position = content.anchoredPosition;
		position.x = Mathf.Lerp(position.x, targetX, 10f * Time.deltaTime);
		content.anchoredPosition = position;
	}

	public void pageTo(int index) {
		smoothPageTo(index);
		content.anchoredPosition = new Vector2(targetX, content.anchoredPosition.y);
	}

	/// <summary>
	/// An index past the first or last page is clamped.
	/// </summary>
	public void smoothPageTo(int index) {
		index = Math.Max(0, Math.Min(index, content.childCount - 1));
		targetX = -index * (content.GetChild(0) as RectTransform).sizeDelta.x;
		if (index == currentPageIndex) return;
		currentPageIndex = index;
		if (OnPageChanged != null) OnPageChanged(index);
	}
}
