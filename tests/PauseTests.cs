/*
 * Drives the LEVEL pause menu in host processes and checks its printed state, the values it saves
 * and the save file. The output is read in the parts printed by each show command. The first test
 * reaches LEVEL from the main menu through ToLevel, while the other two start in LEVEL directly.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
	/// <summary>Job L10: the pause menu in LEVEL, reached from the main menu with a save, as a player does.</summary>
	public class PauseTests
	{
		/// <summary>
		/// Ends with "; " so the test's own commands can be appended to it.
		/// </summary>
		const string ToLevel = "click MainMenu_NewGame; click StartGame_StartGame; wait 1.5; ";

		[Fact]
		public void L10_PauseFreezesTheGameItsRowsChangeAndSaveTheSettingsWheelspediaComesBackAndQuitLeadsToTheMenu()
		{
			// Saved steps are out of 5, so MusicVolume 3 is music 0.6 and SFXVolume 2 is sfx 0.4.
			// Text speed shows as 50% plus 10% a step, so TextSpeed 2 is 70%.
			using (Play play = MainMenuTests.With("{\"ints\":{\"MusicVolume\":3,\"SFXVolume\":2,\"Overscan\":4,\"TextSpeed\":2,\"bigText\":0,\"Vibration\":0},\"strings\":{\"Wheelspedia\":\"ROME\"},\"bools\":{\"tutorialPlayed\":true}}"))
			{
				string output = play.Run(ToLevel + "key P; show; move Down; move Right; select Pause_Overscan; move Right; move Right; select Pause_Vibration; move Left; "
					+ "select Pause_TextSize; move Right; click Pause_Wheelspedia; click Pause_Resume; show; click back; show; button Pause; show; key Escape; click Pause_Quit; click Pause_Yes");
				string[] shows = LevelFacts.Shows(output);
				Assert.Contains("pause: paused, time scale 0, buses music 0.6 paused, sfx 0.4 paused, world 1 paused, dialogue hidden, HUD factor 0.00068", shows[1]);
				Assert.Contains("text Pause_ResumeText: RESUME GAME", shows[1]);
				Assert.Contains("text Pause_TextSpeedValue: 70%", shows[1]);
				// The rows stay inert while the encyclopedia is open: clicking Resume there changes nothing.
				Assert.Contains("text backText: BACK TO MENU", shows[2]);
				Assert.Contains("pause: paused", shows[2]);
				Assert.Contains("selected: Pause_TextSize", shows[3]);
				Assert.DoesNotContain("backText", shows[3]);
				Assert.Contains("pause: running, time scale 1, buses music 0.8, sfx 0.4, world 1, dialogue shown, HUD factor 0.0007", shows[4]);
				// Music goes from 3 to 4 with one right. Overscan 4 takes two rights but saves 5,
				// the top step. Vibration and big text each change from 0 to 1 on a single step,
				// whatever its direction.
				Assert.Contains("saved: music 4, sfx 2, big text 1, text speed 2, overscan 5, vibration 1", shows[4]);
				Assert.Contains("scene: MAINMENU", output.Split("> click Pause_Yes")[1]);
				Assert.DoesNotContain("exception", output);
				// Start-up and the menu both load the unlocked entries: each is there once.
				Assert.Contains("\"Wheelspedia\":\"ROME|FIAT127\"", File.ReadAllText(Path.Combine(play.dataDir, "save.json")));
			}
		}

		/// <summary>Started in LEVEL, so only the start-up has read the save.</summary>
		[Fact]
		public void SavedValuesOutOfRangeFallBackStepsStopAtTheEndsAndTextSizeFlips()
		{
			// Out-of-range saved values fall back: MusicVolume -2 and SFXVolume 9 show as 5,
			// TextSpeed 7 shows as 100%, and Overscan 6 shows as 0.
			using (Play play = MainMenuTests.With("{\"ints\":{\"MusicVolume\":-2,\"SFXVolume\":9,\"Overscan\":6,\"TextSpeed\":7},\"strings\":{\"Wheelspedia\":\"ROME\"}}"))
			{
				string output = play.Run("key P; show; move Down; move Right; select Pause_SFX; " + string.Concat(Enumerable.Repeat("move Left; ", 6))
					+ "select Pause_TextSpeed; move Right; select Pause_TextSize; move Left; move Left; move Left; show; key P; show", "LEVEL");
				string[] shows = LevelFacts.Shows(output);
				Assert.Contains("text Pause_MusicValue: 5", shows[1]);
				Assert.Contains("text Pause_SFXValue: 5", shows[1]);
				Assert.Contains("text Pause_TextSpeedValue: 100%", shows[1]);
				Assert.Contains("text Pause_OverscanValue: 0", shows[1]);
				Assert.Contains("HUD factor 0.0006,", shows[1]);
				Assert.Contains("text Pause_MusicValue: 5", shows[2]);
				Assert.Contains("text Pause_SFXValue: 0", shows[2]);
				Assert.Contains("text Pause_TextSpeedValue: 100%", shows[2]);
				Assert.Contains("text Pause_TextSizeValue: Small", shows[2]);
				// Six lefts take SFX from 5 down to 0 and no further. One right leaves text speed
				// at 100%, saved as 5.
				Assert.Contains("buses music 1, sfx 0,", shows[3]);
				Assert.Contains("saved: music 5, sfx 0, big text 0, text speed 5, overscan 0, vibration 0", shows[3]);
				Assert.Contains("\"Wheelspedia\":\"ROME|FIAT127\"", File.ReadAllText(Path.Combine(play.dataDir, "save.json")));
			}
		}

		[Fact]
		public void ResetStopsTheCarAndTheMusicAndEndsThePauseButStaysInTheLevel()
		{
			using (Play play = new Play())
			{
				// The car is driven for 2 seconds before Escape pauses. Reset must leave LEVEL
				// loaded and running, with the car off and the radio stopped.
				string output = play.Run("hold Space; wait 2; key Escape; click Pause_Reset; show; wait 1; show", "--development", "LEVEL");
				string[] shows = LevelFacts.Shows(output);
				Assert.Contains("scene: LEVEL", shows[2]);
				Assert.Matches(@"pause: running, time scale 1, buses music 1, sfx 1, world 1, dialogue hidden, HUD factor [0-9.]+, car off, radio [^ ]+ stopped", shows[2]);
				// The car line is the same a second after the reset, so the car stays still.
				Assert.Equal(LevelFacts.Last(shows[1], "car:"), LevelFacts.Last(shows[2], "car:"));
			}
		}
	}
}
