using System.Collections.Generic;
using System.IO;
using System.Linq;
using LanleLia.Save;
using LanleLia.Text;
using UnityEngine;

namespace Player
{
	/// <summary>
	/// Localisation: a button for each of TextManager's languages (by its display word) and
	/// StringManager with its lang.csv and its NextLanguage switch; the menu and pause texts both
	/// give, and TextManager's steering controls, are shown in the current language.
	/// </summary>
	[Scene("LOCALISATION", 13)]
	public static class LocalisationScene
	{
		static readonly string[] keys = { "StartGame", "Options", "Extra", "Credits", "Exit", "PAUSE", "RESUME_GAME", "BACK_TO_MENU", "STEER_LEFT", "STEER_RIGHT" };
		static readonly StringManager.StringEnum[] strings = { StringManager.StringEnum.PAUSE, StringManager.StringEnum.RESUME_GAME, StringManager.StringEnum.BACK_TO_MENU };

		public static void Build()
		{
			StringManager manager = Kit.Obj("StringManager").AddComponent<StringManager>();
			manager.translations = new TextAsset(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "lang.csv")));
			Transform canvas = Kit.UI("Canvas").transform;
			canvas.gameObject.AddComponent<Canvas>();
			foreach (string language in TextManager.GetInstance().GetSupportedLanguages())
				Kit.Button(language, canvas, () => TextManager.GetInstance().setLanguageByDisplayWord(language));
			Kit.Button("NextLanguage", canvas, StringManager.NextLanguage);
		}

		public static IEnumerable<string> Facts()
		{
			TextManager texts = TextManager.GetInstance();
			yield return "TextManager " + texts.currLang + ": " + string.Join(" | ", keys.Select(k => texts.GetText(k)));
			yield return "StringManager " + StringManager.getCurrentLanguage() + ": " + string.Join(" | ", strings.Select(StringManager.getString));
			yield return "saved: currLang " + SaveMap.GetString("currLang") + ", Language " + SaveMap.GetInt("Language", -1);
		}
	}
}
