/*
 * Builds the dialogue system's objects and their HUD, and wires them to each other and to the
 * mission manager in mm, so mm must be set before Dialogue runs. The options, balloons and
 * portraits are made as UI objects first, then the expression table, then the sounds, and last the
 * placeholders for any inspector references still empty.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
	public static partial class LevelScene
	{
		static Image Picture(string name, Transform parent)
		{
			return Kit.UI(name, parent).AddComponent<Image>();
		}

		/// <summary>
		/// The dialogue the mission manager reaches from its first Awake (topics, lines, portraits)
		/// on the HUD: three options, the selection bar, a balloon a side and the two portraits.
		/// </summary>
		static void Dialogue(Transform hud, car player)
		{
			GameObject root = Kit.Obj("DIALOGUE");
			dialogueSystem ds = root.AddComponent<dialogueSystem>();
			LinecodeManager lines = root.AddComponent<LinecodeManager>();
			TopicManager topics = root.AddComponent<TopicManager>();
			ExpressionsManager faces = root.AddComponent<ExpressionsManager>();
			mm.ds = ds;
			mm.tm = topics;
			lines.m_gTopicManager = topics;
			ds.linecodeManager = lines;
			ds.expressionsManager = faces;
			ds.missionManager = mm;
			ds.carReference = player;
			ds.driverName = "Lella";
			ds.passengerName = "Olga";
			faces.ds = ds;

			Transform ui = Kit.UI("Dialogue", hud).transform;
			Transform options = Kit.UI("Options", ui).transform;
			// Order matters: index 0 becomes the top option, 1 the default and 2 the bottom, and
			// the text and background arrays below keep that order.
			DialogueOption[] choices = new[] { "OptionTOP", "OptionDEF", "OptionBOT" }.Select(n =>
			{
				DialogueOption o = Kit.UI(n, options).AddComponent<DialogueOption>();
				o.backgroundObject = o.gameObject.AddComponent<Image>();
				o.textObject = Kit.Text(n + "Text", o.transform);
				return o;
			}).ToArray();
			ds.optionTOP = choices[0];
			ds.optionDEF = choices[1];
			ds.optionBOT = choices[2];
			ds.dialogueOptions = choices.Select(o => o.textObject).ToArray();
			ds.dialogueOptionsBG = choices.Select(o => o.backgroundObject).ToArray();
			// The cast holds because Kit.UI always adds a RectTransform.
			ds.selectionGFX = (RectTransform)Picture("Selection", options).transform;
			ds.dialogueLeftBG = new[] { Picture("DriverBalloon", ui) };
			ds.dialogueLeft = new[] { Kit.Text("DriverLine", ds.dialogueLeftBG[0].transform) };
			ds.dialogueRightBG = new[] { Picture("PassengerBalloon", ui) };
			ds.dialogueRight = new[] { Kit.Text("PassengerLine", ds.dialogueRightBG[0].transform) };
			faces.driverPortrait = Picture("DriverPortrait", ui);
			faces.passengerPortrait = Picture("PassengerPortrait", ui);
			// Fifteen characters, each with one blank sprite per expression name, named
			// character_expression.
			faces.charactersExpressions = Enumerable.Range(0, 15).Select(i => new CHARACTERSEXPRESSIONS
			{
				character = (CHARACTERS)i,
				expressions = expressions.Select(e => new EXPRESSIONS { expressionName = e, expressionTexture = new Sprite { name = ((CHARACTERS)i) + "_" + e } }).ToArray()
			}).ToArray();
			// Needs at least one expression name, since it reads index 0.
			faces.driverPortrait.sprite = faces.charactersExpressions[0].expressions[0].expressionTexture;
			faces.driverPortrait.color = faces.passengerPortrait.color = Color.grey;
			Sounds(player, ds);
			// Called last because Placeholders fills only references still empty, so the ones set
			// above are kept.
			Kit.Placeholders(ds);
		}
	}
}
