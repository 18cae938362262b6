// The public calls that other objects make: UIEvent's button handler, the emitter's boss
// flag and the player's score and HP.
using System.IO;
using UnityEngine;
using Xunit;

public class PublicCallTests : GameTest
{
	[Fact]
	public void PublicCallsReachTheGameState()
	{
		Start("Stage_00");
		Do("wait 1", "press Start");
		Emitter emitter = Find("Emitter").GetComponent<Emitter>();
		emitter.Get_Boss_Flag(4);
		Do("wait 1");
		Assert.Equal(4, emitter.Return_Boss_Flag());
		Assert.Null(Find("BossBar"));
		ShootDown("Enemy_00");
		Player player = Find("Player").GetComponent<Player>();
		Assert.Equal(170, player.Return_Score());
		Assert.Equal(100, player.Return_HP());

		Find("Pause").AddComponent<UIEvent>().MyButtonClick();
		Assert.EndsWith("Button Pushed!", File.ReadAllText(Engine.LogPath).TrimEnd());
	}
}
