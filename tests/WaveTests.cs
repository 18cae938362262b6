// The enemy waves of every stage: each enemy class moves and fires in its pattern and,
// killed, adds its score and combo, which lapses when no kill follows.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class WaveTests : GameTest
{
	static readonly string[] turrets = { "Enemy", "Enemy_00", "Enemy_16", "Enemy_19", "Enemy_29", "Enemy_30" };

	/// <summary>The player's bomb blast prefab, which kills what it meets.</summary>
	static GameObject Blast() { return Find("Player").GetComponent<Player>().bomb.GetComponent<Bomb>().bigban; }

	[Theory]
	[InlineData("Stage_00")]
	[InlineData("Stage_01")]
	[InlineData("Stage_02")]
	public void EveryEnemyMovesFiresAndScoresWithItsComboWhenBlasted(string stage)
	{
		Start(stage);
		// All the stage's waves at once, in rows 10 apart; the emitter sends none.
		Emitter emitter = Find("Emitter").GetComponent<Emitter>();
		GameObject[] waves = emitter.waves;
		emitter.waves = new GameObject[0];
		Do("wait 1", "press Start");
		for (int i = 0; i < waves.Length; i++) Object.Instantiate(waves[i], new Vector3(0f, 0f, 20f + 10f * i), Quaternion.identity);
		var enemies = new Dictionary<GameObject, Vector3>();
		foreach (GameObject go in Engine.Live())
			if (go.CompareTag("Enemy")) enemies[go] = go.transform.position;
		Do("wait 1", "wait 200");
		Assert.True(Count("Effect_Boss(Clone)") > 0);
		foreach (KeyValuePair<GameObject, Vector3> e in enemies)
			Assert.True(System.Array.IndexOf(turrets, e.Key.name) >= 0 || e.Key.transform.position.ToString() != e.Value.ToString(), e.Key.name + " stood still");

		GameObject blast = Blast();
		foreach (GameObject enemy in enemies.Keys)
		{
			if (!enemy) continue;
			int score = Player.score, combo = Player._comb;
			Object.Instantiate(blast, enemy.transform.position, Quaternion.identity);
			Do("wait 2");
			Assert.False(enemy, enemy.name + " outlived the blast");
			Assert.True(Player.score > score);
			Assert.True(Player._comb > combo);
		}
		// Each enemy scores once, even one that meets another collider in the step it dies.
		Assert.Equal(enemies.Count, Player._comb);
		Do("wait 242");
		Assert.Equal(0, Player._comb);
	}

	[Theory]
	[InlineData("Stage_00", 1, "Enemy_02", 220)]
	[InlineData("Stage_02", 0, "Enemy_23", 1540)]
	public void AKillGivesTheFullComboBonusWhateverTimeTheComboHadLeft(string stage, int wave, string enemy, int points)
	{
		Start(stage);
		Emitter emitter = Find("Emitter").GetComponent<Emitter>();
		emitter.waves = new[] { emitter.waves[wave] };
		Do("wait 1", "press Start", "wait 1");
		// Away from its wave, so that the blast meets it alone.
		Transform target = Find(enemy).transform;
		target.position = new Vector3(0f, 40f, 20f);
		Object.Instantiate(Blast(), target.position, Quaternion.identity);
		Do("wait 2");
		// _score plus _score * (1 + 240 / 100), with no kill before it and the combo's timer at 0.
		Assert.Equal(points, Player.score);
	}

	[Theory]
	[InlineData("Enemy_14")]
	[InlineData("Enemy_15")]
	public void CurvingEnemyTurnsOnceThenFliesOnInsteadOfCirclingBack(string enemy)
	{
		Start("Stage_01");
		Emitter emitter = Find("Emitter").GetComponent<Emitter>();
		emitter.waves = new[] { emitter.waves[1] };
		Do("wait 1", "press Start", "wait 1");
		Transform curving = Find(enemy).transform;
		Vector3 start = curving.position;
		// A full circle at 0.01 radians a frame takes 628 frames.
		Do("wait 628");
		Assert.True((curving.position - start).magnitude > 20f, enemy + " came back to " + curving.position);
	}
}
