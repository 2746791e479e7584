using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The daily reward panel: one collected mark on each of its five day slots.
/// </summary>
public class DailyReward : MonoBehaviour {
	public List<GameObject> collectedMarks;

	/// <summary>
	/// Marks the first count days as collected and leaves the rest unmarked.
	/// </summary>
	public void setDailyCount(int count) {
		for (int i = 0; i < collectedMarks.Count; i++) {
			collectedMarks[i].SetActive(i < count);
		}
	}
}
