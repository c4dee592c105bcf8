using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the game as a user does, through the example's command loop and scenes.
public class GameTests {
	public GameTests () {
		PlayerPrefs.SetInt ("level", 0);
		PlayerPrefs.SetInt ("coins", 0);
	}

	// Every line written: the screens, sounds and ads.
	static string[] Play (params string[] commands) {
		StringWriter output = new StringWriter ();
		// Sounds and ads write to Console, so sending Console to the same writer keeps their lines
		// in order between the screens.
		Console.SetOut (output);
		Host.Play (new StringReader (string.Join ("\n", commands)), output);
		return output.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	static string[] PlayLevel (int level, params string[] commands) {
		return Play (new[] { "click PlayButton", "click LevelButton " + level }.Concat (commands).ToArray ());
	}

	static gameplay Game () {
		return GameObject.FindGameObjectWithTag ("cars").GetComponent<gameplay> ();
	}

	static GameObject Checkpoint (int index) {
		// checkPointLevel holds one child per level, in level order, so currentlevel - 1 picks the
		// level just played; index is 0-based, one below the number in the checkpoint's name.
		return Game ().checkPointLevel.transform.GetChild (mainmenu.currentlevel - 1).GetChild (index).gameObject;
	}

	static int Count (string[] lines, string line) {
		return lines.Count (l => l == line);
	}

	[Fact]
	public void LevelStartsWithItsSceneryTimeCheckpointsAndSpawn () {
		PlayerPrefs.SetInt ("level", 2);
		// 0.03125 s is exactly one frame at 32 frames a second (0.03125 × 32 = 1).
		string[] lines = PlayLevel (3, "wait 0.03125");
		Assert.Contains ("ad banner hidden", lines);
		Assert.StartsWith ("scene 2 | GamePlayPannel | time 01:20 | score 0 | checkpoints 5 |", lines.Last ());
		gameplay game = Game ();
		// For level 3, only scenery 3, at index 2, is active.
		Assert.Equal (new[] { 2 }, Enumerable.Range (0, 15).Where (i => game.levelObjects [i].activeSelf));
		Assert.Equal (game.positions [2].transform.position, game.players.transform.position);
	}

	[Fact]
	public void ClockCountsDownWithTheFrames () {
		string[] lines = PlayLevel (1, "wait 1", "wait 1");
		Assert.Contains ("time 01:59 |", lines [^2]);
		Assert.Contains ("time 01:58 |", lines [^1]);
	}

	[Fact]
	public void CheckpointReachedOpensTheNextAndScores () {
		string[] lines = PlayLevel (1, "wait 1", "drive");
		Assert.Equal ("sound CheckPointaudiclip", lines [^2]);
		// Level 1 has 4 checkpoints, so reaching one leaves 3.
		Assert.Contains ("| score 50 | checkpoints 3 |", lines [^1]);
		Assert.Equal (50, PlayerPrefs.GetInt ("coins"));
		Assert.False (Checkpoint (0).activeSelf);
		Assert.True (Checkpoint (1).activeSelf);
	}

	[Fact]
	public void LastCheckpointWinsAndTheAdComesLater () {
		string[] lines = PlayLevel (1, "drive", "drive", "drive", "drive", "wait 1");
		// The last drive's two sounds sit at ^5 and ^4, its screen at ^3, and the ad comes during
		// the following second, at ^2.
		Assert.Equal (new[] { "sound CheckPointaudiclip", "sound completeaudiclip" }, lines [^5..^3]);
		Assert.StartsWith ("scene 2 | completePannel | ", lines [^3]);
		Assert.Equal ("ad level complete", lines [^2]);
		Assert.Equal (1, PlayerPrefs.GetInt ("level"));
		GameObject cam = GameObject.FindGameObjectWithTag ("Cam");
		Assert.False (cam.GetComponent<RCCCarCamera> ().enabled || cam.GetComponent<RCCCamManager> ().enabled);
		Assert.False (Game ().players.transform.GetChild (0).gameObject.activeSelf);
	}

	[Fact]
	public void ClockOutFailsOnceAndTheAdStillComes () {
		// 121 s is past the 2:00 clock; the further 2 s show that the fail sound and ad are not
		// repeated.
		string[] lines = PlayLevel (1, "wait 121", "wait 2");
		Assert.StartsWith ("scene 2 | FailPannel | ", lines.Last ());
		Assert.Equal (1, Count (lines, "sound failaudiclip"));
		Assert.Equal (1, Count (lines, "ad level fail"));
	}

	[Fact]
	public void PauseStopsTheClockAndResumeRunsIt () {
		string[] lines = PlayLevel (1, "wait 1", "click GamePauseButton", "wait 2", "click resumeButton", "wait 1");
		Assert.Equal ("ad pause", lines [^4]);
		Assert.StartsWith ("scene 2 | PausePannel | time 01:59 |", lines [^3]);
		Assert.StartsWith ("scene 2 | GamePlayPannel | time 01:58 |", lines [^1]);
	}

	[Fact]
	public void RestartReloadsTheLevel () {
		string[] lines = PlayLevel (1, "wait 1", "drive", "click Restart", "wait 0.03125");
		Assert.StartsWith ("scene 2 | GamePlayPannel | time 02:00 | score 0 | checkpoints 4 |", lines.Last ());
		Assert.True (Checkpoint (0).activeSelf);
		Assert.False (Checkpoint (1).activeSelf);
	}

	[Fact]
	public void MainMenuAndNextOpenTheirScenes () {
		Assert.Equal ("scene 1 | LevelSelectPannel", PlayLevel (1, "click NextButton").Last ());
		Assert.Equal ("scene 0 | MainMenuPannel", PlayLevel (1, "click MainMenu").Last ());
	}

	[Fact]
	public void PointerTurnsToTheOpenCheckpoint () {
		string[] lines = PlayLevel (1, "drive", "wait 0.03125", "drive", "wait 0.03125");
		// The pointer sits on the car at (0,0,10) and the next checkpoint is at (10,0,20), so the
		// offset is (10,0,10), a 45° turn; half of that, 22.5°, gives sin 0.38 and cos 0.92. At
		// (10,0,20) the next checkpoint is at (0,0,30), which gives -45° and -0.38.
		Assert.EndsWith ("pointer (0.00, 0.38, 0.00, 0.92)", lines [^4]);
		Assert.EndsWith ("pointer (0.00, -0.38, 0.00, 0.92)", lines [^1]);
	}

	[Fact]
	public void UnlockedLevelPlays () {
		// One past the highest level completed.
		PlayerPrefs.SetInt ("level", 1);
		// Level 2 is allowed, since 2 ≤ 1 + 1.
		string screen = PlayLevel (2).Last ();
		Assert.StartsWith ("scene 2 | GamePlayPannel", screen);
		Assert.Contains ("| checkpoints 5 |", screen);
	}

	[Fact]
	public void LockedLevelDoesNothingAndUnlocksOnlyRise () {
		PlayerPrefs.SetInt ("level", 2);
		// 4 > 2 + 1, so the click does nothing and the menu stays on level selection.
		Assert.Equal ("scene 0 | LevelSelectPannel", PlayLevel (4).Last ());
		PlayLevel (1, "drive", "drive", "drive", "drive");
		// Completing level 1 leaves the saved 2 in place.
		Assert.Equal (2, PlayerPrefs.GetInt ("level"));
	}

	[Fact]
	public void OnlyCheckpointTriggersCountAndTheWinComesOnce () {
		PlayLevel (1);
		// A collider on an object without the checkpoint tag.
		Engine.Send (Game ().players, "OnTriggerEnter", new GameObject ("wall").AddComponent<BoxCollider> ());
		Assert.Equal ("0", Game ().ScoreText.text);
		Assert.True (Checkpoint (0).activeSelf);

		string[] lines = PlayLevel (1, "drive", "drive", "drive", "drive", "drive", "wait 1");
		Assert.Equal (1, Count (lines, "sound completeaudiclip"));
		Assert.Equal (1, Count (lines, "ad level complete"));
		// Four checkpoints at 50 each; the fifth drive, after the win, adds nothing.
		Assert.Equal (200, PlayerPrefs.GetInt ("coins"));
	}
}
