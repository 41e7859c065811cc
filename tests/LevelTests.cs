/*
 * Reads LEVEL's state back from the text the host prints. It checks the road each leg lays, the
 * traffic around the car, driving and the camera, and the palette's drift along the road.
 * LevelFacts cuts the output into show screens and pulls numbers from the last matching line.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	/// <summary>Reads LEVEL's facts back from what the host printed.</summary>
	static class LevelFacts
	{
		/// <summary>The screen at start, then what each "show" printed.</summary>
		public static string[] Shows(string output)
		{
			// Each piece after a show is cut at the next command prompt, so text printed by
			// commands between shows is dropped. The start screen ends at the first prompt in the
			// same way.
			return output.Split("> show").Select(s => s.Split("\n> ")[0]).ToArray();
		}

		/// <summary>The last line starting with the prefix.</summary>
		public static string Last(string output, string prefix)
		{
			// Enumerable.Last throws when no line has the prefix, which fails the test at that
			// point.
			return output.Split('\n').Last(l => l.StartsWith(prefix));
		}

		/// <summary>The number, or the numbers in brackets, after the words in the last line starting with the prefix.</summary>
		public static float[] Numbers(string output, string prefix, string after)
		{
			// After the words comes one number or a bracketed triple. "at (1.5, 2, -16)" fills
			// groups 1, 3 and 4 with 1.5, 2 and -16, while "speed 100" fills only group 1. Group 2
			// is the optional tail and is skipped.
			Match m = Regex.Match(Last(output, prefix), Regex.Escape(after) + @" \(?(-?\d+(?:\.\d+)?)(, (-?\d+(?:\.\d+)?), (-?\d+(?:\.\d+)?)\))?");
			Assert.True(m.Success, after + " in " + Last(output, prefix));
			return new[] { 1, 3, 4 }.Where(g => m.Groups[g].Success).Select(g => float.Parse(m.Groups[g].Value, CultureInfo.InvariantCulture)).ToArray();
		}

		/// <summary>
		/// Returns the lone value or the triple's first number.
		/// </summary>
		public static float Number(string output, string prefix, string after) { return Numbers(output, prefix, after)[0]; }
	}

	public class LevelRoadTests : IClassFixture<Play>
	{
		readonly Play play;
		public LevelRoadTests(Play play) { this.play = play; }

		[Fact]
		public void RomeLaysTheRoadForkSignsTerrainAndDecorationsBraccianoMirrorsTheForkAndPiombinoFoamsItsRocks()
		{
			// Shift+S ends the leg at the fork's town and Shift+L ends its scene: the development build's way on.
			string next = "hold LeftShift; key S; key L; release LeftShift; wait 1; show";
			// legs[0] is Rome's start screen, and legs[1] and legs[2] are the screens after each
			// pass of next.
			string output = play.Run(next + "; " + next, "--development", "LEVEL");
			string[] legs = LevelFacts.Shows(output);
			string rome = legs[0];
			Assert.Contains("road: 200 blocks (176 straight, 14 deg30, 5 deg60, 3 deg90, 1 stop, 1 fork), fork at 161 to the right, branch 40 blocks", rome);
			Assert.Contains("text topSign: Civitavecchia", rome);
			Assert.Contains("text bottomSign: Bracciano", rome);
			Assert.Contains("stops: hitch1 at 101", rome);
			Assert.Contains("terrain SEA: 202 points, 200 triangles, height -0.31", rome);
			Assert.Contains("terrain GROUND: 202 points, 200 triangles, height -0.02", rome);
			// The backreference requires the foamed count to equal the count of decorations in the
			// water.
			Assert.Matches(@"decorations: \d+ All ground, \d+ All sea, \d+ Bracciano ground, \d+ Bracciano sea, \d+ Civitavecchia ground, \d+ Civitavecchia sea, \d+ Rome ground, \d+ Rome sea; 4 points of interest ahead; (\d+) of \1 in the water foamed", rome);

			string bracciano = legs[1];
			Assert.Contains("level: Bracciano_l2 to Siena_l4 (fork to Piombino_l3), scene 2, challenge 3", bracciano);
			Assert.Contains("to the left, branch 40 blocks", bracciano);
			Assert.Contains("text topSign: Siena", bracciano);
			Assert.Contains("text bottomSign: Piombino", bracciano);
			// Bracciano's rocks have no foam, while Piombino's 200 rocks all get foam.
			Assert.Contains("pieces: 240 rock, 0 sand, 0 bridge, 0 foam", bracciano);
			Assert.Contains("terrain SEA: 202 points, 200 triangles, height -0.01", bracciano);
			Assert.Contains("level: Piombino_l3 to Viareggio_l5 (fork to Viareggio_l5), scene 3, challenge 4", legs[2]);
			Assert.Contains("no fork", legs[2]);
			Assert.Contains("pieces: 200 rock, 0 sand, 0 bridge, 200 foam", legs[2]);
			Assert.Contains("terrain SEA: 202 points, 200 triangles, height -1.5", legs[2]);
			Assert.DoesNotContain("exception", output);
		}
	}

	public class LevelTrafficTests : IClassFixture<Play>
	{
		readonly Play play;
		public LevelTrafficTests(Play play) { this.play = play; }

		[Fact]
		public void TrafficSpawnsOnBothLanesAheadOfTheCarStaysNearItAndMovesOnWithIt()
		{
			string output = play.Run("wait 3; show; wait 20; show; hold Space; wait 20; show", "LEVEL");
			string[] shows = LevelFacts.Shows(output);
			// Ten cars stand in each main lane and none on the fork. Group 1, the start of the
			// right lane's range, is kept as the baseline.
			Match early = Regex.Match(shows[1], @"traffic: 10 main right at ([0-9.]+)\.\.[0-9.]+, 10 main left at [0-9.]+\.\.[0-9.]+, 0 fork right, 0 fork left");
			Assert.True(early.Success, shows[1]);
			float before = float.Parse(early.Groups[1].Value, CultureInfo.InvariantCulture);
			Assert.InRange(before, 0.03f, 0.11f);
			// Cars that leave the window around the standing car come back ahead of it.
			Assert.InRange(float.Parse(Regex.Match(shows[2], @"main right at [0-9.]+\.\.([0-9.]+)").Groups[1].Value, CultureInfo.InvariantCulture), 0.05f, 0.12f);
			// After twenty seconds of driving, the right lane's range starts more than 0.04
			// further on.
			Assert.True(LevelFacts.Number(shows[3], "traffic:", "main right at") > before + 0.04f, shows[3]);
		}
	}

	public class LevelDrivingTests : IClassFixture<Play>
	{
		readonly Play play;
		public LevelDrivingTests(Play play) { this.play = play; }

		[Fact]
		public void AcceleratingDrivesTheCarAlongTheRoadAndTheCameraFollowsAndWidens()
		{
			string output = play.Run("hold Space; wait 6; show; release Space; wait 6; show", "LEVEL");
			// The held readings come only from text printed before the release. The later reads
			// take the last lines of the whole output.
			string held = output.Substring(0, output.IndexOf("> release Space"));
			// After six seconds held: speed 100, at least 3 blocks covered, the camera at z -16 to
			// -13 and a field of view of 9 to 11.
			Assert.Equal(100, LevelFacts.Number(held, "car:", "speed"));
			float block = LevelFacts.Number(held, "car:", "block");
			float z = LevelFacts.Numbers(held, "camera:", "at")[2];
			float fov = LevelFacts.Number(held, "camera:", "field of view");
			Assert.True(block >= 3, held);
			Assert.InRange(z, -16f, -13f);
			Assert.InRange(fov, 9f, 11f);
			// The field of view times the pause menu's overscan factor (0.0006 at overscan 0).
			Assert.InRange(LevelFacts.Number(held, "camera:", "HUD scale"), 0.0054f, 0.0066f);

			// Six seconds after release the speed is between 10 and 60 and the car is still moving
			// on. The camera's z rises and its field of view narrows.
			Assert.InRange(LevelFacts.Number(output, "car:", "speed"), 10, 60);
			Assert.True(LevelFacts.Number(output, "car:", "block") > block);
			Assert.True(LevelFacts.Numbers(output, "camera:", "at")[2] > z);
			Assert.True(LevelFacts.Number(output, "camera:", "field of view") < fov);
		}
	}

	public class LevelPaletteTests : IClassFixture<Play>
	{
		readonly Play play;
		public LevelPaletteTests(Play play) { this.play = play; }

		[Fact]
		public void ThePaletteMovesFromRomeTowardCivitavecchiaAsTheCarGoes()
		{
			string output = play.Run("wait 1; show; hold Space; wait 40; show", "LEVEL");
			string start = output.Substring(0, output.IndexOf("> hold Space"));
			// At the start the sand is (0.9, 0.81, 0.51) and the sun is at its day setting. Forty
			// seconds on, red has fallen, blue has risen and the sun has changed.
			Assert.Contains("sand (0.9, 0.81, 0.51)", LevelFacts.Last(start, "palette:"));
			Assert.Contains("modes: day, sun (1, 1, 1) at (50, 330, 0), ambient (0.45, 0.45, 0.5), bloom off, grayscale off, VHS 0", start);
			float[] sand = LevelFacts.Numbers(output, "palette:", "sand");
			Assert.InRange(sand[0], 0.78f, 0.89f);
			Assert.InRange(sand[2], 0.52f, 0.59f);
			Assert.DoesNotContain("sun (1, 1, 1) at (50, 330, 0)", LevelFacts.Last(output, "modes:"));
		}
	}
}
