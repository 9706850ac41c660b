using UnityEngine;
using Xunit;

// Scripts set up on their own through the engine
public class ScriptTests {

	public ScriptTests () {
		Engine.Reset();
	}

	[Fact]
	public void FadeGoesFromBlackToClearOverItsDuration () {
		GameObject quad = new GameObject("Fade");
		quad.AddComponent<MeshRenderer>().material = new Material();
		FadeCamera fade = quad.AddComponent<FadeCamera>();
		fade.SetScreenOverlayColor(Color.black);
		fade.StartFade(new Color(0, 0, 0, 0), 5.0f);
		Engine.Step();
		Assert.Equal(1, quad.renderer.material.color.a, 3);
		for (int i = 0; i < 125; i++) {
			Engine.Step();
		}
		Assert.Equal(0.5f, quad.renderer.material.color.a, 3);
		for (int i = 0; i < 130; i++) {
			Engine.Step();
		}
		Assert.Equal(0, quad.renderer.material.color.a, 3);
		Assert.Equal(0, quad.renderer.material.color.r, 3);

		fade.StartFade(Color.black, 0);
		Assert.Equal(1, quad.renderer.material.color.a, 3);
	}

	[Fact]
	public void SaveScoreRanksBestFirstAndKeepsAtMostMaxScoreNb () {
		ScoreManagerScript manager = null;
		Engine.AddScene("Level1", () => manager = new GameObject("BestScore").AddComponent<ScoreManagerScript>());
		Engine.Load("Level1");
		manager.maxScoreNb = 4;
		Engine.Step();
		manager.saveScore(50, "A");
		manager.saveScore(30, "B");
		// Before the first one it beats; a tie after the older one
		manager.saveScore(40, "C");
		manager.saveScore(40, "D");
		Assert.Equal("50;40;40;30", PlayerPrefs.GetString("Level1_PlayersScore"));
		Assert.Equal("A;C;D;B", PlayerPrefs.GetString("Level1_PlayersNames"));
		// Full: the lowest drops, and a score lower than all of them is dropped
		manager.saveScore(45, "E");
		manager.saveScore(10, "F");
		Assert.Equal("50;45;40;40", PlayerPrefs.GetString("Level1_PlayersScore"));
		Assert.Equal("A;E;C;D", PlayerPrefs.GetString("Level1_PlayersNames"));
	}
}
