using UnityEngine;
using Xunit;

// One test a job of ../shared/JOBS.md, through play's scenes and commands
public class JobTests : Session {

	[Fact]
	public void Job06_ChooseALevel () {
		Run("click Play", "wait 1.2", "click Level1", "wait 0.1");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal("1000", Text("ScoreText"));
		Assert.Equal("3", Text("LivesText"));
	}

	[Fact]
	public void Job15_CheatKeysAddALifeAndPoints () {
		ToLevel1();
		Run("release L", "release K", "wait 0.1");
		Assert.Equal("4", Text("LivesText"));
		Assert.Equal("1100", Text("ScoreText"));
	}

	[Fact]
	public void Job12_CheckpointButtonAfterAPauseBringsTheBallBack () {
		ToLevel1();
		Run("enter Checkpoint", "push 5 0 5", "wait 1", "push 0 0 0", "press Escape", "release Escape", "click CheckpointButton", "wait 0.1");
		Vector3 ball = Find("Ball").transform.position;
		Assert.Equal(-8, ball.x, 2);
		Assert.Equal(-8, ball.z, 2);
		Assert.Equal("2", Text("LivesText"));
		Assert.False(Find("MenuCamera").GetComponent<Camera>().enabled);
	}
}
