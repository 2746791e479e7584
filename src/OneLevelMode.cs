/// <summary>
/// The level mode: levels are counted from 0 and played in the giant battle scene, which is not part
/// of this code.
/// </summary>
public class OneLevelMode
{
    public static int getLevelCount()
    {
        return 20;
    }

    public static int getUnlockedLevel()
    {
        return Data.getUnlockedLevel();
    }

    public static void saveLevelCurrent(int level)
    {
        Data.saveLevelCurrent(level);
    }

    public static string getSceneName()
    {
        return Constants.Scene.SCENE_BATTLE_ONE_LEVEL_GAINT;
    }
}
