// The opening dialogue, the ending dialogue and the credits.
using UnityEngine;
using Xunit;

public class DialogueTests : GameTest
{
	static string Text(string label) { return Find(label).GetComponent<UILabel>().text; }

	static void ClickThrough(string scene) { ClickThrough(() => Engine.SceneName == scene); }

	[Fact]
	public void OpeningTypesACharacterAFrameWaitsAtBClearsAtCAndLoadsStage00()
	{
		Start("Start");
		// After seven frames only the speaker line is up; each later frame adds one character, so
		// frame eight shows the first.
		Do("wait 7");
		Assert.Equal("【ままま】\n", Text("Novel"));
		Do("wait 1");
		Assert.Equal("【ままま】\n定", Text("Novel"));
		Do("wait 100");
		Assert.Equal("【ままま】\n定時のチェック行って来るよ～", Text("Novel"));
		Do("click", "wait 1");
		Assert.Equal("", Text("Novel"));
		ClickThrough("Start");
		Assert.Equal("Stage_00", Engine.SceneName);
	}

	[Fact]
	public void OpeningPortraitsSlideWithTheSpeakerAndChangeFace()
	{
		Start("Start");
		Do("wait 30");
		Transform left = Find("Sprite_S0").transform, right = Find("Sprite_S1").transform;
		Assert.Equal(25f, left.localPosition.y);
		Assert.Equal(0f, right.localPosition.y);
		Assert.Equal(new Vector3(256f, 512f, 1f).ToString(), left.localScale.ToString());
		// The second speaker ("b") raises the right portrait and lowers the left one.
		Do("click", "wait 20");
		Assert.Equal(0f, left.localPosition.y);
		Assert.Equal(25f, right.localPosition.y);
		// "3" gives the left portrait its next face.
		for (int i = 0; i < 3; i++) Do("click", "wait 30");
		Assert.Contains("sprite Sprite_S0: UI434", Show());
	}

	[Fact]
	public void EndingDialogueLoadsCreditsThatWaitSaveTheScoreAndOfferTitle()
	{
		Start("End", "HiScore=100\n");
		// The static high score is set to 100 and the score to 900, so the saved value is 900 only
		// if the higher score wins.
		ScoreLoad._Hiscore = 100;
		Player.score = 900;
		ClickThrough("End");
		Assert.Equal("Endhing", Engine.SceneName);
		Do("wait 1");
		Assert.Equal(900, PlayerPrefs.GetInt("HiScore"));
		Start("Endhing");
		// The first credit line stays from frame 9 through frame 490, and by frame 492 it has
		// given way to the next line, typed from its first character.
		Do("wait 9");
		Assert.Equal("制作　メリルメル", Text("Endhing"));
		Do("wait 481");
		Assert.Equal("制作　メリルメル", Text("Endhing"));
		Do("wait 2");
		Assert.Equal("使", Text("Endhing"));
		Do("wait 5000");
		// After 5000 more frames the credits label itself is gone, and the Title button still
		// works.
		Assert.Null(Find("Endhing"));
		Do("press Title", "wait 1");
		Assert.Equal("Title", Engine.SceneName);
	}
}
