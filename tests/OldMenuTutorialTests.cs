/*
 * Runs OLDMENU in-process and clicks Tutorial. LEVEL must load with selectedScene 7, and a further
 * 3-second wait must leave that unchanged.
 */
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
			Assert.Equal("LEVEL", Engine.ActiveScene);
			host.Execute("wait 3");
			Assert.Equal(7, MissionManager.selectedScene);
		}
	}
}
