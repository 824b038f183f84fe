/*
 * Keeps the fixed list of achievement requirements and re-checks all of them on each
 * UnlockAchievement call. Position i ties an entry to the flag key "Achievement" + i and to
 * PetLog.AchievementKeys[i], so both arrays must keep the same order and length. PetLog's logging
 * methods call UnlockAchievement after each counter change.
 */
using UnityEngine;

public class AchievementManager
{
    /// <summary>
    /// Level_played + 30 builds the key "Level_played30", which is the key PetLog.LogPlayLevel
    /// writes for level 30.
    /// </summary>
    public static AchievementCriteria[] achievementCriteria = new AchievementCriteria[]
    {
        new AchievementCriteria(0, new AchievementData[] { new AchievementData(PetLog.isRateUs, 1) }),
        new AchievementCriteria(0, new AchievementData[] { new AchievementData(PetLog.isFaceBookShare, 1) }),
        new AchievementCriteria(0, new AchievementData[] { new AchievementData(PetLog.First_level, 1) }),
        new AchievementCriteria(0, new AchievementData[] { new AchievementData(PetLog.Consective_A, 3) }),
        new AchievementCriteria(0, new AchievementData[] { new AchievementData(PetLog.Level_played + 30, 1) }),
        new AchievementCriteria(0, new AchievementData[] { new AchievementData(PetLog.Consective_A, 7) }),
        new AchievementCriteria(0, new AchievementData[] { new AchievementData(PetLog.Consective_A, 10) }),
        new AchievementCriteria(0, new AchievementData[] { new AchievementData(PetLog.Level_played + 50, 1) }),
        new AchievementCriteria(0, new AchievementData[] { new AchievementData(PetLog.Level_played + 100, 1) }),
        new AchievementCriteria(0, new AchievementData[] { new AchievementData(PetLog.Not_busted, 10) })
    };

    public static void UnlockAchievement()
    {
        for (int i = 0; i < achievementCriteria.Length; i++)
        {
            // An unset flag reads 0, so the entry gets checked. Set flags skip the check but are
            // still reported below.
            if (PlayerPrefs.GetInt("Achievement" + i) == 0)
            {
                if (achievementCriteria[i].IsUnlocked())
                {
                    PlayerPrefs.SetInt("Achievement" + i, 1);
                    // Each achievement is counted only once, because the flag set just above keeps
                    // it off this branch afterwards.
                    PlayerPrefs.SetInt("AchievementCount", PlayerPrefs.GetInt("AchievementCount") + 1);
                    Debug.Log("comming");
                    Social.ReportProgress(PetLog.AchievementKeys[i], 100.0, success => Debug.Log("Success " + success));
                }
            }
            else
            {
                // Achievements that are already unlocked are reported again at full progress on
                // every call.
                Social.ReportProgress(PetLog.AchievementKeys[i], 100.0, success => Debug.Log("Success " + success));
            }
        }
    }
}
