using Player;
using UnityEngine;
using Xunit;

namespace Tests
{
	[Collection("engine")]
	public class OldMenuTutorialTests : IClassFixture<InProcess>
	{
		readonly InProcess game;
		public OldMenuTutorialTests(InProcess game) { this.game = game; }

		[Fact]
		public void TheTutorialButtonAsksLevelForSceneSevenOnce()
		{
			Host host = game.Start("OLDMENU");
			foreach (string command in new[] { "button Accelerate", "click Tutorial", "button Accelerate", "wait 3.1" })
				host.Execute(command);
			Assert.Equal(7, MissionManager.selectedScene);
			string output = game.Output.ToString();
			Assert.True(Engine.ActiveScene == "LEVEL" || output.Contains("Scene 'LEVEL' couldn't be loaded"), output);
			host.Execute("wait 3");
			Assert.Equal(7, MissionManager.selectedScene);
		}
	}
}
