/*
 * Persists settings and progress in Unity PlayerPrefs through static getter and setter pairs keyed
 * by private string constants. Booleans are stored as the ints 1 and 0. The unlocked characters
 * are kept as one dot-separated ID string, and stars are stored per level under a key built from
 * the level number. Getters supply a default when a key is absent, such as
 * CharacterManager.DEFAULT_CHARACTER_ID or 1 for the on/off switches. updateCoins is the one
 * writer that also publishes an event, COIN_UPDATED, so listeners can refresh.
 */
using System.Collections.Generic;
using UnityEngine;

public class Data
{

    private const string CHARACTER_PLAYER_1 = "character_player_1";
    private const string CHARACTER_PLAYER_2 = "character_player_2";

    private const string LEVEL_CURRENT = "level_current";
    private const string LEVEL_UNLOCKED = "level_unlocked";

    private const string LEVEL_CURRENT_AI_GAINT = "level_current_ai_gaint";
    private const string LEVEL_UNLOCKED_AI_GAINT = "level_unlocked_ai_gaint";
    private const string LEVEL_CURRENT_PLAYER_GAINT = "level_current_player_gaint";
    private const string LEVEL_UNLOCKED_PLAYER_GAINT = "level_unlocked_player_gaint";

    private const string CONTROLL_LEFT = "controll_left";

    private const string MUSIC_ON = "music";
    private const string SOUND_ON = "sound";

    // 可选择的角色
    private const string CHARACTER_SELECT_1 = "character_select_1";
    // 角色选择界面返回路径
    private const string CHARACTER_SELECT_PATH = "character_select_path";
    // 解锁的角色，所有已解锁的角色ID拼接，分隔符：.
    private const string CHARACTER_UNLOCKED = "character_unlocked";

    // 金币
    private const string COINS = "coins";

    // 渠道
    private const string CHANNEL = "channel";

    // 上一次巨人模式
    private const string LAST_GAINT_MODE = "last_gaint_mode";
    // 巨人模式状态
    private const string AI_GAINT_MODE_STATUS = "ai_gaint_mode_status";
    private const string PLAYER_GAINT_MODE_STATUS = "player_gaint_mode_status";

    private const string STAR_NORMAL = "star_normal";
    private const string STAR_AI_GAINT = "star_ai_gaint"; // 巨人模式
    private const string STAR_PLAYER_GAINT = "star_player_gaint"; // 巨人模式

    private const string ADD_COIN_SHARE = "add_coin_share"; // 分享是否加金币

    /// <summary>
    /// 角色
    /// </summary>
    public static int getCharacterPlayer1()
    {
        // Returns CharacterManager.DEFAULT_CHARACTER_ID until saveCharacterPlayer1 has stored a
        // value.
        return PlayerPrefs.GetInt(CHARACTER_PLAYER_1, CharacterManager.DEFAULT_CHARACTER_ID);
    }

    /// <summary>
    /// 角色
    /// </summary>
    public static void saveCharacterPlayer1(int id)
    {
        PlayerPrefs.SetInt(CHARACTER_PLAYER_1, id);
    }

    public static int getLevelCurrent()
    {
        return PlayerPrefs.GetInt(LEVEL_CURRENT, 0);
    }

    public static void saveLevelCurrent(int level)
    {
        PlayerPrefs.SetInt(LEVEL_CURRENT, level);
    }

    public static bool getControllLeft()
    {
        // Defaults to 1, so an unset key reads as true; any stored value other than 1 reads as
        // false.
        return PlayerPrefs.GetInt(CONTROLL_LEFT, 1) == 1 ? true : false;
    }

    public static void saveControllLeft(bool left)
    {
        PlayerPrefs.SetInt(CONTROLL_LEFT, left ? 1 : 0);
    }

    public static bool getMusicOn()
    {
        return PlayerPrefs.GetInt(MUSIC_ON, 1) == 1 ? true : false;
    }

    public static void saveMusicOn(bool on)
    {
        PlayerPrefs.SetInt(MUSIC_ON, on ? 1 : 0);
    }

    public static bool getSoundOn()
    {
        return PlayerPrefs.GetInt(SOUND_ON, 1) == 1 ? true : false;
    }

    public static void saveSoundOn(bool on)
    {
        PlayerPrefs.SetInt(SOUND_ON, on ? 1 : 0);
    }

    /// <summary>
    /// 角色选择页面返回路径
    /// </summary>
    /// <returns></returns>
    public static string getCharacterSelectPath()
    {
        // Yields string.Empty when nothing has been saved, so callers must handle an empty scene
        // name.
        return PlayerPrefs.GetString(CHARACTER_SELECT_PATH, string.Empty);
    }

    /// <summary>
    /// 角色选择页面返回路径
    /// </summary>
    public static void saveCharacterSelectPath(string scene)
    {
        PlayerPrefs.SetString(CHARACTER_SELECT_PATH, scene);
    }

    /// <summary>
    /// 解锁角色
    /// </summary>
    public static void unlockCharacter(int id)
    {
        // Returns early for an ID already present, which keeps the stored string free of
        // duplicates.
        List<int> list = getUnlockedCharacters();
        if (list.Contains(id)) return;

        // With nothing stored, the string starts from the default character ID, so unlocking 3
        // saves that ID followed by ".3".
        string data = PlayerPrefs.GetString(CHARACTER_UNLOCKED, CharacterManager.DEFAULT_CHARACTER_ID + string.Empty);
        data += "." + id;
        PlayerPrefs.SetString(CHARACTER_UNLOCKED, data);
    }

    /// <summary>
    /// 已解锁的角色
    /// </summary>
    /// <returns></returns>
    public static List<int> getUnlockedCharacters()
    {
        string data = PlayerPrefs.GetString(CHARACTER_UNLOCKED, CharacterManager.DEFAULT_CHARACTER_ID + string.Empty);
        // Each dot-separated piece must parse as an int, or int.Parse throws; the list keeps the
        // stored order.
        string[] ids = data.Split('.');
        List<int> list = new List<int>();
        for (int i = 0; i < ids.Length; i++)
        {
            list.Add(int.Parse(ids[i]));
        }
        return list;
    }

    /// <summary>
    /// 解锁关卡
    /// </summary>
    /// <param name="index"></param>
    public static void unlockLevel(int index)
    {
        // Overwrites the stored value with index as given, with no comparison against the previous
        // value.
        PlayerPrefs.SetInt(LEVEL_UNLOCKED, index);
    }

    /// <summary>
    /// 已解锁的最大的关卡
    /// </summary>
    /// <returns></returns>
    public static int getUnlockedLevel()
    {
        return PlayerPrefs.GetInt(LEVEL_UNLOCKED, 0);
    }

    public static int getCoins()
    {
        return PlayerPrefs.GetInt(COINS, 0);
    }

    public static void updateCoins(int coins)
    {
        int own = getCoins();
        // coins is a delta: with 100 owned, updateCoins(-30) stores 70 and updateCoins(20) stores
        // 120.
        PlayerPrefs.SetInt(COINS, own + coins);
        EventService.Instance.GetEvent<MessageImp.COIN_UPDATED>().Publish();
    }

    public static void saveChannel(string channel)
    {
        PlayerPrefs.SetString(CHANNEL, channel);
    }

    public static string getChannel()
    {
        return PlayerPrefs.GetString(CHANNEL, string.Empty);
    }

    public static void saveStarNormal(int level, int star)
    {
        // The key is built from the level number, so level 2 is stored under "level_star_2";
        // unsaved levels read as 0 stars.
        PlayerPrefs.SetInt("level_star_" + level, star);
    }

    public static int getStarNormal(int level)
    {
        return PlayerPrefs.GetInt("level_star_" + level, 0);
    }

    public static void saveAddCoinShare(bool added)
    {
        PlayerPrefs.SetInt(ADD_COIN_SHARE, added ? 1 : 0);
    }

    public static bool getAddCoinShare()
    {
        // Returns true while the stored value is 0, which includes the unset default; it returns
        // false once saveAddCoinShare(true) has written 1.
        return PlayerPrefs.GetInt(ADD_COIN_SHARE, 0) == 0 ? true : false;
    }

    public static void setUserGuideFinish()
    {
        PlayerPrefs.SetInt("isuserGuideFinish", 1);
    }

    public static bool isUserGuideFinish()
    {
        // Any nonzero stored value counts as finished.
        return PlayerPrefs.GetInt("isuserGuideFinish", 0) == 0 ? false : true;
    }
    
    public static bool isLastPlayEndless()
    {
        return PlayerPrefs.GetInt("isLastPlayEndless", 0) == 0 ? false : true;
    }
    
    public static void setLastPlayEndless(bool endless)
    {
        PlayerPrefs.SetInt("isLastPlayEndless", endless ? 1 : 0);
    }
}
