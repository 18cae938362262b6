// Endless, with Result: waves that loop, enemies popped by Cube_Create, game over with the
// score on the score label, and a higher endless score saved on the way to the title.
using UnityEngine;
using Xunit;

public class EndlessTests : GameTest
{
	[Fact]
	public void WavesLoopAndCubeCreatePopsEnemiesOnItsInterval()
	{
		Start("Endless");
		Do("wait 1", "press Start");
		Assert.Equal(2, Count("Enemy_01(Clone)"));
		Do("wait 299");
		// The count holds at two for 299 more frames and becomes three on the next, the 300th.
		Assert.Equal(2, Count("Enemy_01(Clone)"));
		Do("wait 1");
		Assert.Equal(3, Count("Enemy_01(Clone)"));
		// Clearing Enemy_08 and Enemy_01 ends the first wave, so Enemy_02 is up two frames later.
		ShootDown("Enemy_08");
		ShootDown("Enemy_01");
		Do("wait 2");
		GameObject second = Find("Enemy_02");
		Assert.NotNull(second);
		while (second) Do("wait 10");
		while (Find("Enemy_03")) Do("wait 10");
		// Enemy_08 coming back after Enemy_02 and Enemy_03 are gone shows that the waves start
		// over.
		Do("wait 2");
		Assert.NotNull(Find("Enemy_08"));
	}

	[Fact]
	public void CubeCreateStopsPoppingAtItsMaximumCount()
	{
		Start("Endless");
		Do("wait 1", "press Start");
		// A set, so a clone seen in many of the 300 samples, taken 10 frames apart, counts once.
		var popped = new System.Collections.Generic.HashSet<GameObject>();
		for (int i = 0; i < 300; i++)
		{
			popped.UnionWith(Engine.Live().FindAll(go => go.name == "Enemy_01(Clone)"));
			Do("wait 10");
		}
		Assert.Equal(Find("Cube_Create").GetComponent<Cube_Create>().max_Pop_Count, popped.Count);
	}

	[Fact]
	public void GameOverShowsTheScoreAndTitleSavesOnlyAHigherEndlessScore()
	{
		Start("Endless");
		// Set after Start, which puts statics back to their launch values.
		ScoreLoad._HiscoreE = 100;
		Do("wait 1", "press Start");
		ShootDown("Enemy_08");
		Player._HP = 0;
		Do("wait 1");
		int score = Player.score;
		Assert.True(score >= 440);
		string over = Show();
		Assert.Contains("label ClearLogo: GAME OVER", over);
		Assert.Contains("label Score: SCORE:" + score, over);
		Do("press Title", "wait 1");
		Assert.Equal("Title", Engine.SceneName);
		Assert.Equal(score, PlayerPrefs.GetInt("HiScoreE"));
		Do("wait 1");
		Assert.Contains("label Hiscore: HISCORE:0", Show());

		// A saved 100000 that the score cannot reach must stay unchanged.
		Start("Endless", "HiScoreE=100000\n");
		ScoreLoad._HiscoreE = 100000;
		Do("wait 1", "press Start");
		ShootDown("Enemy_08");
		Player._HP = 0;
		Do("wait 1", "press Title", "wait 1");
		Assert.Equal(100000, PlayerPrefs.GetInt("HiScoreE"));
	}
}
