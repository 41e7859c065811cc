using Xunit;

namespace Tests
{
	public class HostTests : IClassFixture<Play>
	{
		readonly Play play;
		public HostTests(Play play) { this.play = play; }

		[Fact]
		public void AnUnknownSceneIsRefusedAndTheHostGoesOn()
		{
			string output = play.Run("load NOSUCHSCENE; frames 2; show");
			Assert.Contains("error: Scene 'NOSUCHSCENE' couldn't be loaded", output);
			Assert.Contains("> show", output);
			Assert.Contains("quit", output);
		}
	}
}
