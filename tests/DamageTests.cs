// Losing, with Damege_Zone: enemies that get past the player, game over, Continue, Title and Pause.
using UnityEngine;
using Xunit;

public class DamageTests : GameTest
{
	static float HpBar() { return Find("HPBar").GetComponent<UISprite>().fillAmount; }

	[Fact]
	public void EnemyThatBreaksThroughLowersHpAndLetsTheNextWaveCome()
	{
		Start("Stage_00");
		Do("wait 1", "press Start");
		ShootDown("Enemy_00");
		ShootDown("Enemy");
		GameObject enemy = Find("Enemy_01");
		while (enemy) Do("wait 10");
		// Enemy_01 walks into the yellow zone on the right.
		Assert.Equal(0.9f, HpBar(), 3);
		Assert.Equal(90, Find("Player").GetComponent<Player>().Return_HP());
		Do("wait 2");
		Assert.NotNull(Find("Enemy_02"));
	}

	[Fact]
	public void BlueZoneRemovesAnEnemyWithoutDamageAndRedZoneTakesThirty()
	{
		Start("Stage_00");
		Do("wait 1", "press Start");
		GameObject enemy = Find("Enemy_00");
		enemy.transform.position = Find("Zone_Blue").transform.position;
		Do("wait 1");
		Assert.Equal(100, Player._HP);
		Assert.False(enemy);
		Find("Enemy").transform.position = Find("Zone_Red").transform.position;
		Do("wait 1");
		// Blue costs nothing and red costs 30: HP stays at 100 after the blue zone, then 100 - 30
		// = 70.
		Assert.Equal(70, Player._HP);
	}

	[Fact]
	public void LettingTheWalkersThroughEndsInGameOverAndContinueRestartsTheStageWithNoScore()
	{
		Start("Stage_00");
		Do("wait 1", "press Start");
		ShootDown("Enemy_00");
		ShootDown("Enemy");
		// Enemy_04 and Enemy_05 go away from the player and would hold their waves.
		for (int i = 0; i < 1000 && Game_States.sinkou != 8; i++)
		{
			foreach (string away in new[] { "Enemy_04", "Enemy_05" }) if (Find(away)) ShootDown(away);
			Do("wait 10");
		}
		Assert.Equal(8, Game_States.sinkou);
		string over = Show();
		Assert.Contains("sprite HPBar: HP fill 0.00", over);
		Assert.Contains("label ClearLogo: GAME OVER", over);
		Assert.Contains("label Label: SCORE:" + Player.score, over);
		Assert.Contains("button: Continue", over);
		Assert.Contains("button: Title", over);
		Do("press Continue", "wait 1");
		Assert.Equal("Stage_00", Engine.SceneName);
		// Continue reloads Stage_00 with the score back at 0 and HP back at 100, even though both
		// are static fields.
		Assert.Contains("label Score: SCORE:0", Show());
		Assert.Equal(100, Player._HP);
	}

	[Fact]
	public void PauseTitleLeavesPlayForTheTitleWithNoScore()
	{
		Start("Stage_02");
		Do("wait 1", "press Start");
		ShootDown("Enemy_21");
		Do("press Title", "wait 1");
		Assert.Equal("Title", Engine.SceneName);
		Assert.Equal(0, Player.score);
	}
}
