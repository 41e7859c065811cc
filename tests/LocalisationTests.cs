/*
 * Drives the host's LOCALISATION scene through one Play fixture and checks the text each language
 * yields from both text managers. The first test clicks each language in turn and then cycles
 * NextLanguage, matching whole printed lines. The second writes a save before its run and deletes
 * it afterwards. Both tests in the class share the fixture's data folder, so a leftover save.json
 * would change what the other run reads at start-up.
 */
using System.IO;
using Xunit;

namespace Tests
{
	public class LocalisationTests : IClassFixture<Play>
	{
		readonly Play play;
		public LocalisationTests(Play play) { this.play = play; }

		[Fact]
		public void MenuAndPauseTextsComeInEveryLanguage()
		{
			// The four NextLanguage clicks after the direct language clicks are what lead to the
			// StringManager lines checked further down.
			string output = play.Run("click Italiano; click Français; click Español; click Deutsch; click Русский; click NextLanguage; click NextLanguage; click NextLanguage; click NextLanguage", "LOCALISATION");
			Assert.Contains("TextManager en: START GAME | OPTIONS | EXTRAS | CREDITS | EXIT | PAUSE | RESUME GAME | BACK TO MENU", output);
			Assert.Contains("TextManager it: INIZIA GIOCO | OPZIONI | EXTRA | CREDITS | ESCI | PAUSA | RIPRENDI LA PARTITA | TORNA AL MENU", output);
			// The steering controls keep their sides in every language.
			Assert.Contains("| BACK TO MENU | Steer Left | Steer Right\n", output);
			Assert.Contains("| TORNA AL MENU | Sterza a Sinistra | Sterza a Destra\n", output);
			Assert.Contains("TextManager fr: COMMENCER LA PARTIE | OPTIONS | EXTRAS | CRÉDITS | QUITTER | PAUSE | REPRENDRE LA PARTIE | RETOUR AU MENU", output);
			Assert.Contains("TextManager sp: COMIENZA LA PARTIDA | OPCIONES | EXTRAS | CRÉDITOS | SALIR | PAUSA | REINICIAR PARTIDA | VOLVER AL MENÚ", output);
			Assert.Contains("TextManager ge: SPIEL STARTEN | OPTIONEN | EXTRAS | CREDITS | ENDE | PAUSE | SPIEL FORTSETZEN | ZURÜCK ZUM MENÜ", output);
			Assert.Contains("TextManager ru: НАЧАТЬ ИГРУ | НАСТРОЙКИ | ДОП.МАТЕРИАЛЫ | СОЗДАТЕЛИ | ВЫХОД | ПАУЗА | ВЕРНУТЬСЯ В ИГРУ | НАЗАД В МЕНЮ", output);
			Assert.Contains("StringManager English: PAUSE | RESUME GAME | BACK TO MENU", output);
			Assert.Contains("StringManager Italian: PAUSA | RIPRENDI LA PARTITA | TORNA AL MENU", output);
			Assert.Contains("StringManager Spanish: PAUSA | REINICIAR PARTIDA | VOLVER AL MENÚ", output);
			Assert.Contains("StringManager French: PAUSE | REPRENDRE LA PARTIE | RETOUR AU MENU", output);
			// Anchored on "> quit", the command Play.Run appends after the given ones, so this
			// pins the final state: StringManager back at English while the saved currLang stays
			// ru and Language is 10.
			Assert.Contains("StringManager English: PAUSE | RESUME GAME | BACK TO MENU\nsaved: currLang ru, Language 10\n> quit", output);
		}

		[Fact]
		public void ASavedLanguageStringManagerDoesNotCarryReadsAsEnglish()
		{
			string save = Path.Combine(play.dataDir, "save.json");
			// Only the int Language is written, as 15. The expected output has StringManager
			// report English with raw underscored keys until the click saves Language 10 and
			// currLang en.
			File.WriteAllText(save, "{\"ints\":{\"Language\":15}}");
			try
			{
				string output = play.Run("frames 1; click NextLanguage", "LOCALISATION");
				Assert.Contains("StringManager English: PAUSE | RESUME_GAME | BACK_TO_MENU\nsaved: currLang en, Language 10\n", output);
				Assert.Contains("StringManager English: PAUSE | RESUME GAME | BACK TO MENU", output);
				Assert.Contains("StringManager Italian: PAUSA | RIPRENDI LA PARTITA | TORNA AL MENU", output);
			}
			finally { File.Delete(save); }
		}
	}
}
