using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	/// <summary>L9: the radio, the ambience and the car's sounds.</summary>
	public class RadioTests : IClassFixture<Play>
	{
		readonly Play play;
		public RadioTests(Play play) { this.play = play; }

		[Fact]
		public void AskingForAnotherStationPlaysTheChangeThenAnotherProgramAndTheLegsEndSlamsTheDoorOverTheCutsceneMusicAsTheWorldFades()
		{
			// The bottom option is Lella's "Let's find another station.", which the timer picks.
			string output = play.Run("wait 9; key DownArrow; wait 6.4; show; wait 2; show; hold LeftShift; key B; release LeftShift; wait 1; show", "--development", "LEVEL");
			string[] shows = LevelFacts.Shows(output);
			string radio = Regex.Match(shows[0], @"sounds playing: event:/Ambience/romeDay, (event:/Radio/radio_0\d)$", RegexOptions.Multiline).Groups[1].Value;
			Assert.NotEqual("", radio);
			Assert.Contains("text DriverLine: Lella: Let's find another station.", shows[1] + shows[2]);
			Assert.Contains("sounds playing: event:/Ambience/romeDay, event:/Dialogue/typePlayer, event:/Radio/radio_change_station", shows[1]);
			Match next = Regex.Match(shows[2], @"sounds playing: event:/Ambience/romeDay, (event:/Radio/radio_(news_)?0\d)$", RegexOptions.Multiline);
			Assert.True(next.Success, shows[2]);
			Assert.NotEqual(radio, next.Groups[1].Value);
			Assert.Contains("sounds playing: event:/Car/door, event:/Music/cutscene", shows[3]);
			// The world's sounds fade out under the cutscene.
			Assert.Matches(@"buses: music 1, sfx 1, sfx/world 0\.\d+", shows[3]);
		}
	}
}
