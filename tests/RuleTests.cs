/*
 * Checks the rules that play rests on, using measured values. These cover the walk's path, score
 * and grade at time over, achievement streaks, the copy limits and the stare's timing per level.
 * They also cover the invite gate, the layout tables for all 100 levels, map dragging and click
 * detection. Field reads private fields by reflection, and Cell turns a grid row and column into
 * that cell's centre in world units.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The rules the classroom and the menus rest on.</summary>
public class RuleTests : GameTest
{
	/// <summary>
	/// Reads a private instance field by name; the cast throws if T does not match the field's
	/// type.
	/// </summary>
	static T Field<T>(object script, string name)
	{
		return (T)script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(script);
	}

	/// <summary>
	/// Columns are 1.8 units wide from x -3.6 and rows 1.2853416 high from y -6, plus half a cell;
	/// Cell(3, 2) is (0.9, about -1.50).
	/// </summary>
	static Vector3 Cell(int row, int column)
	{
		return new Vector3(column * 1.8f - 3.6f + 0.9f, row * 1.2853416f - 6 + 0.64267f, 0);
	}

	[Fact]
	public void TheWalkTakesTheShortestWayAroundDesksToTheCellTouchedOrBelowTheDesk()
	{
		Room(1);
		Host.Press(Host.ToScreen(Cell(3, 2)));
		Host.Step();
		// result lists (row, column) cells from the seat at (0, 0). Touching the desk cell (3, 2)
		// ends the path one row below, at (2, 2).
		Assert.Equal(new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(2, 0), new Vector2(2, 1), new Vector2(2, 2) },
			AppController.result.Cast<Vector2>());
		Host.Release();
		Host.Run(3);
		// After walking back, touching the free cell (4, 3) ends the path on that cell, 8 cells
		// long around the desks.
		Host.Press(Host.ToScreen(Cell(4, 3)));
		Host.Step();
		Assert.Equal(new Vector2(4, 3), AppController.result.Cast<Vector2>().Last());
		Assert.Equal(8, AppController.result.Count);
	}

	[Theory]
	[InlineData(0, 80, 1, 2)]
	[InlineData(1, 70, 2, 2)]
	[InlineData(2, 60, 5, 4)]
	[InlineData(3, 50, 1, 5)]
	[InlineData(-1, 0, 1, 1)]
	public void TimeOverScoresTheSeatReachedAndKeepsTheBetterGrade(int seat, int score, int gradeBefore, int gradeAfter)
	{
		Classroom room = Room(5);
		PlayerPrefs.SetInt("level5", gradeBefore);
		// Seats 0 to 3 lie on y -5.36 from x -2.7, 1.8 apart, and seat -1 puts the head at the
		// origin. The scores are 80 minus 10 per seat, and 0 at the origin. A lower stored grade
		// is better and 1 means unplayed: 1 becomes 2 at 80, 2 stays at 70, and 5 becomes 4 at 60.
		room.head.transform.position = seat < 0 ? new Vector3(0, 0, 0) : new Vector3(-2.7f + 1.8f * seat, -5.36f, 0);
		AppController.Ctimeover = true;
		Host.Run(3.1f);
		Assert.Equal(score, AppController.currentScore);
		Assert.Equal(gradeAfter, PlayerPrefs.GetInt("level5"));
		Assert.Equal(score > 0, PlayerPrefs.GetInt("level6") == 1 && AppController.pass);
		Assert.Equal(score == 0, room.head.GetComponent<scoring>().timeover.activeSelf);
		Assert.True(room.dialogue.activeSelf);
	}

	[Fact]
	public void StreaksResetAndEachAchievementUnlocksAndCountsOnce()
	{
		// Three grade-2 results in a row unlock Achievement3, and a 3 resets Consective_A. A
		// second run of three does not count the achievement again.
		for (int i = 0; i < 3; i++) PetLog.LogConstantIncrement(2);
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement3"));
		PetLog.LogConstantIncrement(3);
		Assert.Equal(0, PlayerPrefs.GetInt("Consective_A"));
		for (int i = 0; i < 3; i++) PetLog.LogConstantIncrement(2);
		Assert.Equal(1, PlayerPrefs.GetInt("AchievementCount"));

		// A 0 extends the Not_busted streak and a 1 resets it to 0.
		PetLog.LogBustedbumber(0);
		PetLog.LogBustedbumber(0);
		Assert.Equal(2, PlayerPrefs.GetInt("Not_busted"));
		PetLog.LogBustedbumber(1);
		Assert.Equal(0, PlayerPrefs.GetInt("Not_busted"));

		// Level 29 leaves no Level_played29 key, while level 30 unlocks Achievement4 as the second
		// achievement counted.
		PetLog.LogPlayLevel(29, "Level_played");
		Assert.False(PlayerPrefs.HasKey("Level_played29"));
		PetLog.LogPlayLevel(30, "Level_played");
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement4"));
		Assert.Equal(2, PlayerPrefs.GetInt("AchievementCount"));
	}

	[Fact]
	public void CopyingGoesGreenYellowRedThenTheClassmateCriesAndTheTeacherLooks()
	{
		Classroom room = Room(37);
		GameObject mate = SitAtDesk(room);
		List<int> limits = new List<int>();
		// Limit is read after function2 and before the count rises. It is 1 for copies one to
		// three, 2 for four to six and 3 for seven to nine; the bar then stands at 0.9 and child 8
		// shows.
		for (int i = 0; i < 9; i++)
		{
			mate.SendMessage("function2");
			limits.Add(mate.GetComponent<Animator>().GetInteger("Limit"));
			mate.SendMessage("CheatingCountIncrement");
			Host.Step();
		}
		Assert.Equal(new[] { 1, 1, 1, 2, 2, 2, 3, 3, 3 }, limits);
		Assert.Equal(0.9f, room.fill.transform.localScale.x, 4);
		Assert.True(mate.transform.GetChild(8).gameObject.activeSelf);

		// A tenth function2 hides child 0, shows children 5 and 6 and sets off the teacher's
		// warning and first child's renderer. Child 5 hides after 2.1 s, without success.
		mate.SendMessage("function2");
		Host.Step();
		Assert.False(mate.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(mate.transform.GetChild(5).gameObject.activeSelf && mate.transform.GetChild(6).gameObject.activeSelf);
		Assert.True(room.teacher.GetComponent<cheatingalert>().warning.activeSelf);
		Assert.True(room.teacher.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled);
		Host.Run(2.1f);
		Assert.False(mate.transform.GetChild(5).gameObject.activeSelf);
		Assert.False(AppController.success);
	}

	[Theory]
	[InlineData(3, 10)]
	[InlineData(4, 9)]
	[InlineData(100, 4)]
	public void TheWarningComesTwoSecondsBeforeTheStareOfTheLevelsBand(int level, int seconds)
	{
		// The warning appears between seconds - 2.1 and seconds - 1.9, which is 10 s for level 3,
		// 9 for level 4 and 4 for level 100. The stare follows 2 s later.
		Classroom room = Room(level);
		GameObject warning = room.teacher.GetComponent<radar>().warning;
		Host.Run(seconds - 2.1f);
		Assert.False(warning.activeSelf);
		Host.Run(0.2f);
		Assert.True(warning.activeSelf);
		Host.Run(2);
		Assert.NotEqual(0, room.teacher.GetComponent<Animator>().GetInteger("radarlimit"));
	}

	[Theory]
	[InlineData(9, 0, true)]
	[InlineData(10, 4, false)]
	[InlineData(25, 9, false)]
	[InlineData(25, 10, true)]
	public void LevelsNeedFiveInvitesForEachTenLevels(int number, int invites, bool opens)
	{
		// Needed invites are number / 10 * 5 with integer division: level 9 needs 0, level 10
		// needs 5 and level 25 needs 10. The label asks for the difference, such as 10 - 9 = 1.
		PlayerPrefs.SetInt("FriendInviteCount", invites);
		GameObject dialogue = Classroom.Make("invites");
		passedlevelchk level = Level(number, 0, dialogue);
		Add<InviteFriendTxt>(0, 3, dialogue);
		Activate(level);
		Tap(level);
		Host.Run(0.3f);
		Assert.Equal(opens ? 8 : 0, Application.loadedLevel);
		Assert.Equal(!opens, dialogue.activeSelf);
		Assert.Equal(!opens, Host.Labels.Contains("Invite " + (number / 10 * 5 - invites) + " more \n\nfriends to play \n\nnext levels."));
	}

	[Fact]
	public void EveryLevelSetsUpWithinTheRulesOfTheTables()
	{
		// Each table is a 6 by 4 grid with 1 for a desk. A flood fill from (0, 0), repeated 24
		// times, must reach every free cell, 24 minus the desks. Every desk needs a free cell in
		// the row below, so no desk sits in row 0.
		foreach (int[,] layout in tableinstantiatedata.tableinformation)
		{
			HashSet<(int, int)> reached = new HashSet<(int, int)> { (0, 0) };
			for (int step = 0; step < 24; step++)
				foreach ((int r, int c) in reached.ToList())
					foreach ((int r2, int c2) in new[] { (r + 1, c), (r - 1, c), (r, c + 1), (r, c - 1) })
						if (r2 >= 0 && r2 < 6 && c2 >= 0 && c2 < 4 && layout[r2, c2] == 0) reached.Add((r2, c2));
			Assert.Equal(24 - layout.Cast<int>().Sum(), reached.Count);
			for (int r = 0; r < 6; r++)
				for (int c = 0; c < 4; c++)
					Assert.True(layout[r, c] == 0 || r > 0 && layout[r - 1, c] == 0);
		}
		// Levels 1 to 100 are built in order, and their stare timer must never rise and their
		// questions never fall. Every pupil must sit on a cell marked 1 in pathfinding.grid.
		float questions = 0, seconds = 60;
		for (int number = 1; number <= 100; number++)
		{
			Reset();
			Classroom room = Room(number);
			int[,] mates = studentinstantiatedata.studentinformation[number - 1];
			Assert.Empty(Host.Errors);
			Assert.InRange(AppController.counter, 2, 20);
			Assert.Equal(mates.Cast<int>().Count(v => v != 0), AppController.counter);
			for (int r = 0; r < 6; r++)
				for (int c = 0; c < 4; c++)
					Assert.True(mates[r, c] == 0 || pathfinding.grid[r, c] == 1);
			radar stare = room.teacher.GetComponent<radar>();
			Assert.InRange(Field<float>(stare, "timer"), 2, seconds);
			seconds = Field<float>(stare, "timer");
			// The timer stays between 2 and the previous level's value. The timer times the
			// straight, moving and whole stare counts must be at least 60 seconds.
			Assert.True((Field<int>(stare, "straightNum") + Field<int>(stare, "movingNum") + Field<int>(stare, "wholeNum")) * seconds >= 60);
			Assert.InRange(Field<float>(AppController.studentanimation[0].GetComponent<cheatingbaractivation>(), "questions"), questions, 100);
			questions = Field<float>(AppController.studentanimation[0].GetComponent<cheatingbaractivation>(), "questions");
			Assert.True(questions > 0);
		}
	}

	/// <summary>
	/// A drag of (36, 64) pixels moves the camera by (-0.2, -0.025) in one step. Holding for 10 s
	/// carries it to (-9.3, -10), where minpos and the horizontal bound stop it, and moving after
	/// the release changes nothing.
	/// </summary>
	[Fact]
	public void ADragPansTheMapAgainstItWithinItsBounds()
	{
		GameObject map = Camera.main.gameObject;
		map.SetActive(false);
		MoveCameraVerticle vertical = map.AddComponent<MoveCameraVerticle>();
		vertical.minpos = -10;
		map.AddComponent<MoveCameraHorizontal>();
		Activate(vertical);
		Host.Press(new Vector2(360, 640));
		Host.Step();
		Host.Move(new Vector2(396, 704));
		Host.Step();
		Assert.True(new Vector3(-0.2f, -0.025f, -10) == map.transform.position);
		Host.Run(10);
		Assert.True(new Vector3(-9.3f, -10, -10) == map.transform.position);
		Host.Release();
		Host.Move(new Vector2(360, 640));
		Host.Run(1);
		Assert.True(new Vector3(-9.3f, -10, -10) == map.transform.position);
	}

	[Fact]
	public void AClickFindsTheTopmostColliderOrAnyUnderItOrOneInTheLayer()
	{
		// over sits nearer the camera at z -1, and under is on layer 8. isClicked_2D accepts only
		// the topmost collider unless its second argument is true, and isClicked_2Dlayer accepts
		// only colliders in the mask. On the next frame the press still counts as a touch but no
		// longer as a click.
		GameObject under = Classroom.Make("under"), over = Classroom.Make("over");
		under.layer = 8;
		over.transform.position = new Vector3(0, 0, -1);
		Activate(under.AddComponent<BoxCollider2D>(), over.AddComponent<BoxCollider2D>());
		Host.Press(Host.ToScreen(new Vector3(0, 0, 0)));
		Host.Step();
		Assert.True(Utility.isClicked_2D(over.collider2D));
		Assert.False(Utility.isClicked_2D(under.collider2D));
		Assert.True(Utility.isClicked_2D(under.collider2D, true));
		Assert.True(Utility.isClicked_2Dlayer(under.collider2D, 1 << 8));
		Assert.False(Utility.isClicked_2Dlayer(over.collider2D, 1 << 8));
		Host.Step();
		Assert.True(Utility.isTouched());
		Assert.False(Utility.isClicked_2D(over.collider2D));
	}
}
