/*
 * Runs the OLDMENU scene in host processes that share one Play fixture. One test goes from the
 * press-start screen through the car choice, a colour cycle, the settings and save deletion into
 * LEVEL. The other waits through the attract screen to the leaderboards, using a save it writes
 * first and deletes afterwards so the shared folder stays clean.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using LanleLia.Save;
using Xunit;

namespace Tests
{
	public class OldMenuTests : IClassFixture<Play>
	{
		readonly Play play;
		public OldMenuTests(Play play) { this.play = play; }

		[Fact]
		public void AcceleratePicksTheCarTheStickPaintsItAndTheGameLoadsIntoLevel()
		{
			string output = play.Run("button Accelerate; key UpArrow; frames 2; key UpArrow; select MouseSensitivity; move right; key M; click DeleteSaves; button Accelerate; wait 2.5; wait 0.7", "OLDMENU");
			Assert.Contains("text PressStart: PRESS ACCELERATE TO START", output);
			Assert.Contains("text ChooseCar: CHOOSE YOUR CAR", output);
			// Collects the colour digit of each car line. Three are expected, each the previous
			// one plus one modulo 4, for example 3, then 0, then 1.
			int[] colours = Regex.Matches(output, @"^car: \w+, colour (\d)", RegexOptions.Multiline).Select(m => int.Parse(m.Groups[1].Value)).ToArray();
			Assert.Equal(3, colours.Length);
			Assert.Equal((colours[0] + 1) % 4, colours[1]);
			Assert.Equal((colours[1] + 1) % 4, colours[2]);
			Assert.Contains("text DialogueTutorial: S", output);
			Assert.Contains("mouse sensitivity: 1.20", output);
			Assert.Contains("audio: muted", output);
			Assert.Contains("saved values: 1\n", output);
			Assert.Contains("text Loading: LOADING...", output);
			Assert.Contains("fade card: alpha 1.00, shown", output);
			Assert.Contains("scene: LEVEL", output.Substring(output.IndexOf("> wait 0.7")));
		}

		[Fact]
		public void AfterThirtySecondsTheLeaderboardsShowTheSavedTimesAndAcceleratePutsAttractBack()
		{
			string save = Path.Combine(play.dataDir, "save.json");
			// High scores are seconds, so 125 shows as 02:05 and 61 as 01:01. Unset slots show AAA
			// 99:59.
			File.WriteAllText(save, "{\"ints\":{\"Ending1HS1\":125,\"Ending2HS3\":61},\"strings\":{\"Ending1HS1Name\":\"LEL\"}}");
			try
			{
				string output = play.Run("wait 29; wait 2; wait 5; button Accelerate", "OLDMENU");
				string[] steps = output.Split("\n> ");
				Assert.DoesNotContain("Leaderboard", steps[1]);
				Assert.Contains("text Leaderboard: ENDING A / LEL 02:05 / AAA 99:59 / AAA 99:59 / AAA 99:59", steps[2]);
				Assert.Contains("text Leaderboard: ENDING B / AAA 99:59 / AAA 99:59 / AAA 01:01 / AAA 99:59", steps[3]);
				Assert.Contains("text PressStart: PRESS ACCELERATE TO START", steps[4]);
			}
			finally { File.Delete(save); }
		}
	}
}
