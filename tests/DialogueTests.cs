/*
 * Checks LEVEL's dialogue from the host's printed screens. One scripted run, shared by two tests
 * through the fixture, covers picking the top option, typing, the answer, the timer's silence, and
 * the Wheelspedia popups and save. A second class checks the hitchhiker stop with and without
 * Lella's answer.
 */
using System.IO;
using Xunit;

namespace Tests
{
	/// <summary>Rome's first exchange: the player moves to the top option and the timer picks it; untouched, the timer then picks the silence in the middle.</summary>
	public class DialogueRun : Play
	{
		public readonly string[] shows;
		/// <summary>
		/// shows[0] is the start screen, and shows[1] to shows[6] follow the six show commands. The
		/// run happens once and both tests read the same screens.
		/// </summary>
		public DialogueRun() { shows = LevelFacts.Shows(Run("wait 9; show; key UpArrow; wait 1; show; wait 5.5; show; wait 1.5; show; wait 5; show; wait 15; show", "LEVEL")); }
	}

	public class DialogueTests : IClassFixture<DialogueRun>
	{
		readonly DialogueRun run;
		public DialogueTests(DialogueRun run) { this.run = run; }

		/// <summary>L7</summary>
		[Fact]
		public void TheHighlightedOptionIsTypedPickedAndAnsweredThenTheTimerPicksTheSilence()
		{
			// Before any key the silence option is highlighted; after UpArrow the top option
			// replaces it.
			Assert.Contains("text OptionDEFText: ...", run.shows[1]);
			Assert.Contains("text OptionTOPText: So, where to, Olga?", run.shows[2]);
			Assert.DoesNotContain("OptionDEFText", run.shows[2]);
			// The lines are typed a character at a time.
			Assert.Matches("text DriverLine: Lella: So, wh[^\n?]*\n", run.shows[3]);
			Assert.Contains("text DriverLine: Lella: So, where to, Olga?", run.shows[4]);
			Assert.Contains("text PassengerLine: Olga: North. Away from Rome.", run.shows[4]);
			Assert.Contains("lines played: 2, last S1_OLGA_OLGATRIP", run.shows[4]);
			Assert.Contains("portraits: Lella_idle quiet, Olga_sad quiet", run.shows[4]);
			Assert.Contains("topics: FIAT127 CHALLENGE1 OLGATRIP ROME OLGATRIPREPLY", run.shows[4]);
			Assert.Contains("text OptionDEFText: ...", run.shows[5]);
			Assert.Matches("topics: .*IDLE.*SILENCE", run.shows[6]);
			Assert.Contains("lines played: 2,", run.shows[6]);
		}

		/// <summary>L11</summary>
		[Fact]
		public void ATopicTheDialogueSetsUnlocksItsWheelspediaEntryShowsItAndSavesIt()
		{
			Assert.Contains("text popupText: Fiat 127", run.shows[0]);
			Assert.Contains("text popupText: Rome", run.shows[4]);
			Assert.DoesNotContain("popupText", run.shows[5]);
			// The unlocked entries go to save.json in the run's own data folder as a bar-separated
			// list.
			Assert.Contains("\"Wheelspedia\":\"FIAT127|ROME\"", File.ReadAllText(Path.Combine(run.dataDir, "save.json")));
		}
	}

	/// <summary>L8: points of interest and stops set topics; a hitchhiker's stop holds the car until Lella asks them in.</summary>
	public class DialogueStopTests : IClassFixture<Play>
	{
		readonly Play play;
		public DialogueStopTests(Play play) { this.play = play; }

		[Fact]
		public void TheCarWaitsAtTheHitchhikerUntilLellaAsksThemInAndTheyAnswer()
		{
			// A hundred and twenty seconds held reaches the hitch1 stop at block 101. UpArrow then
			// picks Lella's invitation, and the stop is marked done.
			string[] shows = LevelFacts.Shows(play.Run("hold Space; wait 120; show; wait 20; key UpArrow; wait 10; show", "LEVEL"));
			Assert.Contains("stopped at hitch1", shows[1]);
			Assert.Contains("RUINPASSED", shows[1]);
			Assert.Contains("HITCH1STOP", shows[1]);
			Assert.Contains("text DriverLine: Lella: Hop in!", shows[2]);
			Assert.Contains("text PassengerLine: Hippie: Peace, sisters.", shows[2]);
			Assert.Contains("stops: (done) at 101 passed", shows[2]);
			Assert.DoesNotContain("stopped at", shows[2]);
		}

		[Fact]
		public void WhenLellaStaysSilentAtTheStopOlgaLetsTheHitchhikerInAndTheCarGoesOn()
		{
			// Sixty seconds without a pick let Olga answer in Lella's place and release the car
			// before the first show.
			string output = play.Run("hold Space; wait 120; wait 60; show", "LEVEL");
			Assert.Contains("stopped at hitch1", output);
			Assert.Contains("text PassengerLine: Olga: Come on, let's take them along.", output);
			Assert.DoesNotContain("stopped at", LevelFacts.Shows(output)[1]);
		}
	}
}
