/*
 * Tests single scripts on bare GameObjects or on SoundManager, each run by one Engine.RunFrame or
 * a direct call: collision sounds, ad callbacks across threads, camera sizing and following, the
 * joystick, stars, objects kept across scene loads, event unsubscription and the unlocked
 * character list.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DAP;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ScriptTests : GameTest
{
	[Fact]
	public void CollisionSoundsGoByOrderedPairAndMusicOffKeepsTheTrack()
	{
		// Code 13 has a sound while 31 throws KeyNotFoundException, so the order of the two codes
		// matters.
		SoundManager.instance.playCollision(13);
		Assert.Equal("Musics/bodyAttack", effects.lastOneShot.name);
		Assert.Throws<KeyNotFoundException>(() => SoundManager.instance.playCollision(31));

		// With music off, asking for the fight track leaves it silent; turning music back on plays
		// the track that was asked for while off.
		Data.saveMusicOn(false);
		SoundManager.instance.updateMusic();
		SoundManager.instance.playBgMusic(true);
		Assert.False(music.isPlaying);
		Data.saveMusicOn(true);
		SoundManager.instance.updateMusic();
		Assert.True(music.isPlaying);
		Assert.Equal("Musics/bg_fight", music.clip.name);
	}

	[Fact]
	public void NotificationAdCallbacksRunOnTheMainThreadAtTheNextFrame()
	{
		load("Welcome");
		int thread = 0;
		NotificationAd.OnRewarded = () => thread = Environment.CurrentManagedThreadId;
		// The callback is raised on another thread but waits: nothing has run after Join, and it
		// runs on the test thread at the next frame.
		Thread other = new Thread(() => new NotificationAdBridgeListenerProxy().Invoke("onRewarded", null));
		other.Start();
		other.Join();
		Assert.Equal(0, thread);
		Engine.RunFrame();
		Assert.Equal(Environment.CurrentManagedThreadId, thread);
	}

	[Fact]
	public void TheCameraGrowsForAScreenNarrowerThanTheDesignOnly()
	{
		Screen.width = 1080;
		Screen.height = 2400;
		Camera narrow = new GameObject("Camera").AddComponent<Camera>();
		narrow.gameObject.AddComponent<CameraSizeControl>();
		// A 1080 by 2400 portrait screen gets size 12, while 1080 by 1620 keeps 5, so only the
		// narrower screen grows.
		Engine.RunFrame();
		Assert.Equal(12f, narrow.orthographicSize, 3);

		Screen.height = 1620;
		Camera wide = new GameObject("Camera").AddComponent<Camera>();
		wide.gameObject.AddComponent<CameraSizeControl>();
		Engine.RunFrame();
		Assert.Equal(5f, wide.orthographicSize);

		Screen.width = 1620;
		Screen.height = 1080;
		Camera narrowLandscape = new GameObject("Camera").AddComponent<Camera>();
		// Landscape cameras need portrait set to false; 1620 by 1080 grows to 6.4 while 2400 by
		// 1080 keeps 5.
		narrowLandscape.gameObject.AddComponent<CameraSizeControl>().portrait = false;
		Engine.RunFrame();
		Assert.Equal(6.4f, narrowLandscape.orthographicSize, 3);

		Screen.width = 2400;
		Camera wideLandscape = new GameObject("Camera").AddComponent<Camera>();
		wideLandscape.gameObject.AddComponent<CameraSizeControl>().portrait = false;
		Engine.RunFrame();
		Assert.Equal(5f, wideLandscape.orthographicSize);
	}

	[Fact]
	public void TheCameraClosesATenthOfTheGapEachStep()
	{
		FollowTarget follow = new GameObject("Camera").AddComponent<FollowTarget>();
		follow.transform.position = new Vector3(0f, 0f, -10f);
		follow.target = new GameObject("Player");
		follow.target.transform.position = new Vector3(10f, 20f, 5f);
		// One frame moves x from 0 to 1 and y from 0 to 2, a tenth of the way to 10 and 20, while
		// z stays at -10 rather than following the target's 5.
		Engine.RunFrame();
		Assert.Equal(1f, follow.transform.position.x, 3);
		Assert.Equal(2f, follow.transform.position.y, 3);
		Assert.Equal(-10f, follow.transform.position.z);
	}

	[Fact]
	public void TheJoystickStaysInsideItsCircle()
	{
		ScrollCircle stick = new GameObject("Joystick").AddComponent<ScrollCircle>();
		(stick.transform as RectTransform).sizeDelta = new Vector2(200f, 200f);
		stick.content = new GameObject("Handle").transform as RectTransform;
		Engine.RunFrame();
		// A 30,40 drag has length 50 and is kept; adding 90,120 gives 120,160, length 200, pulled
		// back along its direction to 60,80, length 100, half the 200 width.
		stick.OnDrag(new PointerEventData { delta = new Vector2(30f, 40f) });
		Assert.Equal(30f, stick.content.anchoredPosition.x, 3);
		stick.OnDrag(new PointerEventData { delta = new Vector2(90f, 120f) });
		Assert.Equal(60f, stick.content.anchoredPosition.x, 3);
		Assert.Equal(80f, stick.content.anchoredPosition.y, 3);
	}

	[Fact]
	public void StarValuesAreClamped()
	{
		Star star = new GameObject("Stars").AddComponent<Star>();
		star.valueSp = Resources.Load<Sprite>("UI/star");
		star.bgSp = Resources.Load<Sprite>("UI/star_bg");
		star.values = new List<Image>();
		for (int i = 0; i < 3; i++) star.values.Add(new GameObject("Star").AddComponent<Image>());
		// A value of 2 gives the first two images the value sprite and the third the background.
		star.setValue(2);
		Assert.Same(star.valueSp, star.values[1].overrideSprite);
		Assert.Same(star.bgSp, star.values[2].overrideSprite);
		// 5 is held to three stars, so the last image shows the value sprite; -1 is held to zero,
		// so the first shows the background.
		star.setValue(5);
		Assert.Same(star.valueSp, star.values[2].overrideSprite);
		star.setValue(-1);
		Assert.Same(star.bgSp, star.values[0].overrideSprite);
	}

	[Fact]
	public void OnlyAKeptObjectSurvivesASceneLoad()
	{
		new GameObject("Kept").AddComponent<Dontdestroy>();
		new GameObject("Other");
		load("Empty");
		Assert.True(shown("Kept"));
		Assert.False(shown("Other"));
	}

	[Fact]
	public void AnUnsubscribedHandlerIsNoLongerCalled()
	{
		int calls = 0;
		Action handler = () => calls++;
		EventService.Instance.GetEvent<MessageImp.GAME_FINISH>().Subscribe(handler);
		EventService.Instance.GetEvent<MessageImp.GAME_FINISH>().Publish();
		// Only the publish before Unsubscribe reaches the handler, so calls ends at 1.
		EventService.Instance.GetEvent<MessageImp.GAME_FINISH>().Unsubscribe(handler);
		EventService.Instance.GetEvent<MessageImp.GAME_FINISH>().Publish();
		Assert.Equal(1, calls);
	}

	[Fact]
	public void UnlockedCharactersStartWithTheDefaultAndNeverRepeat()
	{
		Assert.Equal(new List<int> { 0 }, Data.getUnlockedCharacters());
		Data.unlockCharacter(3);
		// A second unlock of 3 adds no duplicate.
		Data.unlockCharacter(3);
		Assert.Equal(new List<int> { 0, 3 }, Data.getUnlockedCharacters());
	}
}
