using System.IO;
using UnityEngine;

public class PathHelper
{
    // The cached remote config.
    public static string CACHE_REMOTE_CONFIG_FILE
    {
        // Rebuilt on every read, from Application.persistentDataPath.
        get { return Path.Combine(Application.persistentDataPath, "remoteconfig.json"); }
    }
}
