/*
 * Drives the classroom scripts through the GameTest host. Each test builds a level with Room, or
 * adds inactive script objects with Add and switches them on with Activate. It then advances
 * frames with Host.Step and Host.Run, feeds presses, taps and keys, and checks AppController
 * statics, PlayerPrefs, sprites and host labels. SitAtDesk and Copy replay the walk to a classmate
 * and the copy animation's events, so the bar tests share one path. Paused is the shared set-up
 * for the resume and replay tests.
 */
using System.Linq;
using ChartboostSDK;
using UnityEngine;
using Xunit;

/// <summary>The classroom: set-up, walking, copying, the stare, the end, pause.</summary>
public class ClassroomTests : GameTest
{
	/// <summary>
	/// Matches exact names, so clones are found through the "(Clone)" suffix; objects inactive in
	/// the hierarchy are skipped.
	/// </summary>
	static int Count(string name) { return Host.Objects.Count(g => g.name == name && g.activeInHierarchy); }

	/// <summary>
	/// Counts the non-zero cells of a layout grid, which the asserts below compare with the number
	/// of desk or pupil clones built.
	/// </summary>
	static int Cells(int[,] grid) { return grid.Cast<int>().Count(v => v != 0); }

	[Fact]
	public void ClassroomSetsUpTheLevelsDesksClassmatesTextsAndTimer()
	{
		writetext level = Add<writetext>();
		Score score = Add<Score>();
		tableinstantiate random = Add<tableinstantiate>();
		// One desk prefab and four pupil prefabs feed the random layout; the asserts expect 3 to
		// 11 desk clones and exactly one pupil clone per desk.
		random.hurdles = new[] { Classroom.Make("random desk") };
		random.student = Enumerable.Range(0, 4).Select(i => Classroom.Make("random pupil")).ToArray();
		AppController.selectedlevel = 23;
		Activate(level, score, random);
		Assert.InRange(Count("random desk(Clone)"), 3, 11);
		Assert.Equal(Count("random desk(Clone)"), Count("random pupil(Clone)"));
		// For level 23 the expected desks come from table grid 7 and the classmates from pupil
		// grid 22, which is the level number minus one.
		Classroom room = Room(23);
		Assert.Equal(Cells(tableinstantiatedata.tableinformation[7]), Count("desk3(Clone)"));
		Assert.Equal(Cells(studentinstantiatedata.studentinformation[22]), AppController.counter);
		Assert.Equal("background2", GameObject.Find("background").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(1, Count("teacher3(Clone)"));
		// The three labels are the level caption, the score as current over 100, and the
		// countdown, which starts at 59.
		Assert.Equal(new[] { "LEVEL 23", "100/100", "59" }, Host.Labels);

		// By 58 seconds the timer's audio is well under way; two more seconds end the time, set
		// Ctimeover and remove the timer object.
		Host.Run(58);
		Assert.True(GameObject.Find("timer").audio.time > 0.5f);
		Host.Run(2);
		Assert.True(AppController.Ctimeover);
		Assert.Null(GameObject.Find("timer"));
	}

	[Fact]
	public void TouchingADeskWalksToTheRowBelowAndReleasingWalksBack()
	{
		Classroom room = Room(1);
		GameObject desk = AppController.studentanimation[1];
		walkingsound steps = Add<walkingsound>(3, 5);
		Activate(steps);
		// A held press on classmate 1's desk starts the walk: the step sound is playing after 0.4
		// s, and the head has arrived after two seconds in all.
		Host.Press(Host.ToScreen(desk.transform.position));
		Host.Run(0.4f);
		Assert.True(steps.audio.time > 0.3f);
		Host.Run(1.6f);
		Vector3 at = room.head.transform.position;
		// Turns the head's world position back into a grid cell, truncating row = (y + 6) /
		// 1.2853416 and column = (x + 3.6) / 1.8; (2, 1) is the row below the touched desk.
		Assert.Equal((2, 1), ((int)((at.y + 6) / 1.2853416f), (int)((at.x + 3.6f) / 1.8f)));
		Assert.True(AppController.isCheating);
		Assert.Equal("walking", GameObject.Find("sound").audio.clip.name);

		// Releasing the press walks the head back to the seat at SeatX, SeatY within two seconds
		// and clears isCheating.
		Host.Release();
		Host.Run(2);
		Assert.True(new Vector3(Classroom.SeatX, Classroom.SeatY, 0) == room.head.transform.position);
		Assert.False(AppController.isCheating);

		// Keyboard movement from x -2.88 with row 7 and colm 5: Left is refused, Right moves one
		// unit, and Up leaves y at -2.5, so the object ends at -1.88. From x 2.88, Right is
		// refused as well.
		spritemovement keys = Add<spritemovement>(-2.88f, -2.5f);
		keys.row = 7;
		keys.colm = 5;
		Activate(keys);
		Host.PressKey(KeyCode.LeftArrow);
		Host.Step();
		Host.PressKey(KeyCode.RightArrow);
		Host.Step();
		Host.PressKey(KeyCode.UpArrow);
		Host.Step();
		Assert.True(new Vector3(-1.88f, -2.5f, 0) == keys.transform.position);
		keys.transform.position = new Vector3(2.88f, -2.5f, 0);
		Host.PressKey(KeyCode.RightArrow);
		Host.Step();
		Assert.True(new Vector3(2.88f, -2.5f, 0) == keys.transform.position);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void CopyingFillsTheBarByOneQuestionAtATime()
	{
		Classroom room = Room(37);
		GameObject mate = SitAtDesk(room);
		Assert.True(mate.transform.GetChild(0).gameObject.activeSelf);
		Copy(mate);
		// On level 37 one copy cycle widens the fill to 0.1, and nine cycles give 0.9 in
		// RuleTests; the first bar0 clone appears.
		Assert.Equal(0.1f, room.fill.transform.localScale.x, 5);
		Assert.Equal(1, Count("bar0(Clone)"));
	}

	[Fact]
	public void TheStareBustsThePlayerOnlyOutOfTheSeat()
	{
		Classroom room = Room(1);
		angryteacher angry = Add<angryteacher>();
		angry.smile = Classroom.Make("teacher face");
		angry.smile.AddComponent<SpriteRenderer>();
		angry.angry = Art("angry");
		Activate(angry);
		// In level 1 the warning sound is playing by 10 s, and two seconds later the teacher's
		// radarlimit is non-zero.
		Host.Run(10);
		Assert.True(room.teacher.GetComponent<radar>().warning.GetComponent<AudioSource>().isPlaying);
		Host.Run(2);
		Assert.NotEqual(0, room.teacher.GetComponent<Animator>().GetInteger("radarlimit"));

		// With the head still in its seat, the trigger does not bust. Once the head is moved to
		// the origin, the same trigger sets busted, zeroes the score, shows the head's child 2 and
		// puts the cry sprite on the radar's smile object.
		room.teacher.SendMessage("OnTriggerEnter2D", room.head.collider2D);
		Assert.False(AppController.busted);
		room.head.transform.position = new Vector3(0, 0, 0);
		room.teacher.SendMessage("OnTriggerEnter2D", room.head.collider2D);
		Assert.True(AppController.busted);
		Assert.Equal(0, AppController.currentScore);
		Assert.True(room.head.transform.GetChild(2).gameObject.activeSelf);
		Assert.Equal("malecharacter/front/cry", room.teacher.GetComponent<radar>().smile.GetComponent<SpriteRenderer>().sprite.name);
		// angryteacher swaps its smile sprite to the angry art on the next frame and plays its own
		// audio.
		Host.Step();
		Assert.Equal("angry", angry.smile.GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(angry.audio.isPlaying);
		bustedsound sound = Add<bustedsound>();
		Activate(sound);
		Assert.True(sound.audio.isPlaying);

		// Three seconds after the bust, the dialogue is open with its child 1 shown.
		Host.Run(3);
		Assert.True(room.dialogue.activeSelf && room.dialogue.transform.GetChild(1).gameObject.activeSelf);
	}

	[Fact]
	public void AFullBarWinsTheLevelWithAnAPlusAndPuffsTheClass()
	{
		Classroom room = Room(1);
		// level2 is preset to 3 to show that winning level 1 writes only level1. The stored value
		// 2 is the top grade: gradeshow maps 2, 3, 4 and 5 to A+, A, B and C.
		PlayerPrefs.SetInt("level2", 3);
		studentspritechange puffs = Add<studentspritechange>();
		Activate(puffs);
		GameObject mate = SitAtDesk(room);
		// Three copy cycles fill level 1's bar; on the next frame success is set and the score is
		// the full 100.
		for (int i = 0; i < 3; i++) Copy(mate);
		Host.Step();
		Assert.True(AppController.success);
		Assert.Equal(100, AppController.currentScore);
		Assert.Equal(2, PlayerPrefs.GetInt("level1"));
		Assert.Equal(3, PlayerPrefs.GetInt("level2"));
		Assert.True(room.dialogue.transform.GetChild(4).gameObject.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement2"));

		Host.Run(1.1f);
		Assert.True(mate.GetComponent<Animator>().GetBool("puff"));
		// Running one second per classmate, counter of them, gives the puffs time to pass before
		// the dialogue is expected.
		Host.Run(AppController.counter);
		Assert.True(room.dialogue.activeSelf && AppController.isDialogue);
	}

	[Fact]
	public void GameOverScreenShowsTheCachedAdCountsTheGameAndSendsTheResult()
	{
		// An interstitial is cached first so the game-over screen has one to show. pass = true
		// makes the logged result LevelPassed. After showing, the location still reports an ad,
		// and chartBoostMainMenu is set for the menu.
		Chartboost.cacheInterstitial(CBLocation.GameLoopEnd);
		AppController.pass = true;
		xpanimation xp = Add<xpanimation>();
		xp.targetposition = new Vector3(1, 1, 0);
		chartBoostInterstitial interstitial = Add<chartBoostInterstitial>();
		interstitial.DoGamePlayCount = true;
		Activate(xp, interstitial, Add<ShowChartBoostGameOver>());
		Assert.True(Logged("Chartboost interstitial shown: Game Loop End"));
		Assert.True(Chartboost.hasInterstitial(CBLocation.GameLoopEnd));
		Assert.True(AppController.chartBoostMainMenu);
		Assert.Equal(1, PlayerPrefs.GetInt("GamePlayed"));
		Assert.True(Logged("generateGAEvent(UX, PassFail, LevelPassed, null)"));

		// The xp object has left the scene 1.1 s after activation.
		Host.Run(1.1f);
		Assert.DoesNotContain(xp.gameObject, Host.Objects);
	}

	/// <summary>
	/// Builds level 1 and presses Escape, so wscapekey opens the room's dialogue; the dialogue is
	/// handed back for buttons parented under it.
	/// </summary>
	static Classroom Paused(out GameObject dialogue)
	{
		Classroom room = Room(1);
		dialogue = room.dialogue;
		wscapekey pause = Add<wscapekey>();
		pause.dialoge = dialogue;
		Activate(pause);
		Host.PressKey(KeyCode.Escape);
		Host.Step();
		return room;
	}

	[Fact]
	public void PauseFreezesTheLevelUntilResumed()
	{
		Paused(out GameObject dialogue);
		resume play = Add<resume>(0, 2, dialogue);
		play.dialoge = dialogue;
		Activate(play);
		Assert.True(AppController.isPause && AppController.isDialogue && dialogue.activeSelf);
		Assert.True(dialogue.transform.GetChild(8).gameObject.activeSelf && dialogue.transform.GetChild(9).gameObject.activeSelf);
		// timeScale is 0 while paused, so a second of Host.Run leaves the countdown at 59.
		Host.Run(1);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("59", Host.Labels);

		Tap(play);
		Assert.False(AppController.isPause || AppController.isDialogue || dialogue.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ReplayBeforeAnyMoveRestartsTheLevelWithItsFlagsReset()
	{
		Paused(out GameObject dialogue);
		replay again = Add<replay>(0, -2, dialogue);
		// The object is put on layer 5 to match its mask 1 << 5.
		again.gameObject.layer = 5;
		again.layer = 1 << 5;
		again.level = 8;
		Activate(again);
		// busted is set before the tap. Replay must clear it along with isPause, isDialogue and
		// counter, load scene 8 and restore timeScale 1.
		AppController.busted = true;
		Tap(again);
		Assert.Equal(8, Application.loadedLevel);
		Assert.False(AppController.busted || AppController.isPause || AppController.isDialogue);
		Assert.Equal(0, AppController.counter);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void BackLoadsTheLevelBeforeOrTheWorldsAndGameMusicPausesMeanwhile()
	{
		// stopbgmusic pauses the GamePlayM source while it is active and lets it play again while
		// it is disabled.
		GameObject music = Classroom.Make("GamePlayM");
		music.AddComponent<AudioSource>().Play();
		backbtn back = Add<backbtn>();
		back.level = 5;
		back.layer = 1;
		stopbgmusic stop = Add<stopbgmusic>(3, 0);
		Activate(music.transform, back, stop);
		Assert.False(music.audio.isPlaying);
		stop.gameObject.SetActive(false);
		Assert.True(music.audio.isPlaying);
		stop.gameObject.SetActive(true);
		Assert.False(music.audio.isPlaying);

		// timeScale is zeroed to show that back restores it. With level 5 the tap loads scene 4. A
		// second button with no level set and selectedlevel 100 loads scene 9 and clears the
		// pause, dialogue and bust flags and the counter.
		Time.timeScale = 0;
		Tap(back);
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Classroom.Camera();
		back = Add<backbtn>();
		back.layer = 1;
		AppController.selectedlevel = 100;
		AppController.isPause = AppController.isDialogue = AppController.busted = true;
		AppController.counter = 15;
		Activate(back);
		Tap(back);
		Assert.Equal(9, Application.loadedLevel);
		Assert.False(AppController.isPause || AppController.isDialogue || AppController.busted);
		Assert.Equal(0, AppController.counter);
	}

	[Fact]
	public void TheGhostAppearsAtAClassmateAndHidesThePlayerForFiveSeconds()
	{
		Classroom room = Room(1);
		// Steps up to 400 frames until a ghost clone exists, then expects it at classmate 1's
		// position.
		for (int i = 0; i < 400 && GameObject.Find("ghost(Clone)") == null; i++) Host.Step();
		GameObject ghost = GameObject.Find("ghost(Clone)");
		Assert.Equal(AppController.studentanimation[1].transform.position, ghost.transform.position);

		// Touching the ghost sets isGhost, disables the head's collider and shows the ghost
		// sprite. After 5.1 s all three revert and the clone is no longer found. Sending the
		// trigger to the same object again sets isGhost within a second.
		ghost.SendMessage("OnTriggerEnter2D", room.head.collider2D);
		Host.Step();
		Assert.True(AppController.isGhost);
		Assert.False(room.head.collider2D.enabled);
		Assert.Equal("ghost", room.head.GetComponent<SpriteRenderer>().sprite.name);
		Host.Run(5.1f);
		Assert.False(AppController.isGhost);
		Assert.True(room.head.collider2D.enabled);
		Assert.Equal("head", room.head.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Null(GameObject.Find("ghost(Clone)"));
		ghost.SendMessage("OnTriggerEnter2D", room.head.collider2D);
		Host.Run(1);
		Assert.True(AppController.isGhost);
	}
}
