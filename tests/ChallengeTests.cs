using Xunit;

namespace Tests
{
	/// <summary>L6: Angelo's last leg from Siena is a race on the lights, from Piombino a police chase.</summary>
	public class ChallengeTests : IClassFixture<Play>
	{
		readonly Play play;
		public ChallengeTests(Play play) { this.play = play; }

		/// <summary>Rome to Civitavecchia with Angelo (the top option of the cutscene), then the scene 4 leg to the given town.</summary>
		const string ToAngelosLastLeg = "hold LeftShift; key B; release LeftShift; wait 3; key UpArrow; wait 12; hold LeftShift; key {0}; release LeftShift; wait 12; show; ";

		[Fact]
		public void RacersLeaveOnTheLightsAndTheFirstOverTheLineWinsAndThePoliceArrestADriverItOvertakes()
		{
			string output = play.Run(string.Format(ToAngelosLastLeg, "S") + "wait 5; show; wait 206; show; wait 6; show", "--development", "LEVEL");
			string[] shows = LevelFacts.Shows(output);
			Assert.Contains("level: Siena_l4 to Viareggio_l5 (fork to Viareggio_l5), scene 5, challenge 8", shows[1]);
			Assert.Contains("challenge 8: winning, lights on 4", shows[2]);
			// Without accelerating the player's car is beaten; the racers' crossing ends the leg, lost.
			Assert.Contains("challenge 8: losing, lights on 4, finished, player beaten", shows[3]);
			Assert.Contains("leg over", shows[3]);
			Assert.DoesNotContain("CHALLENGE8COMPLETE", shows[3]);
			Assert.Contains("text DriverLine: Lella: Promise me you'll be careful.", shows[4]);

			output = play.Run(string.Format(ToAngelosLastLeg, "B") + "wait 8; show", "--development", "LEVEL");
			shows = LevelFacts.Shows(output);
			Assert.Contains("level: Piombino_l3 to Viareggio_l5 (fork to Viareggio_l5), scene 5, challenge 7", shows[1]);
			Assert.Matches(@"challenge 7: losing, police at block \d+, arrested", shows[2]);
			Assert.Contains("CHALLENGE7ARRESTED", shows[2]);
			Assert.Contains("story: next car LotusEsprit", shows[2]);
			Assert.Contains("leg over", shows[2]);
		}

		/// <summary>Rome to Civitavecchia, then its fork to Siena: scene 3's tail challenge.</summary>
		const string ToTheTail = "hold LeftShift; key B; release LeftShift; wait 12; hold LeftShift; key S; release LeftShift; ";

		[Fact]
		public void TheTailedCarIsLostByAPlayerWhoFallsBehindAndCaughtUpWithByOneWhoFollowsIt()
		{
			string output = play.Run(ToTheTail + "wait 40; show; hold LeftShift; key B; release LeftShift; wait 12", "--development", "LEVEL");
			Assert.Contains("scene 3, challenge 5", LevelFacts.Shows(output)[1]);
			Assert.Contains("challenge 5: losing, terrorist lost", LevelFacts.Shows(output)[1]);
			Assert.DoesNotContain("CHALLENGE5COMPLETE", output);

			// Full speed behind it, and the hitchhiker in as soon as Lella can ask.
			output = play.Run(ToTheTail + "hold Space; wait 140; key UpArrow; wait 130; show", "--development", "LEVEL");
			Assert.Contains("leg over", LevelFacts.Shows(output)[1]);
			Assert.Contains("CHALLENGE5COMPLETE", LevelFacts.Shows(output)[1]);
		}
	}
}
