// The tutorial: three lessons opened by Novel_10_T and closed by Novel_T, timed practice
// between them, Player_T with its bars and weapons, and Continue_T's Title.
using UnityEngine;
using Xunit;

public class TutorialTests : GameTest
{
	/// <summary>
	/// Each lesson's dialogue runs while Game_States_T.sinkou equals the given state, and it ends
	/// by raising that state by exactly one.
	/// </summary>
	static void ClickThrough(int state)
	{
		ClickThrough(() => Game_States_T.sinkou == state);
		Assert.Equal(state + 1, Game_States_T.sinkou);
	}

	[Fact]
	public void ThreeLessonsOpenAndCloseWithTimedPracticeBetween()
	{
		Start("Tutorial");
		Do("wait 1");
		Assert.Null(Find("Panel(Clone)"));
		Do("press Start", "wait 30");
		Assert.Equal(2, Game_States_T.sinkou);
		Assert.Contains("label Novel_0T: マウス / ルール説明をします", Show());
		ClickThrough(2);
		Do("wait 1");
		Assert.Null(Find("Panel(Clone)"));
		// After the first lesson, 120 frames of practice raise sinkou to 3, and the next frame
		// takes it to 5.
		Do("wait 119");
		Assert.Equal(3, Game_States_T.sinkou);
		Do("wait 1");
		Assert.Equal(5, Game_States_T.sinkou);
		Do("wait 30");
		Assert.Contains("label Novel_0T: マウス / 操作の説明をします", Show());
		ClickThrough(5);
		// The second practice lasts 360 frames, and 6 again becomes 8 one frame later.
		Do("wait 360");
		Assert.Equal(6, Game_States_T.sinkou);
		Do("wait 1");
		Assert.Equal(8, Game_States_T.sinkou);
		Do("wait 30");
		Assert.Contains("label Novel_0T: マウス / 特殊攻撃の方法です", Show());
		ClickThrough(8);
		Do("wait 1");
		Assert.Null(Find("Panel(Clone)"));
		Do("press Title", "wait 1");
		Assert.Equal("Title", Engine.SceneName);
	}

	[Fact]
	public void PlayerPractisesOnlyBetweenLessonsWithItsBombAndSlash()
	{
		Start("Tutorial");
		Do("wait 1", "press Start", "wait 5", "mouse 768 384", "hold right", "wait 5");
		Transform player = Find("Player").transform;
		// Holding right during the first lesson leaves the player at the origin.
		Assert.Equal(Vector3.zero.ToString(), player.position.ToString());
		Do("release right");
		ClickThrough(2);
		Do("hold right", "wait 30", "release right");
		Assert.NotEqual(Vector3.zero.ToString(), player.position.ToString());
		AssertPlayerFacesTheCursor(768f, 384f);
		// The double click empties BomBar_T; 25 frames later Wepon01 is at scale 3, while Wepon00
		// stays at zero.
		Do("click", "wait 2", "click");
		Assert.Equal(0f, Find("BomBar_T").GetComponent<UISprite>().fillAmount, 2);
		Do("wait 25");
		Assert.Equal(new Vector3(3f, 3f, 3f).ToString(), Find("Wepon01").transform.localScale.ToString());
		Assert.Equal(Vector3.zero.ToString(), Find("Wepon00").transform.localScale.ToString());
		Assert.Equal(1, Count("Bomb(Clone)"));
		Do("wheel 0.1");
		// 1/300: the wheel emptied the gauge, which then took one step of its 300.
		Assert.Equal(1f / 300f, Find("Slash_Bar_T").GetComponent<UISprite>().fillAmount, 3);
		Assert.Equal(1, Count("Slash(Clone)"));
		Do("wait 40");
		// 40 frames on, the slash ID is back to 255 and the bomb flag is cleared.
		Assert.Equal(255, Player_T._Slash_ID);
		Assert.False(Player_T._Bomb_Create);
	}
}
