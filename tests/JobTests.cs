/*
 * Plays the game through Session's Run commands, given as strings such as click, type, press,
 * release, enter, exit, push and wait. It then checks the scene with Find, Shown and Text and the
 * values kept in PlayerPrefs. Waits are in seconds on the stub clock, which moves 0.02 s a frame,
 * so wait 1 covers about 50 frames. Tests that need the first level reach it with ToLevel1 before
 * their own commands.
 */
using UnityEngine;
using Xunit;

// One test a job of ../shared/JOBS.md, through play's scenes and commands
public class JobTests : Session {

	[Fact]
	public void Job01_MenuFadesInAndTurnsToItsPanels () {
		// Alpha 1 means the fade quad starts opaque.
		Assert.Equal(1, Find("Fade").renderer.material.color.a, 2);
		Run("click Options");
		// Clicking Options gives it the material named On, and going back gives it the one named
		// Out.
		Assert.Equal("On", Find("Options").renderer.material.name);
		Run("wait 1.2");
		// After 1.2 s the menu camera is expected to have turned round to yaw 180, where the
		// option controls show and the main buttons are hidden.
		Assert.Equal(180, Camera.mainCamera.transform.eulerAngles.y, 2);
		Assert.True(Shown("NameField") && Shown("OptionsBack"));
		Assert.False(Shown("Play") || Shown("Options"));
		Run("click OptionsBack", "wait 1.2");
		Assert.Equal("Out", Find("Options").renderer.material.name);
		Assert.Equal(0, Camera.mainCamera.transform.eulerAngles.y, 2);
		Assert.True(Shown("Play") && Shown("Options"));
		Assert.False(Shown("NameField"));
		// The waits now add up to 6.4 s, by which time the fade quad is expected to be clear.
		Run("wait 4");
		Assert.Equal(0, Find("Fade").renderer.material.color.a, 2);
	}

	[Fact]
	public void Job02_ExitEndsTheProgram () {
		Run("click Exit");
		// Engine.quit is the flag the stub's Application.Quit raises for the host.
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Job03_PlayerNameIsSavedAndShownInTheLevel () {
		// Six backspaces clear the six letters of the default name Player, and Bobs is typed. The
		// last backspace drops the s, and the newline commits Bob.
		Run("click Options", "wait 1.2", "click NameField", @"type \b\b\b\b\b\bBobs\b\n");
		Assert.Equal("Bob", Find("NameField").GetComponent<GUIText>().text);
		// Checked through Session's Text as well as in the GUIText, and in PlayerPrefs under
		// PlayerName.
		Assert.Equal("Bob", Text("NameField"));
		Assert.Equal("Bob", PlayerPrefs.GetString("PlayerName"));
		Run("click OptionsBack", "wait 1.2");
		ToLevel1();
		Assert.Equal("Bob", Text("PlayerName"));
	}

	[Fact]
	public void Job04_SensitivitySetsTheTiltOfThePlane () {
		// The first backspace clears the single default digit, and 9 and 8 are typed. The second
		// backspace drops the 8, so 9 is committed.
		Run("click Options", "wait 1.2", "click SensitivityField", @"type \b98\b\n");
		Assert.Equal("9", Text("SensitivityField"));
		Run("click OptionsBack", "wait 1.2");
		ToLevel1();
		// By RuleTests' formula (sensitivity × 5 × 0.02 × 10), a 0.08 s hold tilts by the
		// sensitivity itself in degrees, here 9.
		Run("press LeftArrow", "wait 0.08");
		Assert.Equal(9, Find("Plane").transform.eulerAngles.z, 2);
	}

	[Fact]
	public void Job05_ScoresListedDeletedAndLaidOut () {
		// Names and scores are semicolon-separated lists that pair up by position, so Ann goes
		// with 900 and Bob with 700.
		PlayerPrefs.SetString("Level1_PlayersNames", "Ann;Bob");
		PlayerPrefs.SetString("Level1_PlayersScore", "900;700");
		Run("click Scores", "wait 1.2", "click LocalLevel1", "wait 0.02");
		Assert.Equal("Level 1", Text("TitleLevel1"));
		Assert.Equal("Ann : 900", Text("TextPlayer1Level1"));
		Assert.Equal("Bob : 700", Text("TextPlayer2Level1"));
		// Showing level 2 removes level 1's lines from the scene, and level 2, with nothing
		// stored, shows its empty message.
		Run("click LocalLevel2", "wait 0.02");
		Assert.Equal("No score yet!", Text("NoScoreLevel2"));
		Assert.Null(Find("TextPlayer1Level1"));
		// DeleteScores leaves the shown level 2 board with no child lines.
		Run("click DeleteScores", "wait 0.02");
		Assert.Equal(0, Find("BoardLevel2").transform.childCount);
		// The internet view fills each of the three boards with five lines, and the fifth line is
		// placed at y -98 on every board.
		Run("click InternetScores", "wait 0.02");
		for (int level = 1; level <= 3; level++) {
			Assert.Equal(5, Find("BoardLevel" + level).transform.childCount);
			Assert.Equal(-98, Find("TextPlayer5Level" + level).transform.position.y, 2);
		}
	}

	[Fact]
	public void Job06_ChooseALevel () {
		Run("click Play", "wait 1.2", "click Level1", "wait 0.1");
		Assert.Equal("Level1", Application.loadedLevelName);
		// A level starts at 1000 points and 3 lives.
		Assert.Equal("1000", Text("ScoreText"));
		Assert.Equal("3", Text("LivesText"));
	}

	[Fact]
	public void Job07_ArrowsTiltThePlane () {
		ToLevel1();
		// RightArrow tilts z negatively, read back as 355, that is -5. UpArrow tilts x to 5.
		Run("press RightArrow", "wait 0.08", "release RightArrow");
		Assert.Equal(355, Find("Plane").transform.eulerAngles.z, 2);
		Run("press UpArrow", "wait 0.08", "release UpArrow");
		Assert.Equal(5, Find("Plane").transform.eulerAngles.x, 2);
		// A 0.08 s hold moving 5 degrees fits one degree for each of five frames. A 0.2 s hold
		// then covers eleven, taking x from 5 to -6, read back as 354.
		Run("press DownArrow", "wait 0.2", "release DownArrow");
		Assert.Equal(354, Find("Plane").transform.eulerAngles.x, 2);
	}

	[Fact]
	public void Job08_CountdownStartsWhenTheBallLeavesStart () {
		ToLevel1();
		Run("wait 1");
		// The score stays at 1000 while the ball is still on Start.
		Assert.Equal("1000", Text("ScoreText"));
		Run("exit Start", "wait 0.98");
		// Losing 50 points over about a second fits one point for each 0.02 s frame, and
		// FinalScore tracks the same value.
		Assert.Equal("950", Text("ScoreText"));
		Assert.Equal("950", Text("FinalScore"));
		// Under a point a frame, it still falls by coefficient points a second (to a float's rounding)
		Find("Score").GetComponent<pointManagerScript>().coefficient = 30;
		// At 30 a second, or 0.6 point a frame, one more second takes 950 down to 920, or 921
		// after rounding.
		Run("wait 1");
		Assert.InRange(int.Parse(Text("ScoreText")), 920, 921);
	}

	[Fact]
	public void Job09_PickupsAndTheirEffects () {
		ToLevel1();
		// Bonus adds 100 and sets off particles whose start colour has full green.
		Run("enter Bonus");
		Assert.Equal("1100", Text("ScoreText"));
		Assert.Equal(1, Find("Particles(Clone)").GetComponent<ParticleSystem>().startColor.g, 2);
		// Malus takes the 100 back and spawns a -100 message that rises and fades over the next
		// second. The message is gone within 2.1 s.
		Run("enter Malus", "wait 0.02");
		Assert.Equal("1000", Text("ScoreText"));
		GameObject message = Find("MovingMessage(Clone)");
		Assert.Equal("-100", message.GetComponent<TextMesh>().text);
		float y = message.transform.localPosition.y;
		Run("wait 1");
		Assert.True(message.transform.localPosition.y > y && message.renderer.material.color.a < 1);
		Run("wait 1.1");
		Assert.Null(Find("MovingMessage(Clone)"));
		// Freeze holds the countdown, which is running once the ball has left Start, for at least
		// a second.
		Run("exit Start", "enter Freeze");
		string frozen = Text("ScoreText");
		Run("wait 1");
		Assert.Equal(frozen, Text("ScoreText"));
		// Skull costs a life, and Shrink halves the ball's scale.
		Run("enter Skull", "enter Shrink");
		Assert.Equal("2", Text("LivesText"));
		Assert.Equal(0.5f, Find("Ball").transform.localScale.x, 3);
		// Every pickup taken is hidden and its collider switched off, so its trigger cannot fire
		// again.
		foreach (string pickup in new string[] { "Bonus", "Malus", "Freeze", "Skull", "Shrink" }) {
			Assert.False(Shown(pickup) || Find(pickup).collider.enabled);
		}
	}

	[Fact]
	public void Job10_BoardElementsMoveTheBallAndStopOnPause () {
		ToLevel1();
		// A push of 1 on x followed by Boost is expected to give a speed of 2 on x.
		Run("push 1 0 0", "enter Boost");
		Assert.Equal(2, Find("Ball").GetComponent<Rigidbody>().velocity.x, 2);
		// Mud slows the ball while it is inside, and leaving Mud puts drag back to 0.
		Run("enter Mud", "wait 0.5");
		Assert.True(Find("Ball").GetComponent<Rigidbody>().velocity.x < 1.9f);
		Run("exit Mud");
		Assert.Equal(0, Find("Ball").GetComponent<Rigidbody>().drag);
		// Bumper turns BumperBase to yaw 90, and the ball stays a child of Balls.
		Run("enter Bumper");
		Assert.Equal(90, Find("BumperBase").transform.eulerAngles.y, 2);
		Assert.Equal(Find("Balls").transform, Find("Ball").transform.parent);
		// Jump carries the ball to z 10.
		Run("enter Jump");
		Assert.Equal(10, Find("Ball").transform.position.z, 1);
		Vector3 wall = Find("Wall").transform.position;
		float spinner = Find("Spinner").transform.eulerAngles.y;
		Run("wait 0.5");
		Assert.True(Find("Wall").transform.position.x > wall.x && Find("Spinner").transform.eulerAngles.y > spinner);
		// After 2.1 s of waits the Blinker is shown; it starts hidden and turns every two seconds,
		// per RuleTests.
		Run("wait 1.6");
		Assert.True(Shown("Blinker"));
		// While paused, the wall and spinner keep their place for 2.5 s. The Blinker, which would
		// have turned off near 4 s, stays shown.
		Run("press Escape", "release Escape");
		wall = Find("Wall").transform.position;
		spinner = Find("Spinner").transform.eulerAngles.y;
		Run("wait 2.5");
		Assert.Equal(wall.x, Find("Wall").transform.position.x, 3);
		Assert.Equal(spinner, Find("Spinner").transform.eulerAngles.y, 3);
		Assert.True(Shown("Blinker"));
	}

	[Fact]
	public void Job11_CheckpointKeyPutsTheLevelBackForALife () {
		ToLevel1();
		// A second checkpoint, further on
		Object.Instantiate(Find("Checkpoint"));
		// Entering the checkpoint saves the level, and then the bonus, a tilt and a push change
		// it.
		Run("enter Checkpoint", "enter Bonus", "press LeftArrow", "wait 0.2", "release LeftArrow", "push 3 0 3", "wait 0.5");
		// After a pause too
		Run("press Escape", "release Escape", "press Escape", "release Escape", "press C", "release C");
		// Loading gives back the bonus, a level plane and the ball at x -8, standing still.
		Assert.True(Shown("Bonus") && Find("Bonus").collider.enabled);
		Assert.Equal(0, Find("Plane").transform.eulerAngles.z, 2);
		Assert.Equal(-8, Find("Ball").transform.position.x, 2);
		Assert.Equal(0, Find("Ball").GetComponent<Rigidbody>().velocity.x);
		// The life is spent one frame after the load, and the used checkpoint is then hidden.
		Run("wait 0.02");
		Assert.Equal("2", Text("LivesText"));
		Assert.False(Shown("Checkpoint"));
		// What a load put back, the next checkpoint saves as there
		Run("enter Shrink", "enter Freeze", "wait 6.2", "release C", "enter Checkpoint(Clone)", "enter Shrink", "enter Freeze", "release C");
		Assert.True(Shown("Shrink") && Shown("Freeze"));
	}

	[Fact]
	public void Job12_PauseMenuFreezesResumesAndRestarts () {
		ToLevel1();
		// Escape pauses on its release, here after the countdown has started and the ball is
		// moving.
		Run("exit Start", "push 2 0 0", "press Escape", "release Escape");
		string points = Text("ScoreText");
		Vector3 ball = Find("Ball").transform.position;
		Run("wait 1");
		// While paused, the game camera is off and the menu camera on, the pause buttons are shown
		// and the cursor is unlocked. Points and ball hold still.
		Assert.False(Find("GameCamera").GetComponent<Camera>().enabled);
		Assert.True(Find("MenuCamera").GetComponent<Camera>().enabled);
		Assert.True(Shown("PauseLabel") && Shown("CheckpointButton") && Shown("RestartButton") && Shown("MenuButton"));
		Assert.False(Shown("DeadLabel") || Screen.lockCursor);
		Assert.Equal(points, Text("ScoreText"));
		Assert.Equal(ball.x, Find("Ball").transform.position.x, 3);
		// A second Escape resumes, so the cursor locks again and both the ball and the countdown
		// move on.
		Run("press Escape", "release Escape", "wait 0.1");
		Assert.True(Find("GameCamera").GetComponent<Camera>().enabled && Screen.lockCursor);
		Assert.False(Shown("PauseLabel"));
		Assert.True(Find("Ball").transform.position.x > ball.x);
		Assert.NotEqual(points, Text("ScoreText"));
		// Restart reloads Level1 with its starting points and the ball back at x -8.
		Run("press Escape", "release Escape", "click RestartButton", "wait 0.02");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal("1000", Text("ScoreText"));
		Assert.Equal(-8, Find("Ball").transform.position.x, 3);
	}

	[Fact]
	public void Job13_GameCameraFollowsTheBall () {
		ToLevel1();
		// The camera's offset from the ball must match to three places after a push, a second of
		// travel, a jump and a stop.
		Vector3 offset = Find("GameCamera").transform.position - Find("Ball").transform.position;
		Run("push 3 0 2", "wait 1", "enter Jump", "push 0 0 0");
		Vector3 now = Find("GameCamera").transform.position - Find("Ball").transform.position;
		Assert.Equal(offset.x, now.x, 3);
		Assert.Equal(offset.y, now.y, 3);
		Assert.Equal(offset.z, now.z, 3);
	}

	[Fact]
	public void Job14_EndFinishesTheLevelAndSavesTheBest () {
		ToLevel1();
		// Before End, both the final board and its score are hidden.
		Assert.False(Shown("FinalBoard") || Shown("FinalScore"));
		// A second inside End passes its delay; RuleTests shows 0.4 s is too short. After that the
		// board shows and the score stops.
		Run("exit Start", "wait 1", "enter End", "wait 1");
		Assert.True(Shown("FinalBoard") && Shown("FinalScore"));
		string points = Text("ScoreText");
		Run("wait 1");
		Assert.Equal(points, Text("ScoreText"));
		// The score is saved as the only entry, under the default name Player, and is shown as the
		// best after a restart.
		Assert.Equal(points, PlayerPrefs.GetString("Level1_PlayersScore"));
		Assert.Equal("Player", PlayerPrefs.GetString("Level1_PlayersNames"));
		Run("press Escape", "release Escape", "click RestartButton", "wait 0.02");
		Assert.Equal("Player", Text("BestName"));
		Assert.Equal(points, Text("BestPoints"));
	}

	[Fact]
	public void Job15_CheatKeysAddALifeAndPoints () {
		ToLevel1();
		// Releasing L adds a life, and releasing K adds 100 points.
		Run("release L", "release K", "wait 0.1");
		Assert.Equal("4", Text("LivesText"));
		Assert.Equal("1100", Text("ScoreText"));
	}
}
