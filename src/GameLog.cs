/*
 * Saves each level's grade to PlayerPrefs under the key "level" plus its number.
 */
using UnityEngine;

public class GameLog{
public static void LogGrades(int levelNumber, int GradeNumber)
    {
        PlayerPrefs.SetInt("level" + levelNumber, GradeNumber);
		PlayerPrefs.Save();
    }
}
