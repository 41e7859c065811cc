using System;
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
	/// The main menu: MainMenuManager on a canvas of panels (one CanvasGroup each, named apart,
	/// their rows wired to its handlers and event triggers), the map behind them, the row of cars
	/// SelectCar shows, the event system and the menu's sounds.
	/// </summary>
	[Scene("MAINMENU", 1)]
	public static class MainMenuScene
	{
		static MainMenuManager mm;
		static TMP_FontAsset arial;

		public static void Build()
		{
			GameObject canvas = Kit.UI("MainMenuCanvas");
			canvas.AddComponent<Canvas>();
			MainMenuManager m = mm = canvas.AddComponent<MainMenuManager>();
			arial = new TMP_FontAsset { name = "Arial" };

			GameObject es = Kit.Obj("EventSystem");
			m.eventSys = es.AddComponent<EventSystem>();
			es.AddComponent<MultiplatformInputModule>();

			BuildBackground(m, canvas.transform);

			m.MainMenu_canvasGroup = Panel("MainMenu", canvas, new Vector3(-120, 40, 0), 1.2f, true);
			m.MainMenu_newGameButtonText = Row("MainMenu_NewGame", m.MainMenu_canvasGroup, m.MainMenu_NewGameButton);
			m.MainMenu_howToPlayButtonText = Row("MainMenu_HowToPlay", m.MainMenu_canvasGroup, m.MainMenu_HowToPlayButton);
			m.MainMenu_creditsButtonText = Row("MainMenu_Credits", m.MainMenu_canvasGroup, m.MainMenu_CreditsButton);
			m.MainMenu_optionsButtonText = Row("MainMenu_Options", m.MainMenu_canvasGroup, m.MainMenu_OptionsButton);
			m.MainMenu_extraButtonText = Row("MainMenu_Extra", m.MainMenu_canvasGroup, m.MainMenu_ExtraButton);
			m.MainMenu_exitButtonText = Row("MainMenu_Exit", m.MainMenu_canvasGroup, m.MainMenu_ExitButton);

			BuildStartGame(m, canvas);
			BuildOptions(m, canvas);

			m.HowToPlay_canvasGroup = Panel("HowToPlay", canvas, new Vector3(80, -60, 0), 1.5f, false);
			m.HowToPlay_pageButtonText = Row("HowToPlay_Page", m.HowToPlay_canvasGroup);
			m.HowToPlay_mainMenuButtonText = Row("HowToPlay_MainMenu", m.HowToPlay_canvasGroup, m.HowToPlay_MainMenuButton);
			m.HowToPlay_images = Enumerable.Range(1, 3).Select(i => Kit.UI("HowToPlay_Image" + i, m.HowToPlay_canvasGroup.transform).AddComponent<RawImage>()).ToArray();
			m.HowToPlay_instructionTitleText = Label("HowToPlay_InstructionTitle", m.HowToPlay_canvasGroup.transform);
			m.HowToPlay_instructionText = Label("HowToPlay_Instruction", m.HowToPlay_canvasGroup.transform);

			m.Credits_canvasGroup = Panel("Credits", canvas, new Vector3(200, 120, 0), 0.8f, false);
			m.Credits_mainMenuButtonText = Row("Credits_MainMenu", m.Credits_canvasGroup, m.Credits_MainMenuButton);
			m.Credits_scrollRect = Kit.UI("Credits_Scroll", m.Credits_canvasGroup.transform).AddComponent<ScrollRect>();
			m.Credits_creditsText = Label("Credits_CreditsText", m.Credits_scrollRect.transform);
			m.Credits_scrollRect.content = (RectTransform)m.Credits_creditsText.transform;
			m.Credits_versionText = Label("Credits_Version", m.Credits_canvasGroup.transform);

			m.ConfirmExit_canvasGroup = Panel("ConfirmExit", canvas, new Vector3(-120, 40, 0), 1.2f, false);
			m.ConfirmExit_explanationText = Label("ConfirmExit_Explanation", m.ConfirmExit_canvasGroup.transform);
			m.ConfirmExit_noButtonText = Row("ConfirmExit_No", m.ConfirmExit_canvasGroup, () => m.ConfirmExit_ConfirmButton(false));
			m.ConfirmExit_yesButtonText = Row("ConfirmExit_Yes", m.ConfirmExit_canvasGroup, () => m.ConfirmExit_ConfirmButton(true));

			m.ConfirmErase_canvasGroup = Panel("ConfirmErase", canvas, new Vector3(-40, -20, 0), 1.3f, false);
			m.ConfirmErase_explanationText = Label("ConfirmErase_Explanation", m.ConfirmErase_canvasGroup.transform);
			m.ConfirmErase_noButtonText = Row("ConfirmErase_No", m.ConfirmErase_canvasGroup, () => m.ConfirmErase_ConfirmButton(false));
			m.ConfirmErase_yesButtonText = Row("ConfirmErase_Yes", m.ConfirmErase_canvasGroup, () => m.ConfirmErase_ConfirmButton(true));

			m.Extra_canvasGroup = Panel("Extra", canvas, new Vector3(150, 0, 0), 1.1f, false);
			m.Extra_blackWhiteButtonText = Row("Extra_BlackWhite", m.Extra_canvasGroup, m.Extra_BlackWhiteMode);
			m.Extra_1978ButtonText = Row("Extra_1978", m.Extra_canvasGroup, m.Extra_1978Mode);
			m.Extra_ScenicModeButtonText = Row("Extra_ScenicMode", m.Extra_canvasGroup, m.Extra_ScenicMode);
			m.Extra_MapButtonText = Row("Extra_Map", m.Extra_canvasGroup, m.Extra_MapMode);
			m.Extra_Wheelspedia = Row("Extra_Wheelspedia", m.Extra_canvasGroup, m.Extra_WheelspediaOpen);
			m.Extra_Wheelspedia.text = "Wheelspedia";
			m.Extra_mainMenuButtonText = Row("Extra_MainMenu", m.Extra_canvasGroup, m.Extra_MainMenuButton);
			m.Extra_MapHintImage = MapHint("Extra_MapHint", m.Extra_canvasGroup.transform);
			m.Extra_MapHintPS4Image = MapHint("Extra_MapHintPS4", m.Extra_canvasGroup.transform);
			m.Extra_MapHintXBONEImage = MapHint("Extra_MapHintXBONE", m.Extra_canvasGroup.transform);
			m.Extra_zoomValues = new[] { new Vector3(1, 1, 1), new Vector3(2, 2, 1), new Vector3(4, 4, 1) };
			m.Extra_zoomPositionBounds = new[] { new Vector2(100, 60), new Vector2(400, 240), new Vector2(1000, 600) };

			GameObject sounds = Kit.Obj("Sounds", canvas.transform);
			m.Sound_changeSelection = Emitter("event:/Menu/ChangeSelection", sounds.transform);
			m.Sound_confirm = Emitter("event:/Menu/Confirm", sounds.transform);
			m.Sound_carColor = Emitter("event:/Menu/CarColor", sounds.transform);
			m.Sound_carChange = Emitter("event:/Menu/CarChange", sounds.transform);
			m.Sound_typePlayer = Emitter("event:/Menu/Type", sounds.transform);
			m.Sound_backgroundMusic = Emitter("event:/Music/MainMenu", sounds.transform);
			m.Sound_musicStartsAt = 4000;

			Kit.Placeholders(m);
		}

		static void BuildBackground(MainMenuManager m, Transform canvas)
		{
			m.Background_canvasGroup = Kit.UI("Background", canvas).AddComponent<CanvasGroup>();
			Transform bg = m.Background_canvasGroup.transform;
			m.Background_image = Kit.UI("Background_Map", bg).AddComponent<Image>();
			m.Background_mapCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);
			m.Background_box = Kit.UI("Background_Box", bg).AddComponent<Image>();
			m.Background_logo = Kit.UI("Background_Logo", bg).AddComponent<Image>();
			AnimText logo = m.Background_logo.gameObject.AddComponent<AnimText>();
			logo.logo = m.Background_logo;
			logo.spritesSR = Enumerable.Range(1, 3).Select(i => new Sprite { name = "logo" + i }).ToArray();
			m.Background_hintLabel = Label("Background_Hint", bg);
			Kit.UI("Background_Fade", bg).AddComponent<Image>().gameObject.AddComponent<UIFadeInOut>();

			m.Postcard_canvasGroup = Kit.UI("Postcard", bg).AddComponent<CanvasGroup>();
			m.Postcard_canvasGroup.alpha = 0;
			m.Postcard_Roma = Kit.UI("Postcard_Roma", m.Postcard_canvasGroup.transform);
			m.Postcard_Civitavecchia = Kit.UI("Postcard_Civitavecchia", m.Postcard_canvasGroup.transform);
			m.Postcard_Bracciano = Kit.UI("Postcard_Bracciano", m.Postcard_canvasGroup.transform);
		}

		static void BuildStartGame(MainMenuManager m, GameObject canvas)
		{
			CanvasGroup p = m.StartGame_canvasGroup = Panel("StartGame", canvas, new Vector3(40, 80, 0), 1.6f, false);
			m.StartGame_chooseCarButtonText = Row("StartGame_ChooseCar", p, m.StartGame_ChooseYourCar);
			m.StartGame_chooseCarConfirmText = Row("StartGame_ChooseCarConfirm", p, m.StartGame_ConfirmCar);
			m.StartGame_chooseCarConfirmText.transform.parent.gameObject.SetActive(false);
			m.StartGame_startGameButtonText = Row("StartGame_StartGame", p, m.StartGame_StartGameMove);
			m.StartGame_StartFromButtonText = Row("StartGame_StartFrom", p);
			Transform from = m.StartGame_StartFromButtonText.transform.parent;
			m.StartGame_StartFromToggleGroup = from.gameObject.AddComponent<ToggleGroup>();
			m.StartGame_StartFromIntroToggle = StartToggle("Intro", p, from, m.StartGame_StartFromIntroChanged);
			m.StartGame_StartFromRomaToggle = StartToggle("Roma", p, from, m.StartGame_StartFromRomaChanged);
			m.StartGame_StartFromCivToggle = StartToggle("Civitavecchia", p, from, m.StartGame_StartFromCivChanged);
			m.StartGame_StartFromBraccianoToggle = StartToggle("Bracciano", p, from, m.StartGame_StartFromBracChanged);
			m.StartGame_mainMenuButtonText = Row("StartGame_MainMenu", p, m.StartGame_MainMenuMove);
			m.StartGame_line = Kit.UI("StartGame_Line", p.transform).AddComponent<RawImage>();
			GameObject bubble = Kit.UI("StartGame_TutorialBubble", p.transform);
			bubble.SetActive(false);
			m.StartGame_dialogueTutorial = Label("StartGame_Tutorial", bubble.transform);

			GameObject stage = Kit.Obj("CarStage");
			m.StartGame_selectCar = Kit.Obj("Cars", stage.transform).AddComponent<SelectCar>();
			m.StartGame_selectCar.defaultCar = Kit.Prefab(Prefabs.Car()).GetComponent<car>();
			Kit.Obj("Turntable", stage.transform).AddComponent<rotateGFX>();
		}

		static void BuildOptions(MainMenuManager m, GameObject canvas)
		{
			CanvasGroup p = m.Options_canvasGroup = Panel("Options", canvas, new Vector3(-200, -80, 0), 1.4f, false);
			TextMeshProUGUI value;
			m.Options_languageButtonText = Option("Options_Language", p, m.Options_LanguageButton, m.Options_LanguageValueButton, out value);
			m.Options_languageValueButtonText = value;
			m.Options_musicVolumeButtonText = Option("Options_Music", p, m.Options_MusicButton, m.Options_MusicValueButton, out value);
			m.Options_musicVolumeValueButtonText = value;
			m.Options_sfxVolumeButtonText = Option("Options_SFX", p, m.Options_SFXButton, m.Options_SFXValueButton, out value);
			m.Options_sfxVolumeValueButtonText = value;
			m.Options_textSizeButtonText = Option("Options_TextSize", p, null, null, out value);
			m.Options_textSizeValueButtonText = value;
			m.Options_textSpeedButtonText = Option("Options_TextSpeed", p, null, null, out value);
			m.Options_textSpeedValueButtonText = value;
			m.Options_vsyncButtonText = Option("Options_VSync", p, m.Options_VSyncButton, m.Options_VSyncValueButton, out value);
			m.Options_vsyncValueButtonText = value;
			m.Options_qualityButtonText = Option("Options_Quality", p, m.Options_QualityButton, m.Options_QualityValueButton, out value);
			m.Options_qualityValueButtonText = value;
			m.Options_resolutionButtonText = Option("Options_Resolution", p, m.Options_ResolutionButton, m.Options_ResolutionValueButton, out value);
			m.Options_resolutionValueButtonText = value;
			m.Options_fullscreenButtonText = Option("Options_Fullscreen", p, m.Options_FullscreenButton, m.Options_FullscreenValueButton, out value);
			m.Options_fullscreenValueButtonText = value;
			m.Options_editControlsButtonText = Row("Options_EditControls", p, m.Options_EditControlsButton);
			m.Options_deleteSavesButtonText = Row("Options_DeleteSaves", p, m.Options_DeleteSavesButton);
			m.Options_applyButtonText = Row("Options_Apply", p, m.Options_ApplyButton);
			m.Options_mainMenuButtonText = Row("Options_MainMenu", p, m.Options_MainMenuButton);
		}

		/// <summary>A panel: its canvas group, named for OnCancelButton, and where the map stands behind it.</summary>
		static CanvasGroup Panel(string name, GameObject canvas, Vector3 mapPos, float mapScale, bool shown)
		{
			GameObject g = Kit.UI(name, canvas.transform);
			CanvasGroup group = g.AddComponent<CanvasGroup>();
			group.alpha = shown ? 1 : 0;
			group.interactable = group.blocksRaycasts = shown;
			MenuBackgroundPosition pos = g.AddComponent<MenuBackgroundPosition>();
			pos.Map_Pos = mapPos;
			pos.Map_Scale = new Vector3(mapScale, mapScale, 1);
			return group;
		}

		/// <summary>A button row of the panel; its label is the text the manager reads, the row is its parent.</summary>
		static TextMeshProUGUI Row(string name, CanvasGroup panel, Action onClick = null, Transform parent = null)
		{
			Button b = Kit.Button(name, parent ?? panel.transform, onClick);
			b.gameObject.AddComponent<ButtonSelector>();
			Trigger(b.gameObject, panel);
			TextMeshProUGUI label = b.transform.GetChild(0).GetComponent<TextMeshProUGUI>();
			label.gameObject.AddComponent<ChangeFont>().fontArial = arial;
			return label;
		}

		/// <summary>An option row with its value row inside it; the value's label copies the row label's colour.</summary>
		static TextMeshProUGUI Option(string name, CanvasGroup panel, Action onClick, Action onValueClick, out TextMeshProUGUI value)
		{
			TextMeshProUGUI label = Row(name, panel, onClick);
			value = Row(name + "Value", panel, onValueClick, label.transform.parent);
			value.gameObject.AddComponent<CanvasRenderer>();
			value.gameObject.AddComponent<UICopyColor>().copyFrom = label.canvasRenderer;
			return label;
		}

		static void Trigger(GameObject row, CanvasGroup panel)
		{
			MainMenuManager m = mm;
			string canvasName = panel.name;
			Kit.On(row, move: e => m.MoveMenu(e), cancel: () => m.OnCancelButton(canvasName));
		}

		/// <summary>A start point's toggle in the start-from row, one of the row's toggle group.</summary>
		static Toggle StartToggle(string place, CanvasGroup panel, Transform row, UnityEngine.Events.UnityAction<bool> changed)
		{
			string name = "StartGame_From" + place;
			GameObject g = Kit.UI(name, row);
			Toggle t = g.AddComponent<Toggle>();
			t.targetGraphic = g.AddComponent<Image>();
			t.group = mm.StartGame_StartFromToggleGroup;
			t.onValueChanged.AddListener(changed);
			Label(name + "Text", g.transform).text = place;
			Trigger(g, panel);
			return t;
		}

		static TextMeshProUGUI Label(string name, Transform parent)
		{
			TextMeshProUGUI t = Kit.Text(name, parent);
			t.gameObject.AddComponent<ChangeFont>().fontArial = arial;
			return t;
		}

		static RawImage MapHint(string name, Transform parent)
		{
			RawImage hint = Kit.UI(name, parent).AddComponent<RawImage>();
			hint.enabled = false;
			return hint;
		}

		internal static StudioEventEmitter Emitter(string path, Transform parent)
		{
			StudioEventEmitter e = Kit.Obj("Sound_" + path.Substring(path.LastIndexOf('/') + 1), parent).AddComponent<StudioEventEmitter>();
			e.Event = path;
			return e;
		}

		/// <summary>What the player would know that no text shows: menu state, car, start point, locks, levels, display, map.</summary>
		public static IEnumerable<string> Facts()
		{
			if (!mm) yield break;
			yield return "menu: " + mm.m_menuStatus + ", " + mm.m_gameMode + " game";
			yield return "language: " + TextManager.GetInstance().currLang + (mm.Options_languageButtonText.font == arial ? " (Arial font)" : "");
			yield return "car: " + (SelectCar.selectedCar < 0 ? "none" : ((CARS)SelectCar.selectedCar).ToString()) + ", colour " + SelectCar.colorIndex + Painted(mm.StartGame_selectCar);
			Toggle from = new[] { mm.StartGame_StartFromIntroToggle, mm.StartGame_StartFromRomaToggle, mm.StartGame_StartFromCivToggle, mm.StartGame_StartFromBraccianoToggle }.FirstOrDefault(t => t.isOn);
			yield return "start point: " + (from ? from.name.Substring("StartGame_From".Length) : "none");
			string[] locked = mm.GetComponentsInChildren<Selectable>(true).Where(s => !s.interactable).Select(s => s.name).ToArray();
			if (locked.Length > 0) yield return "locked: " + string.Join(", ", locked);
			yield return "volume: music " + Level("bus:/MUSIC") + ", sfx " + Level("bus:/SFX");
			yield return "display: " + UnityEngine.Screen.width + "x" + UnityEngine.Screen.height + (UnityEngine.Screen.fullScreen ? " fullscreen" : " windowed")
				+ ", quality level " + QualitySettings.GetQualityLevel() + ", vsync " + QualitySettings.vSyncCount;
			Transform map = mm.Background_image.transform;
			yield return "map: at " + F(map.localPosition.x) + "," + F(map.localPosition.y) + " scale " + F(map.localScale.x);
			if (mm.m_menuStatus == MenuStatus.credits) yield return "credits scroll: " + F(mm.Credits_scrollRect.verticalNormalizedPosition);
			RawImage page = mm.HowToPlay_images.FirstOrDefault(i => i.gameObject.activeSelf);
			if (mm.m_menuStatus == MenuStatus.howtoplay && page) yield return "how-to-play image: " + page.name;
			yield return "modes: black-and-white " + PaletteManager.blackWhiteMode + ", 1978 " + PaletteManager._1978Mode + ", scenic " + GameClass.scenicMode;
			yield return "mission: scene " + MissionManager.selectedScene + ", from Civitavecchia " + MissionManager.startFromCivitavecchia
				+ ", from Bracciano " + MissionManager.startFromBracciano;
			GameObject postcard = new[] { mm.Postcard_Roma, mm.Postcard_Civitavecchia, mm.Postcard_Bracciano }.FirstOrDefault(g => g.activeSelf);
			if (mm.Postcard_canvasGroup.alpha > 0 && postcard) yield return "postcard: " + postcard.name;
		}

		/// <summary>The colour the car in front shows: its paint's index among its car's colours.</summary>
		static string Painted(SelectCar cars)
		{
			if (cars.currentSelection >= cars.unlockedCars.Count) return "";
			car shown = cars.unlockedCars[cars.currentSelection];
			CARPROPERTIES p = shown.carsProperties[(int)shown.selectedCar];
			return ", painted " + Array.IndexOf(p.carColors, shown.carCollider.GetComponent<Renderer>().materials[p.alternateMaterialIndex[0]].color);
		}

		static string Level(string bus)
		{
			FMOD.Studio.Bus b;
			float v;
			RuntimeManager.StudioSystem.getBus(bus, out b);
			b.getFaderLevel(out v);
			return F(v);
		}

		static string F(float v) { return Math.Round(v, 2).ToString(CultureInfo.InvariantCulture); }
	}
}
