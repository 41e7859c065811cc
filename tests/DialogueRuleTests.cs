/*
 * Reads LEVEL's dialogue and mission objects directly to check the story rules. These cover which
 * three options are offered, how a picked line gets its comment, how three silences end a
 * conversation, which scene and car come next, and which ending the last leg picks.
 */
using System.Linq;
using LanleLia.Text;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The rules the story rests on, read from LEVEL's objects in the test process: which lines are
	/// offered and answered, the silence rule, where a leg leads and which ending the last one picks.
	/// </summary>
	[Collection("engine")]
	public class DialogueRuleTests : IClassFixture<InProcess>
	{
		readonly InProcess game;
		public DialogueRuleTests(InProcess game) { this.game = game; }

		/// <summary>LEVEL as a leg's end loads it: scene, place and challenge set, and no topic set yet.</summary>
		MissionManager Start(int scene, LOCATIONS location, int challenge)
		{
			MissionManager.nextLevel = true;
			MissionManager.selectedScene = scene;
			MissionManager.startLocation = location;
			MissionManager.challenge = challenge;
			game.Start("LEVEL");
			MissionManager mm = GameObject.Find("MISSION MANAGER").GetComponent<MissionManager>();
			// Called after game.Start, once the MISSION MANAGER object exists to be found.
			mm.tm.InitializeTopicManager();
			return mm;
		}

		[Fact]
		public void TheOptionsAreTheLowestPrioritiesAllowedWithTheSilenceInTheMiddleAndTheCommentAnswersWhatWasJustSaid()
		{
			LinecodeManager lines = Start(1, LOCATIONS.Rome_l0, 1).ds.linecodeManager;
			// With no topic, three lines come back with the silence second. Setting ruin puts the
			// ruin line first, and ruinPassed withdraws it again.
			Assert.Equal(new[] { "S1_LELLA_OLGATRIP", "S1_LELLA_SILENCE", "S1_LELLA_RADIO" }, lines.GetResponseLinecodes("Lella", ""));
			Assert.Equal("", lines.GetCommentLinecode("Lella", ""));
			lines.m_gTopicManager.SetTopicTo("ruin", true);
			Assert.Equal(new[] { "S1_LELLA_RUIN", "S1_LELLA_SILENCE", "S1_LELLA_OLGATRIP" }, lines.GetResponseLinecodes("Lella", ""));
			lines.m_gTopicManager.SetTopicTo("ruinPassed", true);
			Assert.Equal(new[] { "S1_LELLA_OLGATRIP", "S1_LELLA_SILENCE", "S1_LELLA_RADIO" }, lines.GetResponseLinecodes("Lella", ""));

			lines.ResponsePicked("S1_LELLA_OLGATRIP");
			// A comment is handed out once, and the second call returns empty. The picked line
			// then brings WHYNORTH into the options.
			Assert.Equal("S1_OLGA_OLGATRIP", lines.GetCommentLinecode("Lella", ""));
			Assert.Equal("", lines.GetCommentLinecode("Lella", ""));
			Assert.Equal(new[] { "S1_LELLA_WHYNORTH", "S1_LELLA_SILENCE", "S1_LELLA_RADIO" }, lines.GetResponseLinecodes("Lella", ""));
		}

		[Fact]
		public void ThreeSilencesInARowPrintTheSilenceWithACommentAndEndTheConversationOfTheLastComment()
		{
			dialogueSystem ds = Start(1, LOCATIONS.Rome_l0, 1).ds;
			ds.ProcessSelection("S1_LELLA_OLGATRIP");
			game.Host.Execute("wait 4");
			Assert.Equal("Olga: North. Away from Rome.", ds.dialogueRight[0].text);
			Assert.Contains("S1_LELLA_WHYNORTH", ds.linecodeManager.GetResponseLinecodes("Lella", ""));
			// The second silence leaves nothing printing. Only the third prints both speakers'
			// silence and sets olgaTripEnd, which drops WHYNORTH from the options.
			ds.ProcessSelection("S1_LELLA_SILENCE");
			ds.ProcessSelection("S1_LELLA_SILENCE");
			Assert.False(ds.IsStillPrinting());
			ds.ProcessSelection("S1_LELLA_SILENCE");
			game.Host.Execute("wait 2");
			Assert.Equal("Lella: ...", ds.dialogueLeft[0].text);
			Assert.Equal("Olga: ...", ds.dialogueRight[0].text);
			Assert.True(ds.linecodeManager.IsTopicPresent("olgaTripEnd"));
			Assert.DoesNotContain("S1_LELLA_WHYNORTH", ds.linecodeManager.GetResponseLinecodes("Lella", ""));
		}

		[Fact]
		public void TheNextSceneFollowsTheSwitchesAndTheNextCarIsTheFirstSelectedThatIsNotDriven()
		{
			MissionManager mm = Start(1, LOCATIONS.Rome_l0, 1);
			// Sets each scene in turn, calls NextScene and collects the result. Without switches,
			// 7 maps to 1 and 6 back to 1.
			int[] Next(params int[] scenes) => scenes.Select(s => { MissionManager.selectedScene = s; mm.NextScene(); return MissionManager.selectedScene; }).ToArray();
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 1 }, Next(7, 1, 2, 3, 4, 6));
			mm.tm.SetTopicTo("switchAngelo", true);
			// switchAngelo sends 1 to 4 and 2 to 3. Adding switchEdoardo sends 2 and 4 to 6 and 3
			// to 4.
			Assert.Equal(new[] { 4, 3 }, Next(1, 2));
			mm.tm.SetTopicTo("switchEdoardo", true);
			Assert.Equal(new[] { 6, 6, 4 }, Next(2, 4, 3));

			SelectCar.selectedCar = (int)CARS.Fiat127;
			mm.tm.SetTopicTo("Citroen2cvSelect", true);
			mm.SelectNewCar();
			Assert.Equal((int)CARS.Citroen2cv, SelectCar.selectedCar);
			mm.tm.SetTopicTo("Datsun240zSelect", true);
			// Citroen2cvSelect stays set, but the Citroen is now the current car, so the Datsun is
			// chosen. The Renault follows the same way.
			mm.SelectNewCar();
			Assert.Equal((int)CARS.Datsun240z, SelectCar.selectedCar);
			mm.tm.SetTopicTo("Renault4GTLSelect", true);
			mm.SelectNewCar();
			Assert.Equal((int)CARS.Renault4GTL, SelectCar.selectedCar);
			// Statics outlive the test in the shared engine, so the selection is put back.
			SelectCar.selectedCar = -1;
		}

		[Fact]
		public void TheLastLegEndsInTheLatestEndingLetterSetAndShowsItsTwoPages()
		{
			MissionManager mm = Start(3, LOCATIONS.Piombino_l3, 4);
			foreach (string topic in new[] { "endingB", "endingE", "S3End" })
				mm.tm.SetTopicTo(topic, true);
			mm.StartCoroutine(mm.Ending(LOCATIONS.Viareggio_l5));
			game.Host.Execute("wait 8");
			// endingB and endingE are both set, and E gives ending 5. Its first page shows after 8
			// seconds and its second page 16 seconds later.
			Assert.Equal(5, MissionManager.selectedEnding);
			Assert.Equal(TextManager.GetInstance().GetText("ENDING_E1"), mm.epilogueText.text);
			Assert.True(mm.epilogueText.enabled);
			game.Host.Execute("wait 16");
			Assert.Equal(TextManager.GetInstance().GetText("ENDING_E2"), mm.epilogueText.text);
		}
	}
}
