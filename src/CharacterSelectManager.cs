/*
 * Drives the character selection screen. Awake loads the character list, the unlocked ids and the
 * coin label, and subscribes to unlock-all and coin-updated events, which OnDestroy unsubscribes.
 * Start shows the stored player-one character. Left and right buttons cycle through the list with
 * wrap-around. Unlock spends coins, and select saves the choice and continues into the game. Start
 * and both arrow buttons display a character through updateManInfo, which also resyncs
 * currentCharacterIndex and the button states.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CharacterSelectManager : MonoBehaviour {
	public Image man;
	public Text manName;
	public Text coins;
	public GameObject selectBtn;
	public GameObject unlockBtn;
	public Image attackValue;
	public Image defendValue;
	public Image complexValue;

	List<Character> characters;
	/// <summary>
	/// Position in characters of the displayed character, written by updateManInfo after matching
	/// ids.
	/// </summary>
	int currentCharacterIndex;
	List<int> unlockCharacters;

	/// <summary>
	/// Never reset, so the tenth press and every press after it each add 1000 coins.
	/// </summary>
	float clickCount;

	void Awake() {
		characters = CharacterManager.getAllCharacter ();
		unlockCharacters = Data.getUnlockedCharacters ();
		coins.text = Data.getCoins () + string.Empty;

		EventService.Instance.GetEvent<MessageImp.UNLOCK_ALL_CHARACTER>().Subscribe (unlockAllCharacter);
		EventService.Instance.GetEvent<MessageImp.COIN_UPDATED>().Subscribe (updateCoin);
	}

	void OnDestroy() {
		EventService.Instance.GetEvent<MessageImp.UNLOCK_ALL_CHARACTER>().Unsubscribe (unlockAllCharacter);
		EventService.Instance.GetEvent<MessageImp.COIN_UPDATED>().Unsubscribe (updateCoin);
	}

	void Start() {
		Character character = CharacterManager.findCharacterById (Data.getCharacterPlayer1 ());
		updateManInfo (character);
	}

	void updateCoin () {
		coins.text = Data.getCoins () + string.Empty;
	}

	public void leftCharacter() {
		// Wraps from the first character to the last: with 5 characters, index 0 becomes 5, and
		// the next line shows characters[4]. updateManInfo then stores index 4.
		if (currentCharacterIndex == 0) {
			currentCharacterIndex = characters.Count;
		}

		SoundManager.instance.playClick ();
		updateManInfo (characters [currentCharacterIndex - 1]);
	}

	public void rightCharacter() {
		// Mirror of the left wrap: -1 plus 1 selects characters[0].
		if (currentCharacterIndex == characters.Count - 1) {
			currentCharacterIndex = -1;
		}

		SoundManager.instance.playClick ();
		updateManInfo (characters [currentCharacterIndex + 1]);
	}

	public void unlockCharacter() {
		SoundManager.instance.playClick ();
		int cost = characters [currentCharacterIndex].cost;
		// With too few coins nothing changes beyond the click sound. On success, unlockCharacters
		// is re-read so later updateManInfo calls see the new id.
		if (Data.getCoins() >= cost) {
			Data.updateCoins (-cost);
			unlockBtn.SetActive (false);
			selectBtn.SetActive (true);
			Data.unlockCharacter (characters [currentCharacterIndex].id);
			unlockCharacters = Data.getUnlockedCharacters ();

			Dictionary<string, string> parameters = new Dictionary<string,string> ();
			parameters.Add("manId", characters [currentCharacterIndex].id + string.Empty);
			Umeng.Analytics.Event("27", parameters);
		}

	}

	public void select() {
		SoundManager.instance.playClick ();
		int characterId = characters [currentCharacterIndex].id;
		Data.saveCharacterPlayer1 (characterId);

		continueGame ();

		Dictionary<string, string> parameters = new Dictionary<string,string> ();
		parameters.Add("manId", characterId + string.Empty);
		Umeng.Analytics.Event("26", parameters);
	}

	public void back() {
		SoundManager.instance.playClick ();
		SceneManager.LoadScene ("Start");
	}

	void updateManInfo(Character character) {
		man.overrideSprite = Resources.Load<Sprite> (character.image);
		manName.text = character.name;
		// Stats are on a 0–9 scale mapped to fillAmount 0–1, so an attack of 6 fills 6/9 ≈ 0.67 of
		// the bar.
		attackValue.fillAmount = character.attackValue / 9f;
		defendValue.fillAmount = character.defendValue / 9f;
		complexValue.fillAmount = character.complexValue / 9f;

		// Linear id search. If no entry matches, currentCharacterIndex keeps its old value.
		for (int index = 0; index < characters.Count; index++) {
			if (character.id == characters[index].id) {
				currentCharacterIndex = index;
				break;
			}
		}
		bool isUnlocked = false;
		foreach (int id in unlockCharacters) {
			if (id == character.id) {
				isUnlocked = true;
				break;
			}
		}
		
		// Exactly one of the unlock and select buttons is visible, decided by whether the id is in
		// unlockCharacters.
		unlockBtn.SetActive (!isUnlocked);
		unlockBtn.transform.Find ("Text").GetComponent<Text> ().text = "UNLOCK\n" + character.cost + " COINS";
		selectBtn.SetActive (isUnlocked);
	}
	
	/// <summary>
	/// Switches to the select button for whichever character is shown and reloads the unlocked ids.
	/// </summary>
	void unlockAllCharacter() {
		unlockBtn.SetActive (false);
		selectBtn.SetActive (true);
		unlockCharacters = Data.getUnlockedCharacters ();
	}

	public void addCoin() {
		clickCount += 1;
		if(clickCount >= 10) {
			Data.updateCoins (1000);
		}
	}

	/// <summary>
	/// Endless mode loads its own scene. Otherwise the current level is set to the highest unlocked
	/// one before its scene loads.
	/// </summary>
	void continueGame () {
		if (Data.isLastPlayEndless ()) {
			SceneManager.LoadScene ("OneEndless");
		} else {
			OneLevelMode.saveLevelCurrent(OneLevelMode.getUnlockedLevel());
			SceneManager.LoadScene (OneLevelMode.getSceneName());
		}
	}
}
