/*
 * Checks the level select screen: paging between three level pages, the star display, locking of
 * levels above the unlocked one, and opening a level.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTests : GameTest
{
	[Fact]
	public void LevelSelectPagesTheLevelsAndLocksThoseAboveTheUnlockedOne()
	{
		Data.unlockLevel(7);
		Data.saveStarNormal(7, 2);
		load("LevelSelect");
		Transform pages = GameObject.Find("LevelSelect").GetComponent<LevelSelectController>().levelPageParent;
		PageView view = GameObject.Find("PageView").GetComponent<PageView>();
		Assert.Equal(3, pages.childCount);
		Assert.Equal(0, view.currentPageIndex);
		Assert.False(shown("left"));
		Assert.True(shown("right"));

		press("nextPage");
		Assert.True(shown("left"));
		Assert.True(shown("right"));
		// Two more presses from the middle page stay on page index 2, the last.
		press("nextPage");
		press("nextPage");
		Assert.Equal(2, view.currentPageIndex);
		Assert.False(shown("right"));

		// Button labels count from 1 and levels from 0: levels[7] is button 8, level 7, which is
		// unlocked and shows two of its three stars.
		Button eighth = pages.GetChild(0).GetComponent<LevelPage>().levels[7];
		Star stars = eighth.gameObject.GetComponentInChildren<Star>();
		Assert.Equal("UI/star", stars.values[1].overrideSprite.name);
		Assert.Equal("UI/star_bg", stars.values[2].overrideSprite.name);
		Assert.True(eighth.interactable);
		Assert.False(pages.GetChild(1).GetComponent<LevelPage>().levels[0].interactable);

		press("9");
		Assert.Equal("LevelSelect", scene);
		press("8");
		Assert.Equal("OneLevel_gaint", scene);
		Assert.Equal(7, Data.getLevelCurrent());
	}

}
