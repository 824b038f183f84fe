/*
 * Exercises the menu-side scripts: start-up, scene buttons, sound toggles, the quit dialogue,
 * sign-in toggles, sharing, invites, the level map, pupil choice, intro screens, ads and the
 * unlock dialogue. Each test builds objects with Add or Classroom.Make and switches them on with
 * Activate so their first frame runs. It then drives them with Tap, key presses and timed
 * Host.Run. Results are read from Application.loadedLevel, AppController flags and PlayerPrefs.
 * Calls to outside services are checked by the exact lines they leave in Host.Log, so those texts
 * must match what the scripts write.
 */
using System.Linq;
using ChartboostSDK;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>The menus, the level map and the screens around the classroom.</summary>
public class MenuTests : GameTest
{
	[Fact]
	public void MenuStartUpSetsTheScreenMusicServicesAndFirstRunPrefs()
	{
		// Reset's Android activity objects are cleared to check that start-up creates one again.
		// The GamePlayM object left over from play must be gone after the scene reload below.
		SoundPoolInit.activity = GoogleAnalytics.GAActivity = null;
		GameObject leftover = Classroom.Make("GamePlayM");
		leftover.SetActive(true);
		GameObject menu = Classroom.Make("menu");
		menu.AddComponent<multiRez>();
		menu.AddComponent<Audio>();
		menu.AddComponent<GoogleAnalytics>();
		menu.AddComponent<GAScreenLog>().screenName = "MainMenu";
		menu.AddComponent<PSActivate>();
		menu.AddComponent<levelunlockchk>();
		menu.AddComponent<GamePlayedCount>();
		menu.AddComponent<SoundPoolInit>();
		GameObject music = Classroom.Make("music");
		music.AddComponent<SoundInit>();
		Activate(menu.transform, music.transform);

		// The aspect 0.5625 equals 9/16; the screen must also never sleep, and the music loops.
		Assert.Equal(0.5625f, Camera.main.aspect);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.True(music.audio.isPlaying && music.audio.loop);
		Assert.True(Logged("generateGAScreenView(MainMenu)"));
		Assert.True(Social.Active is PlayGamesPlatform && Social.localUser.authenticated);
		Assert.NotNull(SoundPoolInit.activity);
		// A first run stores level1 = 1, unlocked = 1, LastSceneUnloked = 3 and rated = 0.
		Assert.Equal(new[] { 1, 1, 3, 0 }, new[] { "level1", "unlocked", "LastSceneUnloked", "rated" }.Select(k => PlayerPrefs.GetInt(k)));
		// After a scene load, a second SoundInit finds the first music object still present and
		// ends up with no AudioSource, so one music player remains.
		Application.LoadLevel(1);
		Host.Step();
		GameObject again = Classroom.Make("music again");
		again.AddComponent<SoundInit>();
		Activate(again.transform);
		Assert.Null(GameObject.Find("GamePlayM"));
		Assert.NotNull(GameObject.Find("music"));
		Assert.Null(again.audio);
	}

	/// <summary>
	/// Resets only the host, not the AppController statics, so a flag the caller sets, such as
	/// isDialogue, still applies. Returns the scene the tap loaded, or 0 when nothing loaded.
	/// </summary>
	static int SceneAfterTap<T>() where T : Component, new()
	{
		Host.Reset();
		Classroom.Camera();
		T button = Add<T>();
		Activate(button);
		Tap(button);
		return Application.loadedLevel;
	}

	[Fact]
	public void ButtonsLoadTheirScenesOpenTheStoreAndSwap()
	{
		// playbtn, okbtn, skipbtn and thumbsup load scenes 2, 1, 6 and 7. While isDialogue is set,
		// playbtn loads nothing.
		Assert.Equal(new[] { 2, 1, 6, 7 }, new[] { SceneAfterTap<playbtn>(), SceneAfterTap<okbtn>(), SceneAfterTap<skipbtn>(), SceneAfterTap<thumbsup>() });
		AppController.isDialogue = true;
		Assert.Equal(0, SceneAfterTap<playbtn>());
		AppController.isDialogue = false;

		MoreGames store = Add<MoreGames>(-1, 0);
		fblederboard board = Add<fblederboard>(1, 0);
		board.secondobj = Classroom.Make("second");
		Activate(store, board);
		Tap(store);
		Assert.StartsWith("market://", Host.OpenedURL);
		Assert.True(Logged("generateGAEvent(UX, touch, MoreGames, null)"));
		Tap(board);
		Assert.True(board.secondobj.activeSelf);
		Assert.False(board.gameObject.activeSelf);
		Assert.True(Logged("playSound(0, False)"));
	}

	[Fact]
	public void SoundAndMusicToggle()
	{
		// Each tap flips its AppController flag and shows the matching off object. musicon also
		// stops its own audio, and a second sound tap turns sound back on and hides soundoff.
		Soundon sound = Add<Soundon>(-1, 0);
		sound.soundoff = Classroom.Make("soundoff");
		musicon music = Add<musicon>(1, 0);
		music.off = Classroom.Make("musicoff");
		Activate(sound, music);
		Assert.True(music.audio.isPlaying);

		Tap(sound);
		Assert.False(AppController.isSound);
		Assert.True(sound.soundoff.activeSelf);
		Tap(music);
		Assert.False(AppController.isMusic);
		Assert.False(music.audio.isPlaying);
		Assert.True(music.off.activeSelf);
		Tap(sound);
		Assert.True(AppController.isSound);
		Assert.False(sound.soundoff.activeSelf);
	}

	[Fact]
	public void EscapeOpensTheQuitDialogueAndItsButtonsQuitOrClose()
	{
		exit escape = Add<exit>(0, 4);
		escape.quitdialoge = Classroom.Make("quit");
		// The quit dialogue gets four inactive children because Escape must show child 3.
		for (int i = 0; i < 4; i++) Classroom.Art("child", 0, 0, escape.quitdialoge, false);
		exitbtn quit = Add<exitbtn>(-1, 0);
		bckbtn back = Add<bckbtn>(1, 0);
		// bckbtn is put on layer 5 to match its mask 1 << 5.
		back.gameObject.layer = 5;
		back.layer = 1 << 5;
		back.quitdialog = escape.quitdialoge;
		Activate(escape, quit, back);

		Host.PressKey(KeyCode.Escape);
		Host.Step();
		Assert.True(AppController.isDialogue && escape.quitdialoge.activeSelf);
		Assert.True(escape.quitdialoge.transform.GetChild(3).gameObject.activeSelf);
		// With rated unset, the first quit tap stores rated = 1 instead of quitting. Once RateUs
		// is set and the dialogue is closed by back, the next quit tap quits.
		Tap(quit);
		Assert.Equal(1, PlayerPrefs.GetInt("rated"));
		PlayerPrefs.SetInt("RateUs", 1);
		Tap(back);
		Assert.False(AppController.isDialogue || escape.quitdialoge.activeSelf || Host.QuitCalled);
		Tap(quit);
		Assert.True(Host.QuitCalled);

		// escape is disabled so only backkey reacts: holding Escape loads its level 4. A second
		// backkey with level 1, activated while the key is still held, leaves scene 4 loaded.
		escape.gameObject.SetActive(false);
		backkey key = Add<backkey>();
		key.level = 4;
		Activate(key);
		Host.HoldKey(KeyCode.Escape);
		Host.Step();
		Assert.Equal(4, Application.loadedLevel);
		backkey next = Add<backkey>();
		next.level = 1;
		Activate(next);
		Assert.Equal(4, Application.loadedLevel);
	}

	/// <summary>The toggle shows what its next tap does, and each tap signs in or out.</summary>
	static void AssertToggles(Component toggle, Sprite signIn, Sprite signOut, System.Func<bool> signedIn)
	{
		// Sprites are compared by reference: the sign-in art shows before any tap, the sign-out
		// art after signing in, and the sign-in art again after the second tap.
		SpriteRenderer shown = toggle.GetComponent<SpriteRenderer>();
		Assert.Same(signIn, shown.sprite);
		Tap(toggle);
		Assert.True(signedIn());
		Assert.Same(signOut, shown.sprite);
		Tap(toggle);
		Assert.False(signedIn());
		Assert.Same(signIn, shown.sprite);
	}

	[Fact]
	public void PlayGamesToggleSignsInAndOut()
	{
		// Activate makes PlayGamesPlatform the Social.Active platform that the toggle signs in and
		// out of; a tap also logs the GPLogin event.
		PlayGamesPlatform.Activate();
		SignInSignOut toggle = Add<SignInSignOut>();
		toggle.signIn = Art("signin");
		toggle.signOut = Art("signout");
		Activate(toggle);
		AssertToggles(toggle, toggle.signIn, toggle.signOut, () => Social.localUser.authenticated);
		Assert.True(Logged("generateGAEvent(UX, touch, GPLogin, null)"));
	}

	[Fact]
	public void AchievementUnlocksOnceIsReportedAndShownAfterSignIn()
	{
		PlayGamesPlatform.Activate();
		ShowAchievemnt show = Add<ShowAchievemnt>();
		Activate(show);
		// The user is signed in before the unlock. Calling Logfirstlevel twice stores Achievement2
		// once and raises AchievementCount only once.
		Social.localUser.Authenticate(success => { });
		PetLog.Logfirstlevel();
		PetLog.Logfirstlevel();
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement2"));
		Assert.Equal(1, PlayerPrefs.GetInt("AchievementCount"));

		((PlayGamesPlatform)Social.Active).SignOut();
		// After sign-out, tapping the button signs in again, and the log then reports the
		// achievement at 100%.
		Tap(show);
		Assert.True(Social.localUser.authenticated);
		Assert.True(Logged("Achievements: YOUR_ACHIEVEMENT_ID_3 100%"));
	}

	[Fact]
	public void FacebookToggleLogsInAndOut()
	{
		FBSignInSignOut toggle = Add<FBSignInSignOut>();
		toggle.signIn = Art("signin");
		toggle.signOut = Art("signout");
		Activate(toggle);
		AssertToggles(toggle, toggle.signIn, toggle.signOut, () => FB.IsLoggedIn);
	}

	[Fact]
	public void ShareLogsInPostsTheLevelsGradeAndLogsTheShare()
	{
		// The stored value 4 for level 3 appears as grade B in the feed post. The share logs the
		// user in first and stores isFaceBookShare = 1.
		AppController.selectedlevel = 3;
		PlayerPrefs.SetInt("level3", 4);
		FBShare share = Add<FBShare>();
		Activate(share);
		Tap(share);
		Assert.True(FB.IsLoggedIn);
		Assert.True(Logged("FB feed: I cheated my way out of level 3 and got a B!"));
		Assert.Equal(1, PlayerPrefs.GetInt("isFaceBookShare"));
	}

	[Fact]
	public void InvitesCountTheRecipientsAndCloseTheDialogue()
	{
		// Level 25 needs 25 / 10 * 5 = 10 invites; with 3 stored, the label asks for 7.
		AppController.selectedlevel = 25;
		AppController.friendCount = 3;
		PlayerPrefs.SetInt("FriendInviteCount", 3);
		GameObject dialogue = Classroom.Make("dialogue");
		dialogue.AddComponent<BoxCollider2D>().size = new Vector2(7, 7);
		dialogue.transform.position = new Vector3(0, 0, -1);
		InviteFriends invite = Add<InviteFriends>(0, 1, dialogue);
		invite.parentDialogue = dialogue;
		InviteFriendTxt text = Add<InviteFriendTxt>(0, 0, dialogue);
		CancelDialogue cancel = Add<CancelDialogue>(0, -1, dialogue);
		cancel.parentDialogue = dialogue;
		AppController.isDialogue = true;
		Activate(dialogue.transform);
		Assert.Contains("Invite 7 more \n\nfriends to play \n\nnext levels.", Host.Labels);

		// A completed invite raises the stored count from 3 to 8, leaving 2 to ask for, and closes
		// the dialogue. With closesSelector set, the selector is closed: the count stays 8, and
		// the dialogue still closes.
		Tap(invite);
		Assert.Equal(8, PlayerPrefs.GetInt("FriendInviteCount"));
		Assert.False(dialogue.activeSelf || AppController.isDialogue);
		AppController.isDialogue = true;
		dialogue.SetActive(true);
		Host.Step();
		Assert.Contains("Invite 2 more \n\nfriends to play \n\nnext levels.", Host.Labels);
		Tap(cancel);
		Assert.False(dialogue.activeSelf || AppController.isDialogue);
		AppController.isDialogue = true;
		dialogue.SetActive(true);
		FB.closesSelector = true;
		Tap(invite);
		Assert.Equal(8, PlayerPrefs.GetInt("FriendInviteCount"));
		Assert.False(dialogue.activeSelf || AppController.isDialogue);
	}

	[Fact]
	public void LevelMapOpensLevelsWithEnoughInvitesAndShowsGrades()
	{
		// camposition places the camera at the stored camposy 2.5, and opening a level leaves that
		// value stored.
		PlayerPrefs.SetInt("FriendInviteCount", 5);
		PlayerPrefs.SetFloat("camposy", 2.5f);
		Camera.main.gameObject.AddComponent<camposition>();
		GameObject invites = Classroom.Make("invites");
		// With 5 invites stored, level 20, which needs 10, stays locked and opens the invites
		// dialogue; level 12 needs 5 and opens.
		passedlevelchk locked = Level(20, -1, invites), open = Level(12, 1, invites);
		gradeshow grade = Add<gradeshow>(0, 3);
		grade.levelnumber = 12;
		// Grade sprites are indexed by the stored value minus 2, so level12 = 3 picks "A".
		grade.grades = new[] { Art("A+"), Art("A"), Art("B"), Art("C") };
		PlayerPrefs.SetInt("level12", 3);
		Activate(locked, open, grade);
		Assert.Equal(2.5f, Camera.main.transform.position.y);
		Assert.Equal("A", grade.GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(open.transform.GetChild(0).gameObject.activeSelf);

		Tap(locked);
		Assert.True(invites.activeSelf && AppController.isDialogue);
		Assert.Equal(0, Application.loadedLevel);
		AppController.isDialogue = false;
		// The open level's tap needs 0.2 s of running before scene 8 is loaded and selectedlevel
		// is 12.
		Tap(open);
		Host.Run(0.2f);
		Assert.Equal(8, Application.loadedLevel);
		Assert.Equal(12, AppController.selectedlevel);
		Assert.Equal(2.5f, PlayerPrefs.GetFloat("camposy"));

		Host.Step();
		Classroom.Camera();
		selectlevel select = Add<selectlevel>();
		select.level = 40;
		Activate(select);
		Tap(select);
		Assert.Equal(40, AppController.selectedlevel);
	}

	[Fact]
	public void ChoosingThePupilLoadsTheIntroAndDressesTheChosenOne()
	{
		// Each choice points at the other. Tapping the girl, number 1, stores studentselected 1,
		// disables the boy's collider, raises her sorting order to 13 and sets her start flag. Her
		// nxt animation event then loads scene 7.
		selectstudent boy = Add<selectstudent>(-1, 0), girl = Add<selectstudent>(1, 0);
		boy.othertudent = girl.gameObject;
		girl.othertudent = boy.gameObject;
		girl.number = 1;
		boy.gameObject.AddComponent<Animator>();
		girl.gameObject.AddComponent<Animator>();
		Activate(boy, girl);
		Tap(girl);
		Assert.Equal(1, AppController.studentselected);
		Assert.False(boy.collider2D.enabled);
		Assert.Equal(13, girl.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.True(girl.GetComponent<Animator>().GetBool("start"));
		girl.gameObject.SendMessage("nxt");
		Host.Step();
		Assert.Equal(7, Application.loadedLevel);

		// With studentselected 1, the body and head placed at x 1 move to 1.09 and 0.91 and take
		// their second sprites.
		studentactivation body = Add<studentactivation>(1, 0);
		body.isFront = true;
		body.secndsprite = Art("body2");
		studentactivationHead head = Add<studentactivationHead>(1, 0);
		head.secndsprite = Art("head2");
		Activate(body, head);
		Assert.Equal(1.09f, body.transform.position.x, 4);
		Assert.Equal(0.91f, head.transform.position.x, 4);
		Assert.Equal("body2", body.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("head2", head.GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void IntroScreensShowTheirDialogueAndLoadOnTime()
	{
		// The first frame turns the tutorial's renderer on. After 3.1 s, deactive has shown its
		// dialogue and hidden itself while no scene has loaded. Two more seconds load
		// loadingtime's scene 3.
		AppController.selectedlevel = 1;
		loadingtime loading = Add<loadingtime>();
		loading.level = 3;
		deactive intro = Add<deactive>();
		intro.dialoge = Classroom.Make("dialogue");
		lightactivation light = Add<lightactivation>();
		light.light = Classroom.Make("light");
		light.dialog = Classroom.Make("light dialogue");
		tutorialactivation tutorial = Add<tutorialactivation>();
		tutorial.GetComponent<SpriteRenderer>().enabled = false;
		Activate(loading, intro, light, tutorial);
		Assert.True(tutorial.GetComponent<SpriteRenderer>().enabled);
		light.gameObject.SendMessage("activation");
		Assert.True(light.light.activeSelf && light.dialog.activeSelf);

		Host.Run(3.1f);
		Assert.True(intro.dialoge.activeSelf);
		Assert.False(intro.gameObject.activeSelf);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(2);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void AdsShowAndReloadAndTheMenuShowsTheAdAskedForAfterAGame()
	{
		// The first AdMob object loads a banner and an interstitial. With chartBoostMainMenu set,
		// ChartBoostCall shows the main-menu ad and clears the flag; both locations then hold a
		// cached ad.
		GameObject admob = Classroom.Make("AdMob");
		GoogleMobileAdsDemoScript ads = admob.AddComponent<GoogleMobileAdsDemoScript>();
		ads._adUnitIdBaner = "banner";
		ads._adUnitIdInterstitial = "interstitial";
		AppController.chartBoostMainMenu = true;
		Activate(admob.transform, Classroom.Make("menu").AddComponent<ChartBoostCall>());
		Assert.True(Logged("HandleAdLoaded event received."));
		Assert.True(Logged("Chartboost interstitial shown: Main Menu"));
		Assert.False(AppController.chartBoostMainMenu);
		Assert.True(Chartboost.hasInterstitial(CBLocation.MainMenu) && Chartboost.hasInterstitial(CBLocation.GameLoopEnd));

		// Each show logs once and loads a new interstitial, so two shows plus the first load give
		// three loaded events.
		ads.ShowInterstitial();
		ads.ShowInterstitial();
		Assert.Equal(2, Host.Log.Count(l => l == "Interstitial shown: interstitial"));
		Assert.Equal(3, Host.Log.Count(l => l == "HandleInterstitialLoaded event received."));
		// A second AdMob object loads no second banner, and only one AdMob object remains in the
		// scene.
		GameObject again = Classroom.Make("AdMob");
		again.AddComponent<GoogleMobileAdsDemoScript>()._adUnitIdBaner = "banner";
		Activate(again.transform);
		Assert.Equal(1, Host.Log.Count(l => l == "HandleAdLoaded event received."));
		Assert.Single(Host.Objects, g => g.name == "AdMob");

		// Reset clears the log and objects, so the failing case is counted alone. Without an ad
		// unit id the load fails, and showing reports that the ad is not ready.
		Reset();
		GameObject failing = Classroom.Make("failing");
		GoogleMobileAdsDemoScript noAds = failing.AddComponent<GoogleMobileAdsDemoScript>();
		Activate(noAds);
		noAds.ShowInterstitial();
		Assert.True(Logged("HandleInterstitialFailedToLoad event received with message: No ad unit id"));
		Assert.True(Logged("Interstitial is not ready yet."));
	}

	[Fact]
	public void UnlockDialogueDrawsUntilItsCloseButton()
	{
		// The skin gives the dialogue its textures: a 400 by 600 label background and three 50 by
		// 50 custom style backgrounds.
		GUISkin skin = new GUISkin { customStyles = Enumerable.Range(0, 3).Select(i => new GUIStyle()).ToArray() };
		skin.label.normal.background = new Texture2D(400, 600);
		foreach (GUIStyle style in skin.customStyles) style.normal.background = new Texture2D(50, 50);
		InAppDialogue dialogue = Classroom.Make("inapp").AddComponent<InAppDialogue>();
		dialogue.newSkin = skin;
		// showPurchaseDialogue makes the dialogue draw and sets isDialogue; its label asks for one
		// more play.
		AppController.showPurchaseDialogue = true;
		Activate(dialogue);
		Assert.Contains("Play 1 more times\n to unlock this item .", Host.Labels);
		Assert.True(AppController.isDialogue);

		// The close button: the box's corner (160, 225.2) plus (280, 420 of 1080 high), in GUI units from the top.
		Host.Press(new Vector2(470, 1280 - 750));
		// The press on the close button clears both flags and plays sound 0.
		Host.Step();
		Assert.False(AppController.showPurchaseDialogue || AppController.isDialogue);
		Assert.True(Logged("playSound(0, False)"));
	}
}
