using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FMODUnity;
using LanleLia.Text;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
	/// <summary>
	/// The end of the game: Credits on a canvas (the ending, one row per achievement, the credits
	/// text on the canvas that scrolls, the hint, the background card and the credits theme) and
	/// TitleSequenceManager on one of its own (the titles shown after the tutorial). Each keeps its
	/// object only when MissionManager asked for it.
	/// </summary>
	[Scene("CREDITS", 3)]
	public static class CreditsScene
	{
		static Credits credits;
		static TitleSequenceManager titles;

		// The headings the titles show, in TextManager's order, with the names from the credits.
		static readonly string[,] titleCards =
		{
			{ "PublishedBy", "LanleLia Srl" }, { "Disclaimer", "" }, { "CR_ART", "Bruno Caldera" },
			{ "CR_STORY", "Example Writers Studio\nElena Sartori\nFabio Lunardi" }, { "CR_DSYS", "Greta Holloway" },
			{ "CR_ENVART", "Livia Cortesi" }, { "CR_ILLUS", "Simon Delacroix" }, { "CR_RM", "Ivo Marchetti" },
			{ "CR_MUSIC", "Example Sound Studio\nVittorio Ranieri" }, { "CR_SFX", "Derek Holt" }, { "CR_DIR", "Dario Fontanesi" }
		};

		public static void Build()
		{
			TMP_FontAsset arial = new TMP_FontAsset { name = "Arial" };
			GameObject canvas = Kit.UI("CreditsCanvas");
			canvas.AddComponent<Canvas>();
			Credits c = credits = canvas.AddComponent<Credits>();
			c.Background_hintLabel = Label("Background_Hint", canvas.transform, arial);
			c.canvasCredits = (RectTransform)Kit.UI("CanvasCredits", canvas.transform).transform;
			c.endingText = Label("EndingText", c.canvasCredits, arial);
			c.achievementsObj = Enumerable.Range(0, 25).Select(i => Achievement(i, c.canvasCredits)).ToArray();
			c.creditsText = Label("CreditsText", c.canvasCredits, arial);
			c.creditsText.rectTransform.anchoredPosition = new Vector2(0, -400);

			GameObject bg = Kit.Obj("BGgfx", canvas.transform);
			c.BGgfx = bg.AddComponent<MeshRenderer>();
			c.BGgfx.sharedMaterial = new Material(new Shader("Standard"));
			c.cards = Enumerable.Range(1, 12).Select(i => new Texture2D(8, 8) { name = "card" + i }).ToArray();
			c.creditsTheme = Kit.Obj("CreditsTheme", canvas.transform).AddComponent<StudioEventEmitter>();
			c.creditsTheme.Event = "event:/Music/Credits";

			GameObject es = Kit.Obj("EventSystem");
			es.AddComponent<EventSystem>();
			c.multiplatformInputModule = es.AddComponent<MultiplatformInputModule>();
			Kit.Placeholders(c);

			GameObject titleCanvas = Kit.UI("TitleSequence");
			titleCanvas.AddComponent<Canvas>();
			TitleSequenceManager t = titles = titleCanvas.AddComponent<TitleSequenceManager>();
			t.titleGroup = Kit.UI("Title", titleCanvas.transform).AddComponent<CanvasGroup>();
			t.titleGroup.alpha = 0;
			t.headingText = Kit.Text("TitleHeading", t.titleGroup.transform);
			t.namesText = Kit.Text("TitleNames", t.titleGroup.transform);
			t.titleKeys = Enumerable.Range(0, titleCards.GetLength(0)).Select(i => titleCards[i, 0]).ToArray();
			t.titleNames = Enumerable.Range(0, titleCards.GetLength(0)).Select(i => titleCards[i, 1]).ToArray();
		}

		static TextMeshProUGUI Label(string name, Transform parent, TMP_FontAsset arial)
		{
			TextMeshProUGUI t = Kit.Text(name, parent);
			t.gameObject.AddComponent<ChangeFont>().fontArial = arial;
			return t;
		}

		/// <summary>A trophy's row: its title in the language the scene loads in.</summary>
		static GameObject Achievement(int id, Transform parent)
		{
			GameObject row = Kit.UI("Achievement" + id, parent);
			row.AddComponent<Image>();
			((RectTransform)row.transform).anchoredPosition = new Vector2(-240 + id % 5 * 120, -100 - id / 5 * 40);
			Kit.Text("Achievement" + id + "Text", row.transform, TextManager.GetInstance().GetText("ACH_TIT_" + id));
			return row;
		}

		/// <summary>What the player sees and no text says: the scroll, the theme, the card behind, the title up.</summary>
		public static IEnumerable<string> Facts()
		{
			CultureInfo ci = CultureInfo.InvariantCulture;
			if (credits != null && credits.gameObject.activeInHierarchy)
			{
				yield return "credits scroll " + credits.scrollT.ToString("0.00", ci) + " at y " + credits.canvasCredits.anchoredPosition.y.ToString("0", ci);
				yield return "credits theme " + (credits.creditsTheme.IsPlaying() ? "playing at " + credits.creditsTheme.timelinePosition + " ms" : "stopped");
				Material m = credits.BGgfx.sharedMaterial;
				Texture card = m.GetTexture("_DetailAlbedoMap");
				if (card != null)
					yield return "card " + card.name + " alpha " + m.color.a.ToString("0.00", ci) + " at x " + credits.BGgfx.transform.position.x.ToString("0", ci) + (credits.BGgfx.transform.localScale.x < 0 ? " mirrored" : "");
			}
			if (titles != null && titles.gameObject.activeInHierarchy)
				yield return "title " + (titles.titleIndex + 1) + "/" + titles.titleKeys.Length + " alpha " + titles.titleGroup.alpha.ToString("0.00", ci);
		}
	}
}
