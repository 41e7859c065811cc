using System.IO;
using Xunit;

namespace Tests
{
	/// <summary>L5: a leg's end leads through its cutscene to the next scene, car and place; the last leg to the ending's pages and the credits.</summary>
	public class StoryTests : IClassFixture<Play>
	{
		readonly Play play;
		public StoryTests(Play play) { this.play = play; }

		[Fact]
		public void EachLegLeadsToTheNextSceneCarAndPlaceAndTheLastToItsEndingsPagesAndTheCredits()
		{
			// Shift+B ends the leg at the main road's town; the timer picks each cutscene's default line.
			string leg = "hold LeftShift; key B; release LeftShift; wait 12; show; ";
			string output = play.Run(leg + leg + leg.Replace("wait 12", "wait 5; show; wait 8") + "wait 27; key Space; wait 4", "--development", "LEVEL");
			string[] shows = LevelFacts.Shows(output);
			Assert.Contains("level: Civitavecchia_l1 to Piombino_l3 (fork to Siena_l4), scene 2, challenge 2", shows[1]);
			Assert.Contains("car: Citroen2cv,", shows[1]);
			Assert.Contains("level: Piombino_l3 to Viareggio_l5 (fork to Viareggio_l5), scene 3, challenge 4", shows[2]);
			Assert.Contains("car: Datsun240z,", shows[2]);
			// The thrill challenge was won in time, so the default ending of the last cutscene is A.
			Assert.Contains("text DriverLine: Lella: Let's raise her together.", shows[3]);
			Assert.Contains("text PassengerLine: Olga: Viareggio. We made it.", shows[3]);
			Assert.Contains("story: next car Datsun240z, ending A", shows[4]);
			string pages = output.Substring(output.IndexOf("text epilogueText: Olga's baby"));
			Assert.Contains("text epilogueText: After living with Olga for six years", pages);
			Assert.Contains("scene: CREDITS", pages.Substring(pages.IndexOf("> key Space")));
			// After each leg's closing exchange Lella still has lines to offer.
			Assert.DoesNotContain("No valid responses", output);
		}
	}

	/// <summary>L5: the tutorial stops for tobacco until Lella asks, and ends at the disco in the credits' titles.</summary>
	public class StoryTutorialTests : IClassFixture<Play>
	{
		readonly Play play;
		public StoryTutorialTests(Play play) { this.play = play; }

		[Fact]
		public void TheTutorialStopsForTobaccoGoesOnWhenLellaAsksAndEndsAtTheDiscoWithTheTitles()
		{
			play.environment["LEVEL_SCENE"] = "Tutorial_s7";
			string output = play.Run("hold Space; wait 52; show; key UpArrow; wait 10; show; wait 42; wait 10", "--development", "LEVEL");
			string[] shows = LevelFacts.Shows(output);
			Assert.Contains("stopped at tobacco", shows[1]);
			Assert.Contains("text DriverLine: Lella: Marlboro, please.", shows[2]);
			Assert.DoesNotContain("stopped at", shows[2]);
			Assert.Contains("stopped at disco", output.Substring(output.LastIndexOf("> wait 42")));
			string end = output.Substring(output.LastIndexOf("> wait 10"));
			Assert.Contains("scene: CREDITS", end);
			Assert.Contains("title 2/11", end);
			Assert.Contains("\"tutorialPlayed\":true", File.ReadAllText(Path.Combine(play.dataDir, "save.json")));
		}
	}
}
