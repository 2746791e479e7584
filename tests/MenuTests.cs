/*
 * Tests the home and options screens: background music on entering home, the daily reward, the
 * home buttons choosing endless or normal mode, and the music and sound toggles saved through
 * Data.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void HomeStartsTheMusicUnlessItIsPlaying()
	{
		load("Start");
		Assert.True(music.isPlaying);
		Assert.Equal("Musics/bg_normal", music.clip.name);

		// With the fight track already playing, loading home keeps it instead of switching to the
		// normal track.
		SoundManager.instance.playBgMusic(true);
		load("Start");
		Assert.Equal("Musics/bg_fight", music.clip.name);
	}

	[Fact]
	public void TheDailyRewardIsOfferedOnceADayForFiveDays()
	{
		load("Start");
		Assert.True(shown("DailyReward"));
		Assert.False(shown("Collected"));
		press("collectReward");
		Assert.Equal(100, Data.getCoins());
		Assert.False(shown("DailyReward"));
		load("Start");
		Assert.False(shown("DailyReward"));

		// An old collect date makes the reward due again; one mark shows the earlier collection,
		// and this second collection adds 200, from 100 to 300.
		PlayerPrefs.SetString("collect_date", "2000-1-1");
		load("Start");
		Assert.Equal(1, GameObject.Find("DailyReward").GetComponent<DailyReward>().collectedMarks.Count(mark => mark.activeSelf));
		press("collectReward");
		Assert.Equal(300, Data.getCoins());

		// After five collections an old date no longer brings the offer back.
		PlayerPrefs.SetInt("collect_count", 5);
		PlayerPrefs.SetString("collect_date", "2000-1-1");
		load("Start");
		Assert.False(shown("DailyReward"));
	}

	[Fact]
	public void HomeButtonsSetTheModeAndOpenTheirScreens()
	{
		load("Start");
		press("oneEndless");
		Assert.Equal("CharacterSelect", scene);
		Assert.True(Data.isLastPlayEndless());
		load("Start");
		press("onePlayer");
		Assert.Equal("CharacterSelect", scene);
		Assert.False(Data.isLastPlayEndless());
		load("Start");
		press("options");
		Assert.Equal("Options", scene);
	}

	[Fact]
	public void OptionsShowAndSaveTheSettings()
	{
		Data.saveSoundOn(false);
		load("Options");
		Assert.True(GameObject.Find("music").GetComponent<Toggle>().isOn);
		Assert.False(GameObject.Find("sound").GetComponent<Toggle>().isOn);

		press("music");
		Assert.False(Data.getMusicOn());
		Assert.False(music.isPlaying);
		press("music");
		Assert.True(Data.getMusicOn());
		Assert.True(music.isPlaying);

		press("sound");
		press("sound");
		Assert.False(Data.getSoundOn());
		// Clearing the last effect first means a null afterwards shows that back played no sound
		// while sound is off.
		effects.lastOneShot = null;
		press("back");
		Assert.Null(effects.lastOneShot);
	}
}
