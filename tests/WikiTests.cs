/*
 * Runs wiki lookups with the "WIKI" argument against the local server, which is reached by
 * pointing the proxy variables at it. The Play and server fixtures are built once for the class
 * and shared by its tests. Each assertion reads the label's last logged state, whose lines appear
 * joined by " / ".
 */
using System.Linq;
using Xunit;

namespace Tests
{
	public class WikiTests : IClassFixture<Play>, IClassFixture<WikiServerProcess>
	{
		readonly Play play;

		public WikiTests(Play play, WikiServerProcess server)
		{
			this.play = play;
			// HttpClient reads the lower-case name first; no host is left out of the proxy.
			foreach (string name in new[] { "HTTP_PROXY", "http_proxy" }) play.environment[name] = server.proxy;
			foreach (string name in new[] { "NO_PROXY", "no_proxy" }) play.environment[name] = "";
		}

		/// <summary>
		/// Last throws if no line starts with "gui label:", so each run must log the label at least
		/// once.
		/// </summary>
		static string Log(string output) { return output.Split('\n').Last(l => l.StartsWith("gui label:")); }

		[Fact]
		public void ATypedTitleGivesItsIntroAndAnUnknownOneTheNoDataText()
		{
			// The label keeps earlier searches, so both the first intro and the unknown title's
			// no-data key show, and the intro stops before the History section.
			string log = Log(play.Run("field Rome; gui load data; field Nowhere; gui load data", "WIKI"));
			Assert.Contains("Searching for \"Rome\" in en locale : /  / Rome is the capital of Italy and of the Lazio region, built on both banks of the Tiber. / For centuries it was the heart of an empire", log);
			Assert.DoesNotContain("Tradition", log);
			Assert.EndsWith("Searching for \"Nowhere\" in en locale : /  / wiki_parse_no_data_error", log);
		}

		[Fact]
		public void FirstParagraphKeepsOneLineASectionSkipsTheIntroAndTheLocaleButtonPicksTheWiki()
		{
			// After "gui en", the next search reports the it locale and returns the Italian text
			// for Roma.
			string output = play.Run("field Rome; gui load first paragraph; field Rome#History; gui load data; gui en; field Roma; gui load data; gui clear log; show", "WIKI");
			// Cutting the output at the clear command keeps the label as it stood before the
			// clear, while Log(output) checks that it is empty afterwards.
			string log = Log(output.Substring(0, output.LastIndexOf("> gui clear log")));
			Assert.Contains("built on both banks of the Tiber. /  / Searching for \"Rome#History\" in en locale : /  / Tradition dates the founding of the city to 753 BC. / It became", log);
			Assert.DoesNotContain("For centuries", log);
			Assert.EndsWith("Searching for \"Roma\" in it locale : /  / Roma è la capitale d'Italia e del Lazio, sulle due rive del Tevere. / Per secoli fu il centro di un impero; oggi ospita il governo e, entro le sue mura, la Città del Vaticano.", log);
			Assert.Equal("gui label:", Log(output));
		}

		[Fact]
		public void AGreaterThanSignInTheTextStaysAndTheTagsAfterItGo()
		{
			string log = Log(play.Run("field Via_Aurelia; gui load data", "WIKI"));
			Assert.EndsWith("Its modern course, the state road SS1, passes Civitavecchia, Grosseto and Livorno on its way to France (Roma > Ventimiglia, 698 km).", log);
		}
	}
}
