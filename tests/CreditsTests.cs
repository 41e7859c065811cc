/*
 * Checks what the CREDITS scene records and shows at the end of a run: the ending's letter and
 * number, the count of distinct endings, car unlocks, trophies for endings, cars, time and run
 * flags, and the titles that replace the credits after the tutorial. Each test builds the save and
 * the statics through Load, then reads the printed text and SaveMap directly.
 */
using System;
using LanleLia.Save;
using LanleLia.Text;
using Xunit;

namespace Tests
{
	/// <summary>
	/// CREDITS inside the test process, loaded the way MissionManager loads it: its statics set
	/// (ending, time, car, the run's flags, credits or titles) and the save as earlier runs left it.
	/// </summary>
	[Collection("engine")]
	public class CreditsTests : IClassFixture<InProcess>
	{
		readonly InProcess game;
		public CreditsTests(InProcess game) { this.game = game; }

		/// <summary>
		/// Restarts the host on EDITCONTROLS so Output starts fresh, wipes the save, and lets
		/// earlier write what a past run would have left. Only then does it set the statics and
		/// load CREDITS. The returned text includes the EDITCONTROLS screen.
		/// </summary>
		string Load(bool titles, int ending = 1, int carIndex = 0, float seconds = 1800, Action earlier = null, bool notGame = false, bool silentSage = false)
		{
			game.Start("EDITCONTROLS");
			SaveMap.DeleteAll();
			if (earlier != null) earlier();
			Credits.showCredits = !titles;
			TitleSequenceManager.showTitles = titles;
			MissionManager.selectedEnding = ending;
			MissionManager.completionTime = seconds;
			SelectCar.selectedCar = carIndex;
			car.notGameAchievement = notGame;
			dialogueSystem.silentSageAchievement = silentSage;
			game.Host.Execute("load CREDITS");
			return game.Output.ToString();
		}

		string Last(string prefix)
		{
			// Array.FindLast gives null when no line has the prefix, so an assertion on it then
			// fails against null instead of throwing.
			return Array.FindLast(game.Output.ToString().Split('\n'), l => l.StartsWith(prefix));
		}

		static Action Endings(int from, int to)
		{
			// Both bounds are inclusive: Endings(1, 15) writes ending1 through ending15 as 1.
			return () => { for (int e = from; e <= to; e++) SaveMap.SetInt("ending" + e, 1); };
		}

		[Fact]
		public void TheEndingIsRecordedWithItsCarAndTrophiesThenTheCreditsRollBackToTheMenu()
		{
			// Ending 3, car 5 and 754 seconds. 754 s is 12 whole minutes, which is under fifteen,
			// so BATTICUORE shows. notGame stays false, so Achievement22 does not show.
			string screen = Load(false, 3, 5, 754);
			Assert.Contains("text EndingText: Ending C [1/16]", screen);
			Assert.Contains("text Achievement4Text: ENDING C", screen);
			Assert.Contains("text Achievement24Text: BATTICUORE", screen);
			Assert.DoesNotContain("Achievement22Text", screen);
			Assert.Equal(1, SaveMap.GetInt("ending3"));
			Assert.Equal(1, SaveMap.GetInt("completedEndings"));
			Assert.Equal("unlocked", SaveMap.GetString("LanciaAurelia"));
			Assert.Equal(5, SaveMap.GetInt("LastUsedCar"));
			Assert.True(SaveMap.GetBool("achievement1") && SaveMap.GetBool("achievement4"));
			// While Space is held from the start, the scroll stays at 0. After release the hint
			// and theme appear, and thirty more seconds held end the scroll at y 3430.
			game.Host.Execute("hold Space");
			game.Host.Execute("wait 3");
			Assert.Equal("credits scroll 0.00 at y 0", Last("credits scroll"));
			game.Host.Execute("release Space");
			game.Host.Execute("wait 1");
			Assert.Equal("text Background_Hint: CREDITS", Last("text Background_Hint"));
			Assert.StartsWith("credits theme playing", Last("credits theme"));
			game.Host.Execute("hold Space");
			game.Host.Execute("wait 30");
			game.Host.Execute("release Space");
			game.Host.Execute("wait 1");
			Assert.EndsWith("at y 3430", Last("credits scroll"));
			Assert.Equal("scene: CREDITS", game.Host.Screen()[0]);
			game.Host.Execute("key Space");
			game.Host.Execute("wait 1");
			Assert.Equal("scene: MAINMENU", game.Host.Screen()[0]);
			// A new host started after the map is cleared still reads ending3, so the ending
			// reached the save and not only the map.
			SaveMap.DeleteAll();
			game.Start("EDITCONTROLS");
			Assert.Equal(1, SaveMap.GetInt("ending3"));
		}

		[Fact]
		public void AfterTheTutorialTheTitlesShowInsteadOfTheCreditsAndLeadToTheMenu()
		{
			string screen = Load(true, earlier: () => SaveMap.SetBool("tutorialPlayed", true));
			Assert.Contains("text TitleHeading: Published by", screen);
			Assert.Contains("title 1/11", screen);
			Assert.DoesNotContain("EndingText", screen);
			Assert.Equal(0, SaveMap.GetInt("completedEndings"));
			Assert.False(SaveMap.GetBool("achievement1"));
			game.Host.Execute("wait 5.1");
			Assert.Contains("text TitleHeading: All characters appearing in this work are fictitious.", game.Output.ToString());
			game.Host.Execute("wait 1");
			game.Host.Execute("key Space");
			game.Host.Execute("wait 1.1");
			Assert.Contains("text TitleHeading: Art Direction", game.Output.ToString());
			game.Host.Execute("wait 41");
			Assert.Contains("text TitleHeading: Directed by", game.Output.ToString());
			Assert.Contains("title 11/11", game.Output.ToString());
			game.Host.Execute("wait 5");
			Assert.Equal("scene: MAINMENU", game.Host.Screen()[0]);
		}

		[Fact]
		public void EachEndingCountsOnceFromOneToSixteenAndAllOfThemGiveTheirTrophy()
		{
			// ending0 and ending17 lie outside 1 to 16, and ending2 is already set. Choosing
			// ending 2 therefore leaves only ending1 and ending2 counted: 2/16.
			string screen = Load(false, 2, earlier: () => { Endings(0, 2)(); SaveMap.SetInt("ending17", 1); });
			Assert.Contains("text EndingText: Ending B [2/16]", screen);
			Assert.Equal(2, SaveMap.GetInt("completedEndings"));
			Assert.True(SaveMap.GetBool("achievement3"));

			screen = Load(false, 16, earlier: Endings(1, 15));
			Assert.Contains("text EndingText: Ending P [16/16]", screen);
			Assert.Contains("text Achievement21Text: " + TextManager.GetInstance().GetText("ACH_TIT_21"), screen);
		}

		[Fact]
		public void OnlyTenEndingsUnlockThePoliceCarAndWithItEveryCarGivesTheFullRoster()
		{
			// Unlocks car indices 0 to 11 and makes car 3 the last used, so the rest of the test
			// turns on what happens to car 12.
			Action otherCars = () => { for (int c = 0; c < 12; c++) SaveMap.SetString(((CARS)c).ToString(), "unlocked"); SaveMap.SetInt("LastUsedCar", 3); };
			// Eight earlier endings plus ending 9 make nine. Police stays locked, and LastUsedCar
			// stays 3 even though car 12 was driven.
			string screen = Load(false, 9, 12, earlier: () => { otherCars(); Endings(1, 8)(); });
			Assert.Equal("locked", SaveMap.GetString("Police", "locked"));
			Assert.Equal(3, SaveMap.GetInt("LastUsedCar"));
			Assert.DoesNotContain("Achievement18Text", screen);
			Assert.DoesNotContain("Achievement19Text", screen);

			// Nine earlier endings plus ending 10 make ten. That unlocks Police and records car
			// 12, and with cars 0 to 11 already unlocked it gives Full Roster.
			screen = Load(false, 10, 12, earlier: () => { otherCars(); Endings(1, 9)(); });
			Assert.Equal("unlocked", SaveMap.GetString("Police"));
			Assert.Equal(12, SaveMap.GetInt("LastUsedCar"));
			Assert.Contains("text Achievement18Text: THE POLICE! THE POLICE!", screen);
			Assert.Contains("text Achievement19Text: FULL ROSTER", screen);
		}

		[Fact]
		public void TheQuickGameTrophyCountsWholeMinutesUnderFifteenAndTheRunsFlagsGiveTheirs()
		{
			// 899.9 s is 14 whole minutes and 900 s is 15, so the quick-game trophy stops exactly
			// at fifteen.
			string screen = Load(false, seconds: 899.9f, notGame: true, silentSage: true);
			Assert.Contains("text Achievement24Text: BATTICUORE", screen);
			Assert.Contains("text Achievement22Text: NOT GAME", screen);
			Assert.Contains("text Achievement23Text: SILENT SAGE", screen);

			// Load sets both run flags back to false, so the first load's flags do not carry over.
			screen = Load(false, seconds: 900f);
			screen = screen.Substring(screen.LastIndexOf("> load CREDITS"));
			Assert.DoesNotContain("Achievement24Text", screen);
			Assert.DoesNotContain("Achievement22Text", screen);
			Assert.DoesNotContain("Achievement23Text", screen);
		}
	}
}
