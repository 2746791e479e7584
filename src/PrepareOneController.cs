/*
 * Pre-game screen showing the player-one character's sprite and name. Its buttons start play, open
 * level selection, change character or return to the Start scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PrepareOneController : MonoBehaviour {
	public Image man;
	public Text name;

	void Awake () {
		Character character = CharacterManager.findCharacterById (Data.getCharacterPlayer1 ());
		man.overrideSprite = Resources.Load<Sprite> (character.image);
		name.text = character.name;
	}

	void OnDestroy () {
	}

	public void continueGame() {
		SoundManager.instance.playClick();
		// Endless mode goes to its own scene. Otherwise play resumes at the highest unlocked
		// level.
		if (Data.isLastPlayEndless ()) {
			SceneManager.LoadScene ("OneEndless");
		} else {
			OneLevelMode.saveLevelCurrent(OneLevelMode.getUnlockedLevel());
			SceneManager.LoadScene (OneLevelMode.getSceneName());
		}
	}

	public void selectLevel() {
		SoundManager.instance.playClick();
		SceneManager.LoadScene ("LevelSelect");
	}

	public void changeCharacter() {
		SoundManager.instance.playClick ();
		// Records this scene as the one character selection was entered from.
		Data.saveCharacterSelectPath ("PrepareOne");
		SceneManager.LoadScene ("CharacterSelect");
	}

	public void back() {
		SoundManager.instance.playClick();
		SceneManager.LoadScene ("Start");
	}
}
