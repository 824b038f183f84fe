/// <summary>
/// Pairs a PlayerPrefs counter key with the value it must reach.
/// </summary>
public class AchievementData
{
    public int eventCount;
    public string eventName;

    public AchievementData(string _eventName, int _eventCount)
    {
        this.eventName = _eventName;
        this.eventCount = _eventCount;
    }
}
