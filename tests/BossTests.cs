// The boss, with Game_States: its bar and gauge, the dialogues before and after it, the
// shots cleared as a dialogue opens, and the stage's end.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test drives a stage through GameTest's scripted steps and checks the static
/// Game_States.sinkou. The asserts here show it at 3 while the opening dialogue is up, 4 during the
/// fight, 6 in the closing dialogue and 7 at stage clear.
/// </summary>
public class BossTests : GameTest
{
	/// <summary>Starts the stage with only its first wave, shot down, so that the boss comes next.</summary>
	static void ReachBoss(string stage, params string[] enemies)
	{
		Start(stage);
		ShootFirstWaveOnly(enemies);
	}

	/// <summary>
	/// This is kept apart from ReachBoss because the title test re-enters Stage_00 without calling
	/// Start; an empty waves array would throw on waves[0].
	/// </summary>
	static void ShootFirstWaveOnly(params string[] enemies)
	{
		Emitter emitter = Find("Emitter").GetComponent<Emitter>();
		emitter.waves = new[] { emitter.waves[0] };
		Do("wait 1", "press Start");
		foreach (string enemy in enemies) ShootDown(enemy);
		Do("wait 2");
	}

	/// <summary>
	/// The condition is true while that state's dialogue is open, and each call is followed by an
	/// assert that sinkou has moved on by one.
	/// </summary>
	static void ClickThrough(int state) { ClickThrough(() => Game_States.sinkou == state); }

	[Fact]
	public void Stage01BossOpensAndClosesWithDialogueThenClearsToStage02()
	{
		ReachBoss("Stage_01", "Enemy_10", "Enemy_11", "Enemy_12");
		Assert.Equal(3, Game_States.sinkou);
		Assert.Equal(1, Count("Delete_Area(Clone)"));
		Do("wait 40");
		string opening = Show();
		Assert.Contains("label Novel_01(Clone): 【ままま】 / また、あんたか", opening);
		Assert.Contains("sprite Sprite_10: UI437", opening);
		// The boss must hold still while the opening dialogue is up. Positions are compared
		// through the two-decimal ToString, so drift below 0.005 is ignored.
		Vector3 boss = Find("Boss01(Clone)").transform.position;
		Do("wait 60");
		Assert.Equal(boss.ToString(), Find("Boss01(Clone)").transform.position.ToString());
		ClickThrough(3);
		Assert.Equal(4, Game_States.sinkou);
		Assert.Equal(0, Count("Novel_01(Clone)"));

		int score = Player.score;
		Do("hold");
		// This aims in 10-frame steps until hp is 750 or lower, giving up after 200 steps. The bar
		// check then accepts any fill that rounds to 0.5 at one decimal, since the last volley can
		// take hp a little past 750.
		for (int i = 0; i < 200 && Boss01.hp > 750f; i++) Do("aim Boss01", "wait 10");
		Assert.Equal(0.5f, Find("BossBar").GetComponent<UISprite>().fillAmount, 1);
		ShootDown("Boss01(Clone)");
		// 4000 for the boss, and 220 for each enemy of its waves that the shots met on the way.
		Assert.Equal(0, (Player.score - score - 4000) % 220);
		Assert.Equal(6, Game_States.sinkou);
		Assert.Equal(4, Emitter._boss_flag);
		Do("wait 3");
		Assert.Null(Find("BossBar"));
		Assert.Equal(0, Count("Effect_Boss(Clone)"));
		Do("wait 37");
		Assert.Contains("label Novel_01(Clone): 【ままま】 / はい、おしまい", Show());
		ClickThrough(6);
		Assert.Equal(7, Game_States.sinkou);
		Do("wait 1");
		string clear = Show();
		Assert.Contains("label ClearLogo: STAGE CLEAR", clear);
		Assert.Contains("button: Next Stage", clear);
		Do("press Next Stage", "wait 1");
		Assert.Equal("Stage_02", Engine.SceneName);
		// _boss_flag is static, so it is checked again after the scene load and must be back at 0
		// in Stage_02.
		Assert.Equal(0, Emitter._boss_flag);
	}

	[Fact]
	public void Stage00WithoutDialogueGoesStraightToTheFightAndToStageClear()
	{
		ReachBoss("Stage_00", "Enemy_00", "Enemy_01", "Enemy");
		// With no dialogue, Stage_00 goes straight to state 4 with the boss at its full 1500 hp.
		Assert.Equal(4, Game_States.sinkou);
		Assert.Equal(1500f, Boss00.hp);
		ShootDown("Boss00(Clone)");
		Do("wait 1");
		Assert.Equal(7, Game_States.sinkou);
		Assert.Contains("label ClearLogo: STAGE CLEAR", Show());
		Do("press Next Stage", "wait 1");
		Assert.Equal("Stage_01", Engine.SceneName);
	}

	[Fact]
	public void LeavingABossForTheTitleStillBringsTheBossInTheNextRun()
	{
		ReachBoss("Stage_00", "Enemy_00", "Enemy_01", "Enemy");
		Assert.NotNull(Find("Boss00(Clone)"));
		Do("press Title", "wait 1", "press START", "wait 1");
		// The Start scene's opening dialogue runs again before Stage_00, and the static state left
		// by the abandoned fight must not keep the boss from coming again.
		ClickThrough(() => Engine.SceneName == "Start");
		Assert.Equal("Stage_00", Engine.SceneName);
		ShootFirstWaveOnly("Enemy_00", "Enemy_01", "Enemy");
		Assert.NotNull(Find("Boss00(Clone)"));
		Assert.Equal(4, Game_States.sinkou);
	}

	[Fact]
	public void Stage02GameClearSavesTheHighScoreAndLoadsTheEnding()
	{
		ReachBoss("Stage_02", "Enemy_21", "Enemy_22", "Enemy_23");
		ClickThrough(3);
		ShootDown("Boss02(Clone)");
		ClickThrough(6);
		Do("wait 1", "press GameClear", "wait 1");
		Assert.Equal("End", Engine.SceneName);
		Assert.Equal(Player.score, PlayerPrefs.GetInt("HiScore"));
		Assert.True(Player.score >= 8000);
	}
}
