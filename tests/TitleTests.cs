// The title menu, its fade, UI scaling and the high scores on screen.
using System.IO;
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
	[Fact]
	public void GameStartFadesToBlackThenLoadsTheOpening()
	{
		Start("Title");
		// The fade takes between 30 and 70 frames: half black at 30, with the Start scene loaded
		// by 70.
		Do("wait 1", "press GAME START", "wait 30");
		string halfway = Show();
		Assert.Contains("scene: Title", halfway);
		Assert.Contains("fade: black alpha 0.5", halfway);
		Do("wait 40");
		Assert.Contains("scene: Start", Show());
	}

	[Fact]
	public void MenuButtonsLoadTheirScenesAndExitQuits()
	{
		Start("Title");
		// Each button is tried from a fresh Start, since pressing one leaves the title.
		Do("wait 1", "press ENDLESS", "wait 1");
		Assert.Equal("Endless", Engine.SceneName);
		Start("Title");
		Do("wait 1", "press TUTORIAL", "wait 1");
		Assert.Equal("Tutorial", Engine.SceneName);
		Start("Title");
		Do("wait 1", "press START", "wait 1");
		Assert.Equal("Start", Engine.SceneName);
		Start("Title");
		Do("wait 1");
		// EXIT loads nothing; instead the command returns false and a quit is requested.
		Assert.False(Commands.Run("press EXIT", TextWriter.Null));
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void SceneFadesInFromBlackAfterASecond()
	{
		Start("Title");
		Do("wait 1");
		// Fully black on the first frame, half faded at frame 90 and clear by frame 130.
		Assert.Contains("fade: black alpha 1.00", Show());
		Do("wait 89");
		Assert.Contains("fade: black alpha 0.50", Show());
		Do("wait 40");
		Assert.Contains("fade: black alpha 0.00", Show());
	}

	[Fact]
	public void TitleShowsSavedHighScoreAndF1ErasesIt()
	{
		Start("Title", "HiScore=1200\nHiScoreE=300\n");
		Do("wait 1");
		Assert.Contains("label Hiscore: HISCORE:1200", Show());
		// After F1, the Endless scene still shows 300, while the title loaded after it shows 0.
		Do("key f1", "press ENDLESS", "wait 1");
		Assert.Contains("label Hiscore: HISCORE:300", Show());
		Do("press Title", "wait 1");
		Assert.Contains("label Hiscore: HISCORE:0", Show());
	}

	[Fact]
	public void UIRootScalesToScreenAndIndexOutlivesSceneLoads()
	{
		Start("Title");
		Do("wait 1");
		UIRoot root = Find("UI Root").GetComponent<UIRoot>();
		// The UI is laid out for a fixed height of 768, with height bounds from 1 to int.MaxValue.
		Assert.Equal(UIRoot.Scaling.FixedSize, root.scalingStyle);
		Assert.Equal(768, root.manualHeight);
		Assert.Equal(1, root.minimumHeight);
		Assert.Equal(int.MaxValue, root.maximumHeight);
		GameObject index = Find("index");
		Do("press TUTORIAL", "wait 1");
		// index survives the load into Tutorial as the very same object.
		Assert.True(index);
		Assert.Same(index, Find("index"));
	}
}
