/*
 * Plays the main menu end to end. MainMenuTests starts a fresh host process per test through Play,
 * often with a save.json written first by With, and reads back the printed facts.
 * MainMenuInProcessTests runs the engine inside the test process, so a test can set state before a
 * scene loads. Output is cut into steps by splitting on the echoed "> command" prompts, and Last
 * picks the final value a fact took, so an assertion can target what one command printed. Each
 * using block disposes its Play, which deletes its data folder.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using LanleLia.Save;
using LanleLia.Text;
using Player;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>Jobs M1-M10: the main menu played through the host, each run a process of its own.</summary>
	public class MainMenuTests
	{
		/// <summary>A save as an earlier session left it (what LEVEL and CREDITS write), read by the next start.</summary>
		internal static Play With(string save)
		{
			// The Play constructor creates the data folder and its Desktop, so the save can be
			// written straight into it before any run.
			Play play = new Play();
			// The first Run of the returned Play reads this file at start-up, and a later Run
			// reads whatever that run left in it.
			File.WriteAllText(Path.Combine(play.dataDir, "save.json"), save);
			return play;
		}

		/// <summary>The value of the last line that starts with the fact's name.</summary>
		static string Last(string output, string fact)
		{
			// Keeps the last line that starts with fact plus ": " and cuts that prefix off
			// (fact.Length + 2 characters). For example, "selected: A\nselected: B " with fact
			// "selected" gives "B". If no line matches, LINQ's Last throws, which fails the test.
			return output.Split('\n').Last(l => l.StartsWith(fact + ": ")).Substring(fact.Length + 2).Trim();
		}

		[Fact]
		public void M1_StartUpReadsTheSaveAndShowsTheMenuInItsLanguage()
		{
			// With no save, the expected defaults are English text, full volumes and the Intro
			// start point.
			using (Play play = new Play())
			{
				string empty = play.Run("show");
				Assert.Contains("text MainMenu_NewGameText: NEW GAME", empty);
				Assert.Contains("volume: music 1, sfx 1", empty);
				Assert.Contains("start point: Intro", empty);
			}
			// Volumes are saved as steps out of 5, so MusicVolume 2 shows as music 0.4.
			// tutorialPlayed moves the start point from Intro to Roma.
			using (Play play = With("{\"ints\":{\"MusicVolume\":2,\"LastUsedCar\":5},\"strings\":{\"currLang\":\"it\",\"LanciaAurelia\":\"unlocked\"},\"bools\":{\"tutorialPlayed\":true}}"))
			{
				string output = play.Run("show");
				Assert.Contains("started MAINMENU", output);
				Assert.Contains("text MainMenu_NewGameText: NUOVA PARTITA", output);
				Assert.Contains("language: it", output);
				Assert.Contains("volume: music 0.4, sfx 1", output);
				Assert.Contains("car: LanciaAurelia", output);
				Assert.Contains("start point: Roma", output);
			}
		}

		[Fact]
		public void M2_EachPanelOpensAndCancelGoesBack()
		{
			using (Play play = new Play())
			{
				string output = play.Run("click MainMenu_NewGame; cancel; move down; click; cancel; click MainMenu_Credits; cancel; "
					+ "click MainMenu_Options; cancel; click MainMenu_Extra; cancel; cancel; show; cancel; show");
				// Keeps the first comma-separated field after "menu: " on each such line, giving
				// the menus in the order the host reported them.
				string[] menus = output.Split('\n').Where(l => l.StartsWith("menu: ")).Select(l => l.Substring(6).Split(',')[0]).ToArray();
				// Cancel on the main menu opens confirmexit, and a cancel there returns to
				// mainmenu. The repeated confirmexit and the final mainmenu come from the show
				// commands, which print the current menu again.
				Assert.Equal(new[] { "mainmenu", "startgame", "mainmenu", "howtoplay", "mainmenu", "credits", "mainmenu", "options", "mainmenu",
					"extra", "mainmenu", "confirmexit", "confirmexit", "mainmenu", "mainmenu" }, menus);
				Assert.Contains("selected: MainMenu_HowToPlay", output);
				Assert.Contains("text ConfirmExit_Explanation: ARE YOU SURE YOU WANT TO QUIT THE GAME?", output);
				// After leaving the exit dialog with cancel, the last reported selection is
				// MainMenu_NewGame.
				Assert.Equal("MainMenu_NewGame", Last(output, "selected"));
			}
		}

		[Fact]
		public void M3_NewGameTakesTheCarColourAndStartPointToLevel()
		{
			using (Play play = With("{\"ints\":{\"completedEndings\":4},\"bools\":{\"tutorialPlayed\":true}}"))
			{
				// A wait 1.2 follows each car move before show or the next step. key UpArrow then
				// cancel leave the car picker before a start point is clicked.
				string output = play.Run("click MainMenu_NewGame; click StartGame_ChooseCar; move left; wait 1.2; show; move right; wait 1.2; "
					+ "key UpArrow; cancel; click StartGame_FromBracciano; click StartGame_StartGame; show; wait 1.5");
				// Splitting on "> show" gives three parts: up to the first show, between the two
				// shows, and after the second. statics[1] is cut again at "> move right", so only
				// the car printed at the first show is checked.
				string[] statics = output.Split("> show");
				Assert.StartsWith("Fiat127", Last(statics[1].Split("> move right")[0], "car"));
				string started = statics[2].Split("> wait")[0];
				// The backreference \1 requires the painted digit to equal the colour digit.
				Assert.Matches(@"car: Citroen2cv, colour (\d), painted \1", started);
				Assert.Contains("mission: scene 1, from Civitavecchia False, from Bracciano True", started);
				Assert.Contains("postcard: Postcard_Bracciano", started);
				// The switch to LEVEL is looked for only in the text after the wait 1.5.
				Assert.Contains("scene: LEVEL", statics[2].Split("> wait")[1]);
			}
			using (Play play = new Play())
			{
				// With no save, Citroen2cv is picked and the menus are left without starting a
				// game. Applying the options still prints that car.
				string output = play.Run("click MainMenu_NewGame; click StartGame_ChooseCar; move right; wait 1.2; cancel; cancel; click MainMenu_Options; click Options_Apply");
				Assert.Contains("car: Citroen2cv", output);
				// A second Run is a new process on the same data folder, so this reads what the
				// first run saved. Only the text before show is checked.
				Assert.Contains("car: Citroen2cv", play.Run("show").Split("> show")[0]);
			}
		}

		[Fact]
		public void M4_OptionsAreAppliedSavedAndBackAfterARestart()
		{
			using (Play play = new Play())
			{
				// The first right changes the language row. From the default 5 steps, two lefts on
				// music give 3 (0.6) and one left on sfx gives 4 (0.8), as the second run shows.
				// The remaining rows end at 1600x900 windowed, quality 2, vsync 0 and text speed
				// 90%.
				string output = play.Run("click MainMenu_Options; move right; move down; move left; move left; move down; move left; move down; move left; "
					+ "move down; move left; move down; move right; move down; move right; move down; move left; move right; move down; move right; click Options_Apply");
				string language = Last(output, "language");
				// The new language is taken from the output rather than fixed, and must then
				// reappear after the restart.
				Assert.NotEqual("en", language);
				Assert.Contains("display: 1600x900 windowed, quality level 2, vsync 0", output);

				// A fresh process over the same folder: opening Options prints the values start-up
				// loaded from the saved file.
				string again = play.Run("click MainMenu_Options");
				Assert.Contains("language: " + language, again);
				Assert.Contains("volume: music 0.6, sfx 0.8", again);
				Assert.Contains("display: 1600x900 windowed, quality level 2, vsync 0", again);
				Assert.Contains("text Options_TextSpeedValueText: 90%", again);
				Assert.Contains("text Options_ResolutionValueText: 1600x900", again);
			}
		}

		[Fact]
		public void M5_HowToPlayPagesWrapAround()
		{
			using (Play play = new Play())
			{
				// Left from page 1 wraps to page 3. A right wraps back to page 1, and a second
				// right reaches the page with the steering instruction.
				string output = play.Run("click MainMenu_HowToPlay; show; move left; move right; move right");
				Assert.Contains("text HowToPlay_PageText: How to Play 1/3", output);
				Assert.Contains("text HowToPlay_InstructionTitle: Hold Spacebar to drive faster", output);
				// Each "> move" starts a new part, so pages[1] to pages[3] hold what each of the
				// three moves printed.
				string[] pages = output.Split("> move");
				Assert.Contains("how-to-play image: HowToPlay_Image3", pages[1]);
				Assert.Contains("text HowToPlay_PageText: How to Play 3/3", pages[1]);
				Assert.Contains("how-to-play image: HowToPlay_Image1", pages[2]);
				Assert.Contains("text HowToPlay_InstructionTitle: Press Left Arrow and Right Arrow to turn left and right", pages[3]);
			}
		}

		[Fact]
		public void M6_CreditsScrollFromTheTop()
		{
			using (Play play = new Play())
			{
				string output = play.Run("click MainMenu_Credits; wait 10; cancel; click MainMenu_Credits");
				Assert.Contains("Thank you for playing!", output);
				Assert.Contains("text Credits_Version: 1.0", output);
				// After ten seconds the scroll has moved from 1 to 0.9, and the second opening
				// prints 1 again, so each opening starts at the top.
				Assert.Contains("credits scroll: 0.9", output.Split("> cancel")[0]);
				Assert.Contains("credits scroll: 1", output.Split("> cancel")[1]);
			}
		}

		[Fact]
		public void M7_ExtraModesAndTheMapOpenWithTheEndings()
		{
			using (Play play = With("{\"ints\":{\"completedEndings\":4}}"))
			{
				// Splitting on "\n> " gives one part per echoed command, so each assertion reads
				// what a single command printed.
				string[] steps = play.Run("click MainMenu_Extra; click Extra_ScenicMode; click Extra_1978; click Extra_BlackWhite; click Extra_Map; wait 0.6; "
					+ "key LeftControl; wait 0.6; hold LeftArrow; wait 0.5; release LeftArrow; cancel; wait 0.6").Split("\n> ");
				// With 4 completed endings, Scenic Mode stays locked while 1978 and
				// black-and-white turn on. The map starts at 0,0 scale 1. LeftControl doubles the
				// scale, holding LeftArrow moves the map to x 80, and after cancel it is printed
				// at 150,0 scale 1.1.
				Assert.Contains("locked: Extra_ScenicMode", steps[0]);
				Assert.DoesNotContain("modes:", steps[2]);
				Assert.Contains("modes: black-and-white True, 1978 True, scenic False", steps[4]);
				Assert.Contains("gone text Extra_MapText: Map", steps[5]);
				Assert.Equal("at 0,0 scale 1", Last(steps[6], "map"));
				Assert.Equal("at 0,0 scale 2", Last(steps[8], "map"));
				Assert.Equal("at 80,0 scale 2", Last(steps[10], "map"));
				Assert.Contains("text Extra_MapText: Map", steps[12]);
				Assert.Equal("at 150,0 scale 1.1", Last(steps[13], "map"));
			}
		}

		[Fact]
		public void M8_EraseAsksThenWipesTheSave()
		{
			using (Play play = With("{\"ints\":{\"completedEndings\":5},\"strings\":{\"Wheelspedia\":\"ROME\"},\"bools\":{\"tutorialPlayed\":true}}"))
			{
				// Cancelling the erase dialog returns to Options_Language with nothing wiped or
				// relocked. Yes resets the locks, the start point and the car to those of an empty
				// save.
				string[] steps = play.Run("click MainMenu_Options; click Options_DeleteSaves; cancel; click Options_DeleteSaves; click ConfirmErase_Yes").Split("\n> ");
				Assert.Contains("text ConfirmErase_Explanation: ARE YOU SURE YOU WANT DELETE ALL SAVED DATA?", steps[2]);
				Assert.Contains("selected: Options_Language", steps[3]);
				Assert.DoesNotContain("locked:", steps[3]);
				Assert.Contains("menu: options", steps[5]);
				Assert.Contains("locked: Extra_1978, Extra_ScenicMode, Extra_Map", steps[5]);
				Assert.Contains("start point: Intro", steps[5]);
				Assert.Contains("car: Datsun240z", steps[5]);

				// A second process confirms the wipe reached the file: the Wheelspedia button no
				// longer shows the saved ROME entry.
				string again = play.Run("click MainMenu_Extra; click Extra_Wheelspedia");
				Assert.Contains("locked: Extra_1978, Extra_ScenicMode, Extra_Map", again);
				Assert.Contains("text wheelspediaButtonText: Places", again);
				Assert.DoesNotContain("text wheelspediaButtonText: Rome", again);
			}
		}

		[Fact]
		public void M9_ExitAsksAndQuitsOnYes()
		{
			using (Play play = new Play())
			{
				// The first Yes comes after No has closed the dialog, so nothing quits. Cancel on
				// the main menu reopens the dialog, and the second Yes quits.
				string output = play.Run("click MainMenu_Exit; click ConfirmExit_No; click ConfirmExit_Yes; cancel; click ConfirmExit_Yes; show");
				Assert.Contains("> click ConfirmExit_No\n", output);
				string[] steps = output.Split("> click ConfirmExit_Yes");
				Assert.DoesNotContain("quit", steps[1]);
				Assert.Contains("menu: confirmexit", steps[1]);
				// The part after the second Yes is exactly "quit": the host stops there, so the
				// later show is never echoed.
				Assert.Equal("quit", steps[2].Trim());
			}
		}

		[Fact]
		public void M10_EditControlsAndDoneBackToTheMenu()
		{
			using (Play play = new Play())
			{
				// Cancel in EDITCONTROLS is reported as taken by nothing, and Done loads MAINMENU
				// again.
				string output = play.Run("click MainMenu_Options; click Options_EditControls; cancel; click Done");
				string[] steps = output.Split("> cancel");
				Assert.Contains("scene: EDITCONTROLS", steps[0]);
				Assert.Contains("text DoneText: Done", steps[0]);
				Assert.Contains("nothing takes cancel", steps[1]);
				Assert.Contains("scene: MAINMENU", steps[1]);
				Assert.Contains("text MainMenu_NewGameText: NEW GAME", steps[1]);
				Assert.Contains("menu: mainmenu", steps[1]);
			}
		}

		[Theory]
		[InlineData("{}", "Intro", "Intro", "StartGame_FromRoma", "scene 7")]
		[InlineData("{\"bools\":{\"tutorialPlayed\":true,\"reachedCivitavecchia\":true}}", "Roma", "Civitavecchia", "StartGame_FromBracciano", "scene 1")]
		public void MainMenuStartPointsOpenAsTheSaveReachesThem(string save, string from, string shown, string hidden, string scene)
		{
			using (Play play = With(save))
			{
				// The hidden start point is clicked anyway and reported as missing. The start
				// point therefore stays the one the save allows, and the mission scene follows
				// from it: 7 with an empty save, 1 once the tutorial is played.
				string output = play.Run("click MainMenu_NewGame; click " + hidden + "; click StartGame_StartGame; show");
				Assert.Contains("start point: " + from, output);
				Assert.Contains("text StartGame_From" + shown, output);
				Assert.Contains("nothing to click named " + hidden, output);
				Assert.Contains("mission: " + scene, output);
			}
		}

		[Theory]
		[InlineData(2, "locked: Extra_1978, Extra_ScenicMode, Extra_Map")]
		[InlineData(5, null)]
		public void MainMenuExtrasOpenByCompletedEndings(int endings, string locks)
		{
			using (Play play = With("{\"ints\":{\"completedEndings\":" + endings + "}}"))
			{
				// With 2 endings all three extras stay locked and Scenic Mode does not turn on.
				// With 5, nothing is locked and the click turns it on.
				string output = play.Run("click MainMenu_Extra; click Extra_ScenicMode");
				if (locks == null) Assert.DoesNotContain("locked:", output);
				else Assert.Contains(locks, output);
				Assert.Equal(locks == null, output.Contains("text Extra_ScenicModeText: Scenic Mode: Yes"));
			}
		}

		[Fact]
		public void MainMenuAfterAnEraseEachCarShowsTheColourItWillDriveWith()
		{
			using (Play play = new Play())
			{
				// After the erase, the car picker is stepped left twice and right three times,
				// with a wait after each move.
				string output = play.Run("click MainMenu_Options; click Options_DeleteSaves; click ConfirmErase_Yes; click Options_MainMenu; click MainMenu_NewGame; "
					+ "click StartGame_ChooseCar; move left; wait 1.2; move left; wait 1.2; move right; wait 1.2; move right; wait 1.2; move right; wait 1.2");
				MatchCollection cars = Regex.Matches(output, @"car: (\w+), colour (\d), painted (\d)");
				// Distinct and sorted, so the order of visits does not matter, only that all four
				// cars appear.
				Assert.Equal(new[] { "Citroen2cv", "Datsun240z", "Fiat127", "FordCapri" }, cars.Select(m => m.Groups[1].Value).Distinct().OrderBy(c => c));
				// Every car line must paint the colour it reports, even straight after an erase.
				Assert.All(cars, m => Assert.Equal(m.Groups[2].Value, m.Groups[3].Value));
			}
		}
	}

	/// <summary>The menu in this process, where a test can set what the start-up left behind.</summary>
	[Collection("engine")]
	public class MainMenuInProcessTests : IClassFixture<InProcess>
	{
		/// <summary>
		/// One engine shared by the class's tests. The "engine" collection makes xUnit run the
		/// classes in it one at a time, not in parallel.
		/// </summary>
		readonly InProcess game;
		public MainMenuInProcessTests(InProcess game) { this.game = game; }

		/// <summary>M1: TextManager still in the system's language, as before any start-up reads the save.</summary>
		[Fact]
		public void TheMenuComesInTheSavedLanguageWhateverTextManagerHeld()
		{
			Host host = game.Start("EDITCONTROLS");
			// TextManager is forced to en while the save says it. Loading MAINMENU must follow the
			// save, and the save must still say it afterwards.
			TextManager.GetInstance().currLang = "en";
			SaveMap.SetString("currLang", "it");
			host.Execute("load MAINMENU");
			Assert.Contains("text MainMenu_NewGameText: NUOVA PARTITA", game.Output.ToString());
			Assert.Equal("it", SaveMap.GetString("currLang"));
		}

		/// <summary>M7: an entry unlocked by its second topic, as TopicManager sends it during a level.</summary>
		[Fact]
		public void TheWheelspediaOpensOnAnEntryUnlockedByItsSecondTopicAndEscapeClosesOnlyAnOpenOne()
		{
			Host host = game.Start();
			GameObject.Find("Wheelspedia").SendMessage("AddTopic", "EDOAURELIA");
			foreach (string command in new[] { "click MainMenu_Extra", "click Extra_Wheelspedia", "key Escape", "cancel", "key Escape" })
				host.Execute(command);
			// With the output split on "> ", steps[2] follows the Wheelspedia click, steps[4] the
			// cancel and steps[5] the second Escape. Escape with the encyclopedia closed prints no
			// selection.
			string[] steps = game.Output.ToString().Split("> ");
			Assert.Contains("text definition: A friend met on the road, who knows where the Aurelia leads.", steps[2]);
			Assert.Contains("selected: MainMenu_NewGame", steps[4]);
			Assert.DoesNotContain("selected", steps[5]);
		}
	}
}
