/*
 * Options screen. Start loads the saved music and sound flags into two toggles and attaches
 * handlers that save each change and tell SoundManager to apply it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OptionsController : MonoBehaviour {
    public Toggle music;
    public Toggle sound;

	void Awake () {
	}
	
	void Start () {
        // Set before the handlers are attached, so loading the initial values neither saves nor
        // plays a click.
        music.isOn = Data.getMusicOn();
        sound.isOn = Data.getSoundOn();

        music.onValueChanged += delegate(bool on) {
			SoundManager.instance.playClick();
            Data.saveMusicOn(on);
			SoundManager.instance.updateMusic();
        };

        sound.onValueChanged += delegate(bool on) {
			SoundManager.instance.playClick();
            Data.saveSoundOn(on);
			SoundManager.instance.updateSound();
        };
    }

    public void back()
    {
		SoundManager.instance.playClick();
        SceneManager.LoadScene("Start");
    }
}
