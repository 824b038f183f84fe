/*
 * Records gameplay events as PlayerPrefs counters and flags whose key names match the
 * AchievementData keys in AchievementManager. Each logging method writes its key, saves, and then
 * calls AchievementManager.UnlockAchievement so all achievements are re-checked at once.
 */
using UnityEngine;

public class PetLog
{
    /// <summary>
    /// Index i here pairs with achievementCriteria[i] and the "Achievement" + i flag; both arrays
    /// have ten entries.
    /// </summary>
    public static string[] AchievementKeys = new string[]{ "YOUR_ACHIEVEMENT_ID_1", "YOUR_ACHIEVEMENT_ID_2", "YOUR_ACHIEVEMENT_ID_3", "YOUR_ACHIEVEMENT_ID_4", "YOUR_ACHIEVEMENT_ID_5", "YOUR_ACHIEVEMENT_ID_6", "YOUR_ACHIEVEMENT_ID_7", "YOUR_ACHIEVEMENT_ID_8", "YOUR_ACHIEVEMENT_ID_9", "YOUR_ACHIEVEMENT_ID_10" };
    public const string Consective_A = "Consective_A";
    public const string First_level = "First_level";
    public static string[] feedPictureLink = new string[] { "http://media-cache-ak0.pinimg.com/originals/4d/19/ec/4d19ecbebca8cfc93a85297bd219cd0b.jpg", "http://media-cache-ak0.pinimg.com/originals/07/a2/29/07a2296f8be277a73cdfac2359d9b627.jpg", "http://media-cache-ak0.pinimg.com/originals/14/1b/14/141b14ca4d9f67e8508a1bf40738511a.jpg", "http://media-cache-ec0.pinimg.com/originals/4d/7e/ae/4d7eae60b672a7aa9b00ac7974daee0a.jpg", "http://media-cache-ak0.pinimg.com/originals/aa/ca/b1/aacab1fef9e9095bb256b1e46c408c7e.jpg", "http://media-cache-ak0.pinimg.com/originals/cd/8e/a1/cd8ea16fdd16da2c6b6d6edc7926d713.jpg", "http://media-cache-ak0.pinimg.com/originals/3b/72/44/3b7244043cb41c313166abad0a153ea8.jpg", "http://media-cache-ec0.pinimg.com/originals/58/6a/ea/586aea702d39e506db6e488e18eabd7e.jpg" };
    public const string isFaceBookShare = "isFaceBookShare";
    public const string isRateUs = "isRateUs";
    public const string Level_played = "Level_played";
    public const string Not_busted = "Not_busted";

    public static void Logfirstlevel()
    {
        PlayerPrefs.SetInt("First_level", 1);
        PlayerPrefs.Save();
        AchievementManager.UnlockAchievement();
    }

    public static void LogBustedbumber(int result)
    {
        int streak = 0;
        // Any result other than 0 resets the streak to 0. For example, a stored 9 plus a result of
        // 0 gives 10, which meets the Not_busted target.
        if (result == 0)
        {
            streak = PlayerPrefs.GetInt("Not_busted") + 1;
        }
        PlayerPrefs.SetInt("Not_busted", streak);
        PlayerPrefs.Save();
        AchievementManager.UnlockAchievement();
    }

    public static void LogConstantIncrement(int grade)
    {
        int streak = 0;
        // Only grade 2 extends the run, and any other grade restarts it at 0. The 3, 7 and 10
        // targets therefore count consecutive grades.
        if (grade == 2)
        {
            streak = PlayerPrefs.GetInt("Consective_A") + 1;
        }
        PlayerPrefs.SetInt("Consective_A", streak);
        PlayerPrefs.Save();
        AchievementManager.UnlockAchievement();
    }

    public static void LogPlayLevel(int levelNo, string eventName)
    {
        // Only these three levels write a key. For example, level 50 sets "Level_played50", which
        // matches the key AchievementManager builds.
        if (levelNo == 30 || levelNo == 50 || levelNo == 100)
        {
            PlayerPrefs.SetInt("Level_played" + levelNo, 1);
            PlayerPrefs.Save();
            AchievementManager.UnlockAchievement();
        }
    }

    /// <summary>
    /// Sets any named flag to 1; the isRateUs and isFaceBookShare criteria need exactly that value.
    /// </summary>
    public static void LogSetDone(string eventName)
    {
        PlayerPrefs.SetInt(eventName, 1);
        PlayerPrefs.Save();
        AchievementManager.UnlockAchievement();
    }
}
