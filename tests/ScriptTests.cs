/*
 * Checks the settings, level-select and race-result scripts. Each test builds a scene through
 * Scenes, steps frames with Engine and feeds taps, drags and axes through Input. It then checks
 * positions, textures, static fields, saved prefs and the level asked for. Scenes and
 * Engine.NewScene empty the object list, but static state such as PlayerPrefs, Screen,
 * BikeSelection.levelselected and mynewmeu's counters carries over between tests, so several tests
 * set the values they rely on first.
 */
using System;
using UnityEngine;
using Xunit;

// The engine stand-in is one static scene, so the tests run one at a time, in this one class.
public class ScriptTests
{
	/// <summary>
	/// GameObject.Find skips inactive objects, so reading a hidden or missing object's position
	/// throws NullReferenceException.
	/// </summary>
	private static float X(string name)
	{
		return GameObject.Find(name).transform.position.x;
	}

	private static float Y(string name)
	{
		return GameObject.Find(name).transform.position.y;
	}

	[Fact]
	public void FindAndFitKeepsTheShareOfA1280WideLayout()
	{
		Engine.NewScene();
		Screen.width = 1920;
		// The inset's offset of 10 is expected to be dropped, and 200x100 scales by 1920/1280 =
		// 1.5 to 300x150.
		Scenes.Gui("button", 0.2f, 0.2f).pixelInset = new Rect(10, 10, 200, 100);
		Rect inset = GUIUtils.FindAndFit("button").pixelInset;
		Assert.Equal(new Rect(0, 0, 300, 150), inset);
		Assert.Throws<NullReferenceException>(() => GUIUtils.FindAndFit("nothing"));
	}

	[Fact]
	public void SettingsButtonsSlideInASecondAfterChecking()
	{
		Msettings settings = Scenes.Settings();
		Engine.Frame(0.02f);
		settings.StartCoroutine("Checking");
		// StartCoroutine runs Checking's first step at once, so this expects off at y 1.5 before
		// any frame has run.
		Assert.Equal(1.5f, Y("off"));
		// Run(1.5f) is 12 frames of 0.125 s, past the one-second delay and the slide.
		Engine.Run(1.5f);
		Assert.Equal(0.09, Y("off"), 4);
		Assert.Equal(0.09, Y("moref"), 4);
		Assert.Equal(0.13, Y("fb"), 4);
		Assert.Equal(0.53, Y("back"), 4);
	}

	[Fact]
	public void SoundTapsToggleTheStateAndTexture()
	{
		Msettings settings = Scenes.Settings();
		Engine.Frame(0.02f);
		Scenes.Tap("off");
		Assert.True(settings.test);
		Assert.Same(settings.on, settings.off.texture);
		Scenes.Tap("off");
		Assert.False(settings.test);
		Assert.Same(settings.off1, settings.off.texture);
		// Pixel (1, 1) lies outside every button, which sit from x 192 and y 324 on a 1920x1080
		// screen.
		Input.Tap(1, 1);
		Engine.Frame(0.02f);
		Assert.Same(settings.off1, settings.off.texture);
	}

	[Fact]
	public void BackTapSlidesTheSettingsAwayAndBringsTheMenuBack()
	{
		Scenes.Settings();
		Engine.Frame(0.02f);
		Scenes.Tap("back");
		Engine.Run(1);
		Assert.Equal(-1.5f, X("lsettings"));
		Assert.Equal(0.54f, Y("mtitle"));
		Assert.Equal(0f, X("mholder"));
	}

	[Fact]
	public void LevelTapPicksTheLevelUntilLFalse()
	{
		LevelSelect levels = Scenes.Levels();
		Engine.Frame(0.02f);
		Scenes.Tap("L4");
		Assert.Equal(4, BikeSelection.levelselected);
		Assert.Equal("garage 3", Application.levelAsked);
		levels.gameObject.SendMessage("LFalse");
		// Clearing it makes the later null check show that LFalse stopped the tap from asking for
		// a level.
		Application.levelAsked = null;
		Scenes.Tap("L2");
		Assert.Equal(4, BikeSelection.levelselected);
		Assert.Null(Application.levelAsked);
	}

	[Fact]
	public void StripFollowsTheDragAndAxisAndStopsAtEitherEnd()
	{
		LevelSelect levels = Scenes.Levels();
		Engine.Frame(0.02f);
		Input.Drag(40, 0);
		Engine.Frame(0.02f);
		// The 40 px drag times speed 0.5 from Scenes.Levels times the 0.02 s frame gives x -0.4.
		Assert.Equal(-40 * 0.5f * 0.02f, X("swipecontrol"), 4);
		Input.SetAxis("Vertical", 1);
		Engine.Frame(0.02f);
		Input.SetAxis("Vertical", 0);
		Assert.Equal(-0.3, X("swipecontrol"), 4);
		// A 4000 px drag in either direction overshoots, so the expected values are the strip's
		// two stops.
		Input.Drag(4000, 0);
		Engine.Frame(0.02f);
		Assert.Equal(-1.265463f, X("swipecontrol"));
		Input.Drag(-4000, 0);
		Engine.Frame(0.02f);
		Assert.Equal(0f, X("swipecontrol"));
	}

	[Fact]
	public void RaceStartFitsSpeedHidesThePanelsAndFindsThePlayer()
	{
		Screen.sleepTimeout = 0;
		Inlevelrank race = Scenes.Race(2);
		Assert.Equal(0.03f, X("SPEED"));
		Assert.Equal(0.08f, Y("SPEED"));
		Assert.Equal(150, GameObject.Find("SPEED").guiTexture.pixelInset.width);
		Assert.False(race.Levelcomp.active || race.Levelfail.active);
		Assert.False(race.lscore.gameObject.active || race.ltime.gameObject.active || race.fscore.gameObject.active || race.ftime.gameObject.active);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		GameObject player = race.player;
		// The player object carries the Player tag set in Scenes.Race, and the test expects the
		// same object back after 3 s.
		race.player = null;
		Engine.Run(3);
		Assert.Same(player, race.player);
	}

	[Fact]
	public void RaceWonSavesOnlyAHigherLevelAndShowsTheScore()
	{
		// Seeding 3 lets nextno 5 raise the save; the second race, with nextno 2, must leave it at
		// 5.
		PlayerPrefs.SetInt("currentLevel", 3);
		Scenes.Race(5).gameObject.SendMessage("Rank1");
		Assert.Equal(5, PlayerPrefs.GetInt("currentLevel", 0));

		Inlevelrank race = Scenes.Race(2);
		GameObject raceManager = GameObject.Find("_RaceManager");
		GameObject player = race.player;
		race.gameObject.SendMessage("Rank1");
		Assert.Equal(5, PlayerPrefs.GetInt("currentLevel", 0));
		Assert.Equal(2, mynewmeu.LevelNum);
		Assert.Equal(2, mynewmeu.levelstoopen);
		Assert.Equal(2, BikeSelection.levelselected);
		// The popup ad stub only logs to the console, so the output is captured to check for its
		// line.
		System.IO.TextWriter output = Console.Out;
		System.IO.StringWriter log = new System.IO.StringWriter();
		Console.SetOut(log);
		Engine.Run(3);
		Console.SetOut(output);
		Assert.Contains("popup ad asked for: LEVEL_COMPLETE", log.ToString());
		Assert.False(raceManager.active);
		Assert.False(player.GetComponent<MotorGUI>().enabled);
		Assert.Equal(MotorControl.score.ToString(), race.lscore.text);
		Assert.Equal(RaceUIMobileSample.time, race.ltime.text);
		// With Screen.width at 1920 this expects a font size of 38.
		Assert.Equal((int)(Screen.width * 0.02f), race.lscore.fontSize);
	}

	[Fact]
	public void RaceLostShowsTheRankStarAndAZeroScore()
	{
		Inlevelrank race = Scenes.Race(2);
		race.gameObject.SendMessage("Rank4");
		Assert.Same(race.four, GameObject.Find("fstar").guiTexture.texture);
		race = Scenes.Race(2);
		race.gameObject.SendMessage("Rank5");
		Assert.Same(race.five, GameObject.Find("fstar").guiTexture.texture);
		Engine.Run(3);
		Assert.True(race.fscore.gameObject.active);
		Assert.Equal("0", race.fscore.text);
	}

	[Theory]
	[InlineData("Rank1", "Replay", "Screenpage")]
	[InlineData("Rank5", "fretry", "fscreenpage")]
	public void PanelTapsReplayOrGoToTheMenu(string rank, string replay, string menu)
	{
		Inlevelrank race = Scenes.Race(2);
		// Replay is expected to ask for this index.
		Application.loadedLevel = 7;
		Engine.Frame(0.02f);
		Scenes.Tap(replay);
		// Before any rank message, a tap on the panel's button asks for no level.
		Assert.Null(Application.levelAsked);
		race.gameObject.SendMessage(rank);
		Engine.Run(5);
		Scenes.Tap(replay);
		Assert.Equal(7, Application.levelAsked);
		// Zeroing the counter first shows that the menu tap sets it to 4.
		mynewmeu.numbers = 0;
		Scenes.Tap(menu);
		Assert.Equal(4, mynewmeu.numbers);
		Assert.Equal("new menu", Application.levelAsked);
		if (rank == "Rank1")
		{
			Scenes.Tap("Next");
			Assert.Equal("garage 3", Application.levelAsked);
		}
	}

	[Fact]
	public void AnimMovesTheResultButtonsAndShowsTheTexts()
	{
		Inlevelrank race = Scenes.Race(2);
		race.more = Scenes.Gui("more", 0.5f, 0);
		race.nextlevel = Scenes.Gui("nextlevel", 0.5f, 0);
		race.retry = Scenes.Gui("retry", 0.5f, 0);
		race.achvmnt = Scenes.Gui("achvmnt", 0, 0.5f);
		race.leaderboard = Scenes.Gui("leaderboard", 0, 0.5f);
		race.home = Scenes.Gui("home", 0.5f, 0);
		race.time = Scenes.Gui("time", 0.5f, 0);
		race.money = Scenes.Gui("money", 0.5f, 0);
		race.fb = Scenes.Gui("fb", 0, 0.5f);
		race.StartCoroutine("Anim");
		Engine.Run(6.5f);
		Assert.Equal(new[] { 0.15f, 0.15f, 0.15f, 0.65f, 0.335f, 0.335f }, new[] { Y("more"), Y("nextlevel"), Y("retry"), Y("home"), Y("time"), Y("money") });
		Assert.Equal(new[] { 0.06f, 0.12f, 0.43f }, new[] { X("achvmnt"), X("leaderboard"), X("fb") });
		Assert.True(race.lscore.gameObject.active && race.ltime.gameObject.active);
	}
}
