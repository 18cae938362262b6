// Playing a stage: the start button, moving, shooting, the bomb, the slash, the gauges and
// bars, the target marker, being hit and the scrolling background.
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
	/// <summary>
	/// Gauges are filled UISprites, and their fill amount is what a bar shows.
	/// </summary>
	static float Fill(string sprite) { return Find(sprite).GetComponent<UISprite>().fillAmount; }

	[Fact]
	public void StartButtonBeginsPlayAndHeldLeftButtonShootsAnEnemyDown()
	{
		Start("Stage_00");
		// Holding the left button before Start is pressed must fire no bullet.
		Do("wait 1", "mouse 100 100", "hold", "wait 30", "release");
		Assert.Equal(0, Count("Bullet(Clone)"));
		Do("press Start", "wait 1");
		Assert.Equal(1, Game_States.sinkou);
		Assert.DoesNotContain("button: Start", Show());
		ShootDown("Enemy_00");
		// 50 points times (1 + 240 / 100) for the combo's timer.
		Assert.Contains("label Score: SCORE:170", Show());
		Assert.Equal(1, Player._comb);
	}

	[Fact]
	public void RightButtonMovesThePlayerATenthOfTheGapTowardTheCursorWhichItFaces()
	{
		Start("Stage_00");
		Do("wait 1", "press Start", "mouse 768 384", "hold right", "wait 1");
		Vector3 cursor = Find("Main Camera").camera.ScreenToWorldPoint(new Vector3(768f, 384f, 5f));
		// From the origin, a tenth of the gap is the point divided by ten; the printed forms are
		// compared, which hides tiny float differences.
		Assert.Equal((cursor / 10f).ToString(), Find("Player").transform.position.ToString());
		Do("wait 100");
		// Nine tenths of the gap stays each frame, so after 101 frames about 0.00002 of it
		// remains.
		Assert.Equal(cursor.ToString(), Find("Player").transform.position.ToString());
		AssertPlayerFacesTheCursor(768f, 384f);
	}

	[Fact]
	public void DoubleClickWithAFullGaugeThrowsABombWhoseBlastKillsAnEnemy()
	{
		Start("Stage_00");
		Do("wait 1", "press Start");
		GameObject enemy = Find("Enemy_01");
		while (enemy.transform.position.z > 4f) Do("wait 10");
		// Two clicks two frames apart make the double click that throws the bomb.
		Do("aim Enemy_01", "click", "wait 2", "click");
		Assert.Equal(0f, Fill("BombBar"), 2);
		Do("wait 25");
		Assert.Equal(new Vector3(3f, 3f, 3f).ToString(), Find("Wepon01").transform.localScale.ToString());
		Do("wait 10");
		Assert.False(enemy);
		Assert.Equal(220, Player.score);
		Do("wait 30");
		// By 65 frames after the throw, the bomb is over and Wepon01 has shrunk back to zero.
		Assert.False(Player._Bomb_Create);
		Assert.Equal(Vector3.zero.ToString(), Find("Wepon01").transform.localScale.ToString());
		Do("click", "wait 2", "click");
		Assert.NotEqual(0f, Fill("BombBar"));
		Do("wait 500");
		Assert.Equal(1f, Fill("BombBar"));
	}

	[Fact]
	public void WheelWithAFullGaugeSlashesAndTheTrailShiftsUntilTheSlashEnds()
	{
		Start("Stage_00");
		Do("wait 1", "press Start", "aim Enemy_00", "wheel 0.1");
		// The gauge is emptied and refills by one in the same frame.
		Assert.Equal(1f / 300f, Fill("SlashBar"), 3);
		Assert.Equal(new Vector3(0f, -0.2f, 1.2f).ToString(), Find("Trail").transform.localPosition.ToString());
		Do("wheel -0.1");
		Assert.Equal(1, Count("Slash(Clone)"));
		Assert.Equal(0, Count("Slash_2(Clone)"));
		Do("wait 30");
		Assert.Equal(Vector3.zero.ToString(), Find("Trail").transform.localPosition.ToString());
		Do("wait 150");
		// The slash kills Enemy_00 within 180 frames, for the same 170 that a shot gives.
		Assert.Null(Find("Enemy_00"));
		Assert.Equal(170, Player.score);
		// 120 frames later, a wheel down alone spawns Slash_2, and the gauge is again emptied and
		// refilled by one.
		Do("wait 120", "wheel -0.1");
		Assert.Equal(1, Count("Slash_2(Clone)"));
		Assert.Equal(1f / 300f, Fill("SlashBar"), 3);
	}

	[Fact]
	public void PlayerHitByAnEnemyFreezesForSixtyFrames()
	{
		Start("Stage_00");
		Do("wait 1", "press Start");
		GameObject enemy = Find("Enemy_01");
		Transform player = Find("Player").transform;
		// With the right button held and the cursor on the enemy each frame, the player is driven
		// into it.
		Do("hold right");
		while (enemy) Do("aim Enemy_01", "wait 1");
		Vector3 frozen = player.position;
		// The cursor moves away, yet the player stays put for 59 frames and moves within two more.
		Do("mouse 100 100", "wait 59");
		Assert.Equal(frozen.ToString(), player.position.ToString());
		Do("wait 2");
		Assert.NotEqual(frozen.ToString(), player.position.ToString());
		Assert.Equal(100, Player._HP);
	}

	[Fact]
	public void TargetMarkerSitsTwoUnitsAlongTheCursorRayFromThePlayer()
	{
		Start("Stage_00");
		// Before Start the player is at the origin, so the marker lands at twice the ray's unit
		// direction.
		Do("mouse 512 600", "wait 1");
		Ray ray = Find("Main Camera").camera.ScreenPointToRay(new Vector3(512f, 600f, 0f));
		Assert.Equal((ray.direction * 2f).ToString(), Find("Target").transform.position.ToString());
	}

	[Fact]
	public void BackgroundScrollsItsTextureByTime()
	{
		Start("Stage_00");
		Do("wait 30");
		Assert.Equal(0.75f, Find("Background").renderer.sharedMaterial.GetTextureOffset("_MainTex").y, 3);
		Start("Stage_02");
		Do("wait 90");
		Assert.Equal(0.25f, Find("Background").renderer.sharedMaterial.GetTextureOffset("_MainTex").y, 3);
	}
}
