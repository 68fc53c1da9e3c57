// One test for each thing the game does, each through the host's own scenes, frames, clicks,
// keys and contacts on the 1920 x 1080 screen. The engine's state is static, so the tests run one
// at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts with an empty writer. SetOut
	/// routes every Console line from the host, the stubs and the scripts into it.
	/// </summary>
	StringWriter output = new StringWriter ();

	public GameTests ()
	{
		Console.SetOut (output);
		// timeScale is static and survives scene loads. A test that ended paused would otherwise
		// freeze the next one.
		Time.timeScale = 1;
		// Start rebuilds the scene table and reloads the title, which drops the objects left by
		// earlier tests.
		Host.Start ();
	}

	// Loads a scene as the host does when a script asks for it, and forgets what was printed.
	void Load (int index)
	{
		Player.Load (index);
		// No frame runs here, so Start first runs in the test's first command. Clearing the text
		// drops "loaded level", so later checks see only what commands printed.
		output.GetStringBuilder ().Clear ();
	}

	void Run (params string[] commands)
	{
		foreach (string command in commands)
			Host.Command (command);
	}

	bool Drew (string texture)
	{
		// The trailing space keeps a name from matching a longer texture name that begins the same
		// way.
		return GUI.drawn.Any (d => d.StartsWith ("texture " + texture + " "));
	}

	[Fact]
	public void TitleDrawsTitleOverBackgroundAndItsButtonsLoadOrOpenWithSpinner ()
	{
		Run ("frame");
		// Entries are kept in draw order, so the lower index was drawn first, underneath.
		Assert.True (GUI.drawn.FindIndex (d => d.StartsWith ("texture Background ")) < GUI.drawn.FindIndex (d => d.StartsWith ("texture GameTitleTexture ")));
		// The click's frame asks for the load, and the load happens at frame end. So loadedLevel
		// is already 1 while drawn still holds that frame's spinner.
		Run ("click 100 500");
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (Drew ("SpinnerTexture"));

		Load (0);
		Run ("click 100 600");
		Assert.Equal (0, Application.loadedLevel);
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=ExampleStudio", output.ToString ());
		Assert.True (Drew ("SpinnerTexture"));
	}

	[Fact]
	public void LevelSelectButtonsLoadLevelsLeftToRightWithSoundSpinnerAndInterstitial ()
	{
		// These are the click x positions of the level buttons from left to right, all at y 500.
		// Button i leads to index 2 + i.
		int[] xs = { 250, 710, 1190, 1670 };
		for (int i = 0; i < 4; i++) {
			Load (1);
			// The stag is fetched before the click because the load drops it from the scene. The
			// reference still reads its state afterwards, and only the first button is expected to
			// set it running.
			StagMove stag = GameObject.Find ("STAG3").GetComponent<StagMove> ();
			Run ("click " + xs [i] + " 500");
			Assert.Equal (2 + i, Application.loadedLevel);
			Assert.Contains ("sound ClickSound", output.ToString ());
			Assert.Contains ("interstitial asked for", output.ToString ());
			Assert.True (Drew ("SpinnerTexture"));
			Assert.Equal (i == 0, stag.ismoving);
		}
	}

	[Fact]
	public void TitleAndLevelSelectAskForTheirBanners ()
	{
		Run ("frame");
		Assert.Contains ("banner AUTOMATIC at BOTTOM asked for", output.ToString ());
		Load (1);
		Run ("frame");
		Assert.Contains ("banner THREED at BOTTOM asked for", output.ToString ());
	}

	[Fact]
	public void PauseFreezesAndItsDialogResumesRestartsOrLeaves ()
	{
		Load (3);
		Run ("click 1800 50");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Drew ("PauseDialogBG"));
		// The extra frame redraws after resuming, since drawn still holds the frame of the resume
		// click.
		Run ("click 900 250", "frame");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Drew ("PauseDialogBG"));

		// Pause, then restart: the scene reloads at the same index, and timeScale must come back
		// to 1.
		Run ("click 1800 50", "click 900 600");
		Assert.Equal ((3, 1f), (Application.loadedLevel, Time.timeScale));
		Assert.Contains ("loaded level 3", output.ToString ());

		Run ("click 1800 50", "click 900 420");
		Assert.Equal ((1, 1f), (Application.loadedLevel, Time.timeScale));

		Load (3);
		// Escape, held for one frame while paused, is expected to lead to the level select.
		Run ("click 1800 50", "key Escape");
		Assert.Equal ((1, 1f), (Application.loadedLevel, Time.timeScale));
	}

	[Fact]
	public void FinishMarkerShowsLevelCompleteWhoseButtonsGoOn ()
	{
		// This is the next index after each level; index 5 wraps back to 2.
		int[] next = { 3, 4, 5, 2 };
		for (int level = 2; level <= 5; level++) {
			Load (level);
			// hit sends OnCollisionEnter to the Hummer's scripts with the level's marker, e.g. L4
			// for index 5.
			Run ("hit Hummer L" + (level - 1));
			Assert.Contains (level == 5 ? "Congratulation! You Have Cleared All Levels" : "level cleared", output.ToString ());
			Assert.Equal (0, Time.timeScale);
			Assert.True (Drew ("levelComplete"));
			Run ("click 900 640");
			Assert.Equal ((next [level - 2], 1f), (Application.loadedLevel, Time.timeScale));
		}

		// These are the other buttons of the level-complete dialog: y 250 replays and y 400 goes
		// to the level select.
		Load (2);
		Run ("hit Hummer L1", "click 900 250");
		Assert.Equal ((2, 1f), (Application.loadedLevel, Time.timeScale));
		Assert.Contains ("loaded level 2", output.ToString ());
		Run ("hit Hummer L1", "click 900 400");
		Assert.Equal ((1, 1f), (Application.loadedLevel, Time.timeScale));
	}

	[Fact]
	public void FailPlaneShowsGameOverWhoseButtonsRetryOrLeaveWithTimeRunning ()
	{
		for (int level = 2; level <= 5; level++) {
			Load (level);
			Run ("trigger Hummer Plane1");
			Assert.Contains ("Game Over", output.ToString ());
			Assert.Equal (0, Time.timeScale);
			Assert.True (Drew ("levelfail"));
			Run ("click 900 350");
			Assert.Equal ((level, 1f), (Application.loadedLevel, Time.timeScale));
			Run ("trigger Hummer Plane1", "click 900 600");
			Assert.Equal ((1, 1f), (Application.loadedLevel, Time.timeScale));
		}
	}

	[Fact]
	public void ContinueButtonLoadsTheNextLevel ()
	{
		int[] next = { 3, 4, 5, 2 };
		for (int level = 2; level <= 5; level++) {
			Load (level);
			Run ("hit Hummer L" + (level - 1), "click 900 500");
			Assert.Equal ((next [level - 2], 1f), (Application.loadedLevel, Time.timeScale));
		}
	}

	[Fact]
	public void StagStartsRunningOnceWhenTheHummerComesNearAndOnlyWhileTimeRuns ()
	{
		for (int n = 1; n <= 5; n++) {
			// n counts stags 1 to 5, and stag 5 shares index 5 with stag 4. So n = 3 loads index 4
			// and follows STAG3.
			Load (n == 5 ? 5 : n + 1);
			Transform stag = GameObject.Find ("STAG" + n).transform;
			Vector3 start = stag.position;
			// With the Hummer at the origin and the stag 20 or 40 units out, three frames must not
			// set it off.
			Run ("frame 3");
			Assert.Equal (start, stag.position);
			Assert.DoesNotContain ("Distance Match", output.ToString ());

			// The game is paused and the Hummer is moved 4 units short of the stag. deltaTime is 0
			// while paused, so the stag cannot move.
			Run ("click 1800 50", "move Hummer 0 0 " + (start.z - 4), "frame 3");
			Assert.Equal (start, stag.position);
			Run ("click 900 250", "frame 3");
			Assert.True (stag.position.z > start.z);
			// Three frames in range must announce the start exactly once.
			Assert.Single (output.ToString ().Split ('\n'), l => l.StartsWith ("Distance Match"));
		}
	}

	[Fact]
	public void TitleHummerTurnsSixteenDegreesASecondOfGameTime ()
	{
		Transform hummer = GameObject.Find ("Hummer").transform;
		// 50 frames of 0.02 s at scale 1 make one second, so 16 degrees. At scale 0, deltaTime is
		// 0 and 50 more frames add nothing.
		Run ("frame 50");
		Assert.Equal (16, hummer.eulerAngles.y, 0.01);
		Time.timeScale = 0;
		Run ("frame 50");
		Assert.Equal (16, hummer.eulerAngles.y, 0.01);
	}

	[Fact]
	public void GameoverLogsATriggerWithL1 ()
	{
		Load (2);
		Run ("trigger Hummer L1");
		Assert.Contains ("Game Over", output.ToString ());
	}

	[Fact]
	public void ContactsWithOtherObjectsAndClicksBesideButtonsChangeNothing ()
	{
		Load (2);
		// These contacts pair objects the scripts should ignore. All the names exist, since empty
		// output also rules out "no object named".
		Run ("hit Hummer Plane1", "trigger Hummer STAG1", "hit Hummer Pause");
		Assert.Equal ((2, 1f), (Application.loadedLevel, Time.timeScale));
		Assert.Equal ("", output.ToString ());
		Assert.False (Drew ("levelComplete") || Drew ("levelfail"));

		Load (0);
		// This click lands beside every title button.
		Run ("click 1500 900");
		Assert.Equal (0, Application.loadedLevel);
		Load (1);
		// These clicks land between level buttons and above them.
		Run ("click 490 500", "click 1000 100");
		Assert.Equal (1, Application.loadedLevel);
		Assert.DoesNotContain ("open", output.ToString ());
		Assert.DoesNotContain ("sound", output.ToString ());
	}
}
