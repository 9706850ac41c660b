/*
 * Checks the finer rules in the same way through Session's commands, with Field reading a
 * GUIText's text directly. Several tests trace timings: the wall's travel, the Blinker's
 * two-second turns, Freeze's length and the 20 s the starting points last, each shifted by any
 * pause. Others check what the name and sensitivity fields accept, and what happens once lives or
 * points run out.
 */
using UnityEngine;
using Xunit;

// The rules the jobs rest on, through play's scenes and commands
public class RuleTests : Session {

	static string Field (string name) {
		return Find(name).GetComponent<GUIText>().text;
	}

	static void Frames (int count) {
		for (int i = 0; i < count; i++) {
			Run("wait 0.02");
		}
	}

	[Fact]
	public void NameFieldTakesElevenLettersOrDigitsAndFallsBackToPlayer () {
		// Six backspaces clear Player, and a tenth of a second later the field is still empty
		// rather than refilled.
		Run("click Options", "wait 1.2", "click NameField", @"type \b\b\b\b\b\b", "wait 0.1");
		Assert.Equal(string.Empty, Field("NameField"));
		// The dash, underscore and exclamation mark are dropped, leaving Abc1234567890, which is
		// cut to its first eleven characters.
		Run(@"type A-b_c!1234567890");
		Assert.Equal("Abc12345678", Field("NameField"));
		// A frame after the backspace, the shorter name is in PlayerPrefs.
		Run(@"type \b", "wait 0.02");
		Assert.Equal("Abc1234567", Field("NameField"));
		Assert.Equal("Abc1234567", PlayerPrefs.GetString("PlayerName"));
		// Ten backspaces empty the field, and clicking outside commits the empty name as Player.
		Run(@"type \b\b\b\b\b\b\b\b\b\b", "click OptionsOutside");
		Assert.Equal("Player", Field("NameField"));
		Assert.Equal("Player", Text("NameField"));
	}

	[Fact]
	public void SensitivityFieldTakesTwoDigitsAndNeverZero () {
		// The backspace clears the old digit, a and x are dropped, and the 3 is refused as a third
		// digit.
		Run("click Options", "wait 1.2", "click SensitivityField", @"type \ba1x23");
		Assert.Equal("12", Field("SensitivityField"));
		// Clearing both digits and committing 0 gives 1.
		Run(@"type \b\b0\n");
		Assert.Equal("1", Field("SensitivityField"));
		// Emptying the field and clicking outside leaves it at 1.
		Run("click SensitivityField", @"type \b", "click OptionsOutside");
		Assert.Equal("1", Field("SensitivityField"));
	}

	[Fact]
	public void NameAndSensitivitySurviveALevelAndTheWayBack () {
		Run("click Options", "wait 1.2", "click NameField", @"type \b\b\b\b\b\bBob\n", "click SensitivityField", @"type \b7\n", "click OptionsBack", "wait 1.2");
		ToLevel1();
		Assert.Equal("Bob", Text("PlayerName"));
		// Releasing Escape opens the pause menu, whose MenuButton goes back to Menu.
		Run("release Escape", "click MenuButton", "wait 0.02");
		Assert.Equal("Menu", Application.loadedLevelName);
		Run("click Options", "wait 1.2");
		Assert.Equal("Bob", Field("NameField"));
		Assert.Equal("7", Field("SensitivityField"));
		// Exactly one PlayerSNameBackupScript exists after the round trip.
		Assert.Single(Object.FindObjectsOfType(typeof(PlayerSNameBackupScript)));
		Run("click OptionsBack", "wait 1.2");
		ToLevel1();
		Run("press LeftArrow", "wait 0.08");
		// Seven times five frames times 0.02 s times 10 equals 7 degrees, so the tilt equals the
		// sensitivity.
		Assert.Equal(7 * 5 * 0.02f * 10, Find("Plane").transform.eulerAngles.z, 2);
		Assert.Equal("Bob", Text("PlayerName"));
	}

	[Fact]
	public void PlaneHoldsItsLimitsAndStaysStillWhenPausedOrFinished () {
		ToLevel1();
		Transform plane = Find("Plane").transform;
		// A second of RightArrow runs into the lower limit, read back as 324, and two seconds of
		// LeftArrow into the upper one, 35. The x axis has the same two limits.
		Run("press RightArrow", "wait 1", "release RightArrow");
		Assert.Equal(324, plane.eulerAngles.z, 2);
		Run("press LeftArrow", "wait 2", "release LeftArrow");
		Assert.Equal(35, plane.eulerAngles.z, 2);
		Run("press UpArrow", "wait 1", "release UpArrow");
		Assert.Equal(35, plane.eulerAngles.x, 2);
		Run("press DownArrow", "wait 2", "release DownArrow");
		Assert.Equal(324, plane.eulerAngles.x, 2);
		// Pausing on Escape's release stops the arrows, and after resuming, finishing at End stops
		// them too.
		Run("release Escape", "press LeftArrow", "wait 0.5", "release LeftArrow");
		Assert.Equal(35, plane.eulerAngles.z, 2);
		Run("release Escape", "enter End", "wait 1", "press RightArrow", "wait 0.5");
		Assert.Equal(35, plane.eulerAngles.z, 2);
	}

	[Fact]
	public void WallTurnsAtBothEnds () {
		ToLevel1();
		Transform wall = Find("Wall").transform;
		// 2 a second, from 0 to 6 and back
		Run("wait 3.98");
		// At 3.98 s the wall has reached 6 at 3 s and come back about 2, to about 4. Three seconds
		// later it has gone down to 0 at 6 s and up again to about 2.
		Assert.InRange(wall.localPosition.x, 3.9f, 4.1f);
		Run("wait 3");
		Assert.InRange(wall.localPosition.x, 1.9f, 2.1f);
	}

	[Fact]
	public void BlinkerTogglesEveryTwoSecondsLaterByAPause () {
		ToLevel1();
		Assert.False(Shown("Blinker") || Find("Blinker").collider.enabled);
		Run("wait 2.02");
		Assert.True(Shown("Blinker") && Find("Blinker").collider.enabled);
		// It is shown at 2.02 s, and 1 + 0.9 more seconds of play keep it shown at 3.92 s. The
		// next 0.2 s turn it off past 4 s, since the paused second does not count.
		Run("wait 1", "release Escape", "wait 1", "release Escape", "wait 0.9");
		Assert.True(Shown("Blinker"));
		Run("wait 0.2");
		Assert.False(Shown("Blinker"));
	}

	[Fact]
	public void FreezeResumesTheCountdownAfterItsTimeAndThePause () {
		ToLevel1();
		// Freeze runs 2 s and the pause adds none. Then 2.9 s more still hold the score, 4.9 s in
		// all, while 0.3 s more, 5.2 s in all, let it fall.
		Run("exit Start", "enter Freeze", "wait 2", "release Escape", "wait 1", "release Escape");
		string frozen = Text("ScoreText");
		Run("wait 2.9");
		Assert.Equal(frozen, Text("ScoreText"));
		Run("wait 0.3");
		Assert.NotEqual(frozen, Text("ScoreText"));
	}

	[Fact]
	public void CheckpointButtonAfterAPauseBringsTheBallBack () {
		ToLevel1();
		// After saving at Checkpoint and moving away, the pause menu's CheckpointButton puts the
		// ball at -8, -8, costs a life and closes the menu camera.
		Run("enter Checkpoint", "push 5 0 5", "wait 1", "push 0 0 0", "press Escape", "release Escape", "click CheckpointButton", "wait 0.1");
		Vector3 ball = Find("Ball").transform.position;
		Assert.Equal(-8, ball.x, 2);
		Assert.Equal(-8, ball.z, 2);
		Assert.Equal("2", Text("LivesText"));
		Assert.False(Find("MenuCamera").GetComponent<Camera>().enabled);
	}

	[Fact]
	public void NoLivesLeftOpensTheMenuDeadAndRefusesTheCheckpoint () {
		ToLevel1();
		// Three loads spend all three lives, and a frame later the menu opens in its dead state.
		Run("enter Checkpoint", "release C", "release C", "release C", "wait 0.02");
		Assert.Equal("0", Text("LivesText"));
		Assert.True(Find("MenuCamera").GetComponent<Camera>().enabled && Shown("DeadLabel"));
		Assert.False(Shown("PauseLabel"));
		// With no lives left, neither CheckpointButton nor Escape's release closes the menu, and
		// the push leaves the ball at x -8.
		Run("push 1 0 0", "click CheckpointButton", "release Escape", "wait 0.1");
		Assert.Equal("0", Text("LivesText"));
		Assert.True(Find("MenuCamera").GetComponent<Camera>().enabled);
		Assert.Equal(-8, Find("Ball").transform.position.x, 2);
	}

	[Fact]
	public void NoPointsLeftOpensTheMenuDead () {
		ToLevel1();
		// 1000 points at 50 a second last 20 s: the player is still alive at 19.9 s and dead with
		// 0 at 20.
		Run("exit Start", "wait 19.9");
		Assert.False(Shown("DeadLabel"));
		Run("wait 0.1");
		Assert.Equal("0", Text("ScoreText"));
		Assert.True(Find("MenuCamera").GetComponent<Camera>().enabled && Shown("DeadLabel"));
	}

	[Fact]
	public void LeavingEndBeforeItsDelaySavesNothing () {
		ToLevel1();
		// 0.4 s inside End is under its delay, so leaving saves no score and shows no board.
		Run("enter End", "wait 0.4", "exit End", "wait 1");
		Assert.False(Shown("FinalBoard"));
		Assert.False(PlayerPrefs.HasKey("Level1_PlayersScore"));
	}
}
