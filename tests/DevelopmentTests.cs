/*
 * Runs LEVEL with and without the development flag to check what it adds: Shift shortcuts, an FPS
 * counter, and the managers that a level started alone needs.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	/// <summary>Job L12: what a development build adds to LEVEL.</summary>
	public class DevelopmentTests
	{
		/// <summary>
		/// The four shows fall after Shift+Q, after the Alpha1 batch and its wait, after Shift+N
		/// and after Shift+R. With the start screen as shows[0], that gives five screens.
		/// </summary>
		const string Shortcuts = "hold LeftShift; key O; key F; key E; key D; key Q; show; key W; key M; key C; key Alpha1; release LeftShift; wait 1; show; "
			+ "hold LeftShift; key N; release LeftShift; show; hold LeftShift; key R; release LeftShift; show";

		[Fact]
		public void L12_ShiftShortcutsDoWhatTheyNameAndTheFpsCounterShowsTheFrameRate()
		{
			using (Play play = new Play())
			{
				string[] shows = LevelFacts.Shows(play.Run(Shortcuts, "--development", "LEVEL"));
				Assert.Contains("dialogue hidden", shows[1]);
				Assert.Contains("development: language it, dialogue debug on, debug dialogue on", shows[1]);
				Assert.Contains("dialogue shown", shows[2]);
				Assert.Contains("radio event:/Radio/radio_change_station at", shows[2]);
				Assert.Matches(@"topics .*EDOLOCATIONREVEAL ENDINGB S1END", shows[2]);
				// The counter's two-digit reading is parsed with the invariant culture and must
				// sit between 25 and 31.
				float fps = float.Parse(Regex.Match(shows[2], @"text FPSCounter: (\d\d\.\d\d)").Groups[1].Value, CultureInfo.InvariantCulture);
				Assert.InRange(fps, 25f, 31f);
				Assert.Contains("level: Rome_l0 to Civitavecchia_l1 (fork to Bracciano_l2), scene 2,", shows[3]);
				Assert.Contains("scene 2,", shows[4]);
				Assert.Contains("development: language it, dialogue debug off", shows[4]);
			}
		}

		[Fact]
		public void AReleaseBuildIgnoresTheShortcuts()
		{
			using (Play play = new Play())
			{
				string output = play.Run(Shortcuts, "LEVEL");
				string[] shows = LevelFacts.Shows(output);
				Assert.Contains("dialogue shown", shows[1]);
				// Without the flag, the scene is still 1 at the last screen, where the development
				// build showed 2.
				Assert.Contains("scene 1,", shows[4]);
				Assert.DoesNotContain("FPSCounter", output);
			}
		}

		[Fact]
		public void MBMDebugMakesTheManagersOfALevelStartedOnItsOwnOnlyInADevelopmentBuild()
		{
			using (Play play = new Play())
			{
				string output = play.Run("key Escape; click Pause_Wheelspedia; show", "--development", "--alone", "LEVEL");
				Assert.Contains("pause: paused", output);
				Assert.Contains("text backText: BACK TO MENU", output);
				Assert.DoesNotContain("exception", output);
				// The same --alone start without --development throws in pauseMenu.Awake, and the
				// host prints that as an exception line.
				output = play.Run("show", "--alone", "LEVEL");
				Assert.Contains("exception: NullReferenceException: Object reference not set to an instance of an object. at pauseMenu.Awake()", output);
			}
		}
	}
}
