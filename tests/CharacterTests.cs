/*
 * Tests drive the character screens as a player would: they seed saved progress through Data, load
 * CharacterSelect or PrepareOne, press buttons by name, then read labels, visible buttons and the
 * active scene back.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CharacterTests : GameTest
{
	[Fact]
	public void TheSavedCharacterShowsAndTheArrowsWrapAround()
	{
		Data.unlockCharacter(4);
		Data.saveCharacterPlayer1(4);
		load("CharacterSelect");
		Assert.Equal("Giant", text("Name"));
		Assert.Equal(7f / 9f, GameObject.Find("Complex").GetComponent<Image>().fillAmount, 3);
		Assert.True(shown("Select"));
		Assert.False(shown("Unlock"));

		press("rightCharacter");
		Assert.Equal("Stickman", text("Name"));
		// Right then left returns to Giant, so the two arrows step in opposite directions over the
		// same list.
		press("leftCharacter");
		Assert.Equal("Giant", text("Name"));
	}

	[Fact]
	public void AnUnlockTakesItsCostOrNothingWithTooFewCoins()
	{
		Data.updateCoins(600);
		load("CharacterSelect");
		Assert.Equal("600", text("Coins"));
		press("rightCharacter");
		// From the default character 0, one right press reaches character 1, which is locked and
		// shows its price; buying it leaves 600 - 500 = 100 coins.
		Assert.Equal("UNLOCK\n500 COINS", text("Text"));
		press("unlockCharacter");
		Assert.Equal("100", text("Coins"));
		Assert.True(shown("Select"));
		Assert.Contains(1, Data.getUnlockedCharacters());

		// Character 2 costs more than the 100 coins left, so the unlock press changes neither the
		// coins nor the locked state.
		press("rightCharacter");
		press("unlockCharacter");
		Assert.Equal(100, Data.getCoins());
		Assert.True(shown("Unlock"));
		Assert.DoesNotContain(2, Data.getUnlockedCharacters());
	}

	[Fact]
	public void SelectSavesTheCharacterAndOpensTheBattleOfTheMode()
	{
		Data.unlockLevel(5);
		Data.unlockCharacter(3);
		load("CharacterSelect");
		// Starting on character 0, two left presses wrap through 4 to 3, the character unlocked
		// above, so select goes through.
		press("leftCharacter");
		press("leftCharacter");
		press("select");
		Assert.Equal(3, Data.getCharacterPlayer1());
		Assert.Equal("OneLevel_gaint", scene);
		Assert.Equal(5, Data.getLevelCurrent());

		// The saved endless flag, not the level, decides which battle scene select opens.
		Data.setLastPlayEndless(true);
		load("CharacterSelect");
		press("select");
		Assert.Equal("OneEndless", scene);
	}

	[Fact]
	public void TheScreenFollowsMessagesAndTheHiddenCoinButton()
	{
		load("CharacterSelect");
		press("rightCharacter");
		// Coins changed after the scene loaded still reach the label, so the screen updates
		// without a reload.
		Data.updateCoins(50);
		Assert.Equal("50", text("Coins"));
		EventService.Instance.GetEvent<MessageImp.UNLOCK_ALL_CHARACTER>().Publish();
		Assert.True(shown("Select"));
		Assert.False(shown("Unlock"));

		// Nine presses add nothing; the tenth adds 1000, taking 50 to 1050.
		for (int i = 0; i < 9; i++) press("addCoin");
		Assert.Equal(50, Data.getCoins());
		press("addCoin");
		Assert.Equal(1050, Data.getCoins());
	}

	[Fact]
	public void PrepareShowsTheCharacterAndOpensTheNextScreens()
	{
		Data.saveCharacterPlayer1(1);
		Data.unlockLevel(3);
		load("PrepareOne");
		Assert.Equal("Ninja", text("Name"));
		Assert.Equal("Characters/ninja", GameObject.Find("Man").GetComponent<Image>().overrideSprite.name);
		press("continueGame");
		Assert.Equal("OneLevel_gaint", scene);
		Assert.Equal(3, Data.getLevelCurrent());

		Data.setLastPlayEndless(true);
		load("PrepareOne");
		press("continueGame");
		Assert.Equal("OneEndless", scene);

		load("PrepareOne");
		// Going through PrepareOne records it as the screen that CharacterSelect was opened from.
		press("changeCharacter");
		Assert.Equal("CharacterSelect", scene);
		Assert.Equal("PrepareOne", Data.getCharacterSelectPath());

		load("PrepareOne");
		press("selectLevel");
		Assert.Equal("LevelSelect", scene);
	}
}
