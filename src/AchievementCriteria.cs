/*
 * Holds one achievement's requirements and checks them against counters saved in PlayerPrefs;
 * AchievementManager builds these objects and calls IsUnlocked.
 */
using UnityEngine;

public class AchievementCriteria
{
    public AchievementData[] myAchievementData;
    public int rewardCount;

    public AchievementCriteria(int _rewardCount, AchievementData[] _myAchievementData)
    {
        this.myAchievementData = _myAchievementData;
        this.rewardCount = _rewardCount;
    }

    /// <summary>
    /// Returns true only when every listed counter has reached its target. An unset key reads as 0,
    /// and an empty list counts as unlocked.
    /// </summary>
    public bool IsUnlocked()
    {
        for (int i = 0; i < this.myAchievementData.Length; i++)
        {
            if (PlayerPrefs.GetInt(this.myAchievementData[i].eventName) < this.myAchievementData[i].eventCount)
            {
                return false;
            }
        }
        return true;
    }
}
