/*
 * Holds interstitial interval settings. init reads them from the cached JSON file when it exists
 * and otherwise uses the field defaults; Instance stays null until init runs.
 */
using System.IO;
using UnityEngine;

public class RemoteConfig
{
    public static RemoteConfig Instance;

    public float interstitial_pause_interval = 60.0f;
    public int interstitial_level_interval = 3;
    public int interstitial_level_show = 5;
    public float interstitial_time_interval = 120.0f;

    public static void init()
    {
        if (File.Exists(PathHelper.CACHE_REMOTE_CONFIG_FILE))
        {
            string json = FileHelper.readAllText(PathHelper.CACHE_REMOTE_CONFIG_FILE);
            Instance = JsonUtility.FromJson<RemoteConfig>(json);
        }
        else 
            Instance = new RemoteConfig();
    }
}
