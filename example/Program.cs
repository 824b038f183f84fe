using UnityEngine;

/// <summary>
/// Plays one level of the classroom on the engine stand-in: dotnet run --project example -- N
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		int level = args.Length > 0 ? int.Parse(args[0]) : 1;
		AppController.selectedlevel = level;
		// The level was opened on the level map, which is not part of this example.
		PlayerPrefs.SetInt("level" + level, 1);
		Classroom room = Classroom.Build();
		string outcome = room.Play();
		System.Console.WriteLine();
		System.Console.WriteLine("Level " + level + ": " + outcome);
		System.Console.WriteLine("AppController.currentScore: " + AppController.currentScore);
		System.Console.WriteLine("PlayerPrefs level" + level + ": " + PlayerPrefs.GetInt("level" + level));
		System.Console.WriteLine("Level " + (level + 1) + " opened: " + (PlayerPrefs.GetInt("level" + (level + 1)) > 0 ? "yes" : "no"));
		return outcome == null ? 1 : 0;
	}
}
