/*
 * Drives the main menu with scripted commands on a save whose unlocked Wheelspedia topics form a
 * "|"-separated string. The output is split on the "> " prompt, so steps[n] holds what the nth
 * command printed and steps[0] holds whatever came before the first prompt.
 */
using Xunit;

namespace Tests
{
	/// <summary>Job M7's Wheelspedia: opened from the menu's extras on the topics the save has unlocked.</summary>
	public class WheelspediaTests
	{
		[Fact]
		public void M7_WheelspediaOpensOnUnlockedTitlesBrowsesByCategoryAndCloses()
		{
			// Only ROME and FIAT127 are unlocked, so Lancia Aurelia must stay hidden.
			using (Play play = MainMenuTests.With("{\"strings\":{\"Wheelspedia\":\"ROME|FIAT127\"}}"))
			{
				// Clicking Extra_BlackWhite while the Wheelspedia is open must not turn
				// black-and-white on anywhere in the output. Picking the Other category hides
				// Rome, and "click back" puts the selection back on Extra_Wheelspedia.
				string output = play.Run("click MainMenu_Extra; select Extra_Wheelspedia; click; click Extra_BlackWhite; select Other; click; select 5; click back; show");
				string[] steps = output.Split("> ");
				Assert.Contains("text wheelspediaButtonText: Places", steps[3]);
				Assert.Contains("text wheelspediaButtonText: Rome", steps[3]);
				Assert.Contains("text wheelspediaButtonText: Fiat 127", steps[3]);
				Assert.DoesNotContain("Lancia Aurelia", steps[3]);
				Assert.DoesNotContain("modes: black-and-white True", output);
				Assert.Contains("gone text wheelspediaButtonText: Rome", steps[6]);
				Assert.Contains("text definition: A small city car of the seventies, cheap and everywhere.", steps[7]);
				Assert.Contains("selected: Extra_Wheelspedia", steps[8]);
				Assert.DoesNotContain("wheelspediaButtonText", steps[9]);
			}
		}

		[Fact]
		public void WheelspediaShowsAnEntryWhenAnyOfItsTopicsIsUnlockedInTheCurrentLanguage()
		{
			// With currLang "it", titles and definitions come in Italian. DISCOSTOP and
			// LANCIAAURELIA unlock their entries while Roma stays hidden.
			using (Play play = MainMenuTests.With("{\"strings\":{\"currLang\":\"it\",\"Wheelspedia\":\"DISCOSTOP|LANCIAAURELIA\"}}"))
			{
				string output = play.Run("click MainMenu_Extra; click Extra_Wheelspedia; select Events; click; select 3");
				string[] steps = output.Split("> ");
				Assert.Contains("text wheelspediaButtonText: Una notte in discoteca", steps[2]);
				Assert.Contains("text wheelspediaButtonText: Lancia Aurelia", steps[2]);
				Assert.DoesNotContain("wheelspediaButtonText: Roma", steps[2]);
				Assert.Contains("gone text wheelspediaButtonText: Lancia Aurelia", steps[4]);
				Assert.Contains("text definition: Dove finì la notte prima del viaggio.", steps[5]);
			}
		}
	}
}
