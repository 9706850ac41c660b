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
}
