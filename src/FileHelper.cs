/*
 * Static wrappers over System.IO.File for whole-file text reads and writes, and for removing the
 * cached remote config.
 */
using System.IO;

public class FileHelper
{
    public static string readAllText(string path)
    {
        return File.ReadAllText(path);
    }

    public static void WriteAllText(string path, string text)
    {
        File.WriteAllText(path, text);
    }

    public static void DeleteRemoteConfigCacheFile()
    {
        // Does nothing when no cache file exists.
        if (File.Exists(PathHelper.CACHE_REMOTE_CONFIG_FILE))
        {
            File.Delete(PathHelper.CACHE_REMOTE_CONFIG_FILE);
        }
    }
}
