/*
 * Main menu. It starts background music if none is playing, shows a daily reward when one is due,
 * and sends the buttons to other scenes. Rewards run over at most five claims kept in PlayerPrefs:
 * collect_count picks the payout, and collect_date blocks a second claim on the same calendar day.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class StartController : MonoBehaviour {
    public GameObject reward;

    void Awake() {
		if (!SoundManager.instance.isBgPlaying ()) {
			SoundManager.instance.playBgMusic (false);
		}
    }

    void Start() {
        if (checkReward()) {
            showDailyReward();
        }
    }

    void Update() {
    }

    public void onCharacter()
    {
        SceneManager.LoadScene("CharacterSelect");
    }

    public void onePlayer()
    {
		// Mode flag read later by continueGame to choose between endless and level play.
		Data.setLastPlayEndless(false);
        SoundManager.instance.playClick();
        SceneManager.LoadScene("CharacterSelect");
    }

    public void oneEndless()
    {
		Data.setLastPlayEndless (true);
        SoundManager.instance.playClick();
        SceneManager.LoadScene("CharacterSelect");
    }

    public void options()
    {
        SoundManager.instance.playClick();
        SceneManager.LoadScene("Options");
    }

    public void collectReward()
    {
        // Indexed by the number of claims so far: the first claim pays 100 and the fifth pays
        // 1200. checkReward stops offering once the count reaches 5.
        int[] rewards = { 100, 200, 500, 1000, 1200 };
        int count = PlayerPrefs.GetInt("collect_count");
        Data.updateCoins(rewards[count]);

        // Runs after payout and increments collect_count, so the next day's claim uses the next
        // table entry.
        saveCollectDate();
		reward.SetActive(false);

		Dictionary<string, string> parameters = new Dictionary<string,string> ();
		parameters.Add("dayCount", (count + 1) + string.Empty);
		Umeng.Analytics.Event("67", parameters);

		SoundManager.instance.playCoinCollection ();
    }

    bool checkReward()
    {
        int count = PlayerPrefs.GetInt("collect_count", 0);
        // All five rewards already claimed.
        if (count >= 5)
        {
            return false;
        }

        string date = PlayerPrefs.GetString("collect_date", string.Empty);
        if (date == string.Empty)
        {
            return true;
        }

        System.DateTime systemTime = System.DateTime.Now;
        string[] temp = date.Split('-');
        // The stored date is year-month-day without zero padding, as written by saveCollectDate. A
        // match on all three parts means today's reward was already taken.
        if (temp[0] == systemTime.Year + string.Empty &&
            temp[1] == systemTime.Month + string.Empty &&
            temp[2] == systemTime.Day + string.Empty)
        {
            return false;
        }

        return true;
    }

    void saveCollectDate() {
        System.DateTime systemTime = System.DateTime.Now;
        string date = systemTime.Year + "-" + systemTime.Month + "-" + systemTime.Day;
        PlayerPrefs.SetString("collect_date", date);

        int count = PlayerPrefs.GetInt("collect_count", 0);
        count++;

        PlayerPrefs.SetInt("collect_count", count);
    }

    void showDailyReward() {
        reward.SetActive(true);
        reward.GetComponent<DailyReward>().setDailyCount(PlayerPrefs.GetInt("collect_count", 0));
    }
}
