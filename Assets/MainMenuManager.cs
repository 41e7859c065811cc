/*
 * Runs the title screen. It shows one CanvasGroup panel at a time (main menu, start game, options,
 * how to play, credits, extras, exit and erase confirmations), records the active one in
 * m_menuStatus, and animates a shared background map between poses stored on each panel. Awake
 * reads save data to lock or unlock start cities and extras and resets the static mission state;
 * Start then finds the LanleLiaManager object, loads GameClass parameters, applies them and fills
 * every label through TextManager. Option handlers change only local index fields and labels
 * (music and SFX volume also go to FMOD at once) until ConfirmOptions_ConfirmButton copies them
 * into GameClass, saves and reapplies them. Update drives the free map view, the credits scroll,
 * car-picker input and the per-frame device check that picks the control glyphs shown in hints.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using LanleLia.Save;
using LanleLia.Text;
using LanleLia.Controller;
using TMPro;
using Boo.Lang;

/// <summary>
/// UI events call into this component. Any caller of switchCanvas must set m_menuStatus first,
/// because ResetSelection picks the focused button from that status.
/// </summary>
[System.Serializable]
public class MainMenuManager : MonoBehaviour
{
	/// <summary>
	/// Values are cast to and from the int in GameClass.startFrom, so the declared order fixes
	/// them: Intro 0, Roma 1, Civitavecchia 2, Bracciano 3.
	/// </summary>
	private enum StartFrom
	{
		Intro,
		Roma,
		Civitavecchia,
		Bracciano
	}

	/// <summary>
	/// Wraps an Action as an ICallable so Wheelspedia.Show can call back into this menu. Call
	/// ignores its arguments and returns null.
	/// </summary>
	internal sealed class CloseCallback : ICallable
	{
		private readonly Action action;

		public CloseCallback(Action action)
		{
			this.action = action;
		}

		public object Call(object[] args)
		{
			action();
			return null;
		}
	}

	/// <summary>
	/// Current start point. CheckStartFrom and the four toggle handlers set it, and
	/// StartGame_StartGameMove reads it.
	/// </summary>
	private StartFrom startFrom;

	/// <summary>
	/// Shown as-is in the credits panel by updateTexts.
	/// </summary>
	public string version = "1.0";

	public MenuStatus m_menuStatus;

	public GameMode m_gameMode;

	//Components that grab links
	public EventSystem eventSys;

	public MultiplatformInputModule multiplatformInputModule;

	public TestConsole testConsoleLayout;

	/// <summary>
	/// "KEYBOARD" makes hints use plain key names; any other value becomes a sprite prefix, as in
	/// "PS4_Cross". Update recomputes it every frame.
	/// </summary>
	private string platformName = "KEYBOARD";

	//Constant values
	private readonly int SFX_VOLUMES = 6;

	/// <summary>
	/// Volume lists have six steps, 0 to 5. FMOD receives index / 5, so index 3 sends 0.6.
	/// </summary>
	private readonly int MUSIC_VOLUMES = 6;

	/// <summary>
	/// Matches the six labels, 50% to 100%, built in UpdateOptionsText.
	/// </summary>
	private readonly int TEXT_SPEEDS = 6;

	//Canvas links in Unity editor
	[Header("Background")]
	public CanvasGroup Background_canvasGroup;

	public Image Background_image;

	public Image Background_box;

	public Image Background_logo;

	public TextMeshProUGUI Background_hintLabel;

	public CanvasGroup Postcard_canvasGroup;

	public GameObject Postcard_Roma;

	public GameObject Postcard_Civitavecchia;

	public GameObject Postcard_Bracciano;

	//Background map values
	public AnimationCurve Background_mapCurve;

	[Header("MainMenu")]
	public CanvasGroup MainMenu_canvasGroup;

	public TextMeshProUGUI MainMenu_newGameButtonText;

	public TextMeshProUGUI MainMenu_howToPlayButtonText;

	public TextMeshProUGUI MainMenu_creditsButtonText;

	public TextMeshProUGUI MainMenu_optionsButtonText;

	public TextMeshProUGUI MainMenu_extraButtonText;

	public TextMeshProUGUI MainMenu_exitButtonText;

	[Header("StartGame")]
	public CanvasGroup StartGame_canvasGroup;

	public TextMeshProUGUI StartGame_chooseCarButtonText;

	public TextMeshProUGUI StartGame_chooseCarConfirmText;

	public TextMeshProUGUI StartGame_startGameButtonText;

	public TextMeshProUGUI StartGame_StartFromButtonText;

	public ToggleGroup StartGame_StartFromToggleGroup;

	public Toggle StartGame_StartFromIntroToggle;

	public Toggle StartGame_StartFromRomaToggle;

	public Toggle StartGame_StartFromCivToggle;

	public Toggle StartGame_StartFromBraccianoToggle;

	public TextMeshProUGUI StartGame_mainMenuButtonText;

	public SelectCar StartGame_selectCar;

	public RawImage StartGame_line;

	public TextMeshProUGUI StartGame_dialogueTutorial;

	/// <summary>
	/// Tutorial line index, cycled 0..2 by ChangeColor and reset to 0 when the car changes.
	/// TypeTutorial shows key CAR_COLOR_(line+1).
	/// </summary>
	private int tutorialLine;

	[Header("Options")]
	public CanvasGroup Options_canvasGroup;

	public TextMeshProUGUI Options_languageButtonText;

	public TextMeshProUGUI Options_languageValueButtonText;

	public TextMeshProUGUI Options_musicVolumeButtonText;

	public TextMeshProUGUI Options_musicVolumeValueButtonText;

	public TextMeshProUGUI Options_sfxVolumeButtonText;

	public TextMeshProUGUI Options_sfxVolumeValueButtonText;

	public TextMeshProUGUI Options_textSizeButtonText;

	public TextMeshProUGUI Options_textSizeValueButtonText;

	public TextMeshProUGUI Options_textSpeedButtonText;

	public TextMeshProUGUI Options_textSpeedValueButtonText;

	public TextMeshProUGUI Options_vsyncButtonText;

	public TextMeshProUGUI Options_vsyncValueButtonText;

	public TextMeshProUGUI Options_qualityButtonText;

	public TextMeshProUGUI Options_qualityValueButtonText;

	public TextMeshProUGUI Options_resolutionButtonText;

	public TextMeshProUGUI Options_resolutionValueButtonText;

	public TextMeshProUGUI Options_fullscreenButtonText;

	public TextMeshProUGUI Options_fullscreenValueButtonText;

	public TextMeshProUGUI Options_editControlsButtonText;

	public TextMeshProUGUI Options_deleteSavesButtonText;

	public TextMeshProUGUI Options_applyButtonText;

	public TextMeshProUGUI Options_mainMenuButtonText;

	/// <summary>
	/// Extra objects that HideStandaloneOptions hides together with the standalone-only option
	/// rows.
	/// </summary>
	public GameObject[] Options_dotsToDisable;

	[Header("HowToPlay")]
	public CanvasGroup HowToPlay_canvasGroup;

	public TextMeshProUGUI HowToPlay_pageButtonText;

	public TextMeshProUGUI HowToPlay_mainMenuButtonText;

	public RawImage[] HowToPlay_images;

	public TextMeshProUGUI HowToPlay_instructionTitleText;

	public TextMeshProUGUI HowToPlay_instructionText;

	[Header("Credits")]
	public CanvasGroup Credits_canvasGroup;

	public TextMeshProUGUI Credits_mainMenuButtonText;

	public TextMeshProUGUI Credits_creditsText;

	public ScrollRect Credits_scrollRect;

	public TextMeshProUGUI Credits_versionText;

	[Header("ConfirmExit")]
	public CanvasGroup ConfirmExit_canvasGroup;

	public TextMeshProUGUI ConfirmExit_explanationText;

	public TextMeshProUGUI ConfirmExit_noButtonText;

	public TextMeshProUGUI ConfirmExit_yesButtonText;

	[Header("ConfirmErase")]
	public CanvasGroup ConfirmErase_canvasGroup;

	public TextMeshProUGUI ConfirmErase_explanationText;

	public TextMeshProUGUI ConfirmErase_noButtonText;

	public TextMeshProUGUI ConfirmErase_yesButtonText;

	[Header("Extra")]
	public CanvasGroup Extra_canvasGroup;

	public TextMeshProUGUI Extra_blackWhiteButtonText;

	public TextMeshProUGUI Extra_1978ButtonText;

	public TextMeshProUGUI Extra_MapButtonText;

	public TextMeshProUGUI Extra_ScenicModeButtonText;

	public TextMeshProUGUI Extra_Wheelspedia;

	public Wheelspedia wheelspedia;

	public RawImage Extra_MapHintImage;

	public RawImage Extra_MapHintPS4Image;

	public RawImage Extra_MapHintXBONEImage;

	/// <summary>
	/// True while the map view owns input. Update pans and zooms only then, and OnCancelButton
	/// exits the map instead of leaving the Extra panel.
	/// </summary>
	private bool mapMode;

	/// <summary>
	/// Mouse position from the previous frame; turns right-button drags into pan deltas.
	/// </summary>
	private Vector2 lastMousePosition;

	/// <summary>
	/// Map scale for each zoom step, indexed by Extra_currentZoomValue together with
	/// Extra_zoomPositionBounds, so both arrays need the same length. Entry 0 is the scale used
	/// when the map opens.
	/// </summary>
	public Vector3[] Extra_zoomValues;

	/// <summary>
	/// Half-extents of the allowed map position per zoom step: x and y are clamped to [-bound,
	/// +bound].
	/// </summary>
	public Vector2[] Extra_zoomPositionBounds;

	private int Extra_currentZoomValue;

	public TextMeshProUGUI Extra_mainMenuButtonText;

	[Header("Sounds")]
	public FMODUnity.StudioEventEmitter Sound_changeSelection;

	public FMODUnity.StudioEventEmitter Sound_confirm;

	public FMODUnity.StudioEventEmitter Sound_carColor;

	public FMODUnity.StudioEventEmitter Sound_carChange;

	public FMODUnity.StudioEventEmitter Sound_typePlayer;

	public FMODUnity.StudioEventEmitter Sound_backgroundMusic;

	/// <summary>
	/// Timeline position the background music jumps to right after Start begins playing it.
	/// </summary>
	public int Sound_musicStartsAt;

	//Variables used by multiple functions to reduce the amount of generic code that avoids garbage collection
	private TextManager textManager;

	/// <summary>
	/// The option lists and their indices are rebuilt by UpdateOptionsText and edited by the Move
	/// handlers. They reach GameClass only through ConfirmOptions_ConfirmButton.
	/// </summary>
	private string[] resolutions;

	private int resIndex;

	private string[] supportedLanguages;

	private int langIndex;

	private string[] musicVolumes;

	private int musicIndex;

	private string[] sfxVolumes;

	private int sfxIndex;

	private string[] textSizes;

	private int textSizeIndex;

	private string[] textSpeeds;

	private int textSpeedIndex;

	private string[] vsyncs;

	private int vsyncIndex;

	private string[] qualitys;

	private int qualityIndex;

	private string[] fullscreens;

	private int fullscreenIndex;

	/// <summary>
	/// 1-based page number, kept within 1..howToPlayTotalPages by HowToPlay_PageMove.
	/// </summary>
	private int howToPlayNumberPage = 1;

	private int howToPlayTotalPages = 3;

	//Links to properties	
	private ChangeFont[] changeFontComponents;

	/// <summary>
	/// Set by the first StartGame_StartGameMove call. After that OnCancelButton ignores cancels and
	/// the load is not started again.
	/// </summary>
	private bool gameStarted;

	private ControllerManager linkToControllerManager;

	private WoAInput linkToWoAInput;

	private SaveManager linkToSaveManager;

	/// <summary>
	/// Cooldown in seconds after a zoom step. While it is positive, Update skips zoom and pan
	/// input. The 0.5 it is set to matches the half-second MapLerpTo.
	/// </summary>
	private float waitTime;

	/// <summary>
	/// Set once a right-button drag has moved the map, so the release that ends the drag is not
	/// also read as a zoom click.
	/// </summary>
	private bool wasMoving;

	/// <summary>
	/// Latch on the car-picker selection axis, so one push changes the colour once instead of every
	/// frame.
	/// </summary>
	private bool changingColor;

	/// <summary>
	/// Wires Wheelspedia and the input module, then sets unlocks and the initial focus and clears
	/// statics left from a previous run. It needs a scene object named "Wheelspedia" and eventSys
	/// assigned in the inspector.
	/// </summary>
	public virtual void Awake()
	{
		wheelspedia = (Wheelspedia)GameObject.Find("Wheelspedia").GetComponent(typeof(Wheelspedia));
		// OnEnable is called by hand here, so Wheelspedia is prepared before this menu's Start
		// calls LoadUnlockedEntries on it.
		wheelspedia.OnEnable();
		multiplatformInputModule = (MultiplatformInputModule)this.eventSys.GetComponent(typeof(MultiplatformInputModule));
		CheckStartFrom();
		CheckExtras();
		this.eventSys.SetSelectedGameObject(this.MainMenu_newGameButtonText.transform.parent.gameObject);
		// Returns the mission statics to scene 1 in Rome with every extra mode off.
		InitializeStaticVars();
		// In the editor, the chosen test console replaces the platform name so console glyphs can
		// be previewed. Update repeats this override each frame.
		if (Application.isEditor)
		if (testConsoleLayout == TestConsole.PS4)
		platformName = "PS4";
		else
		if (testConsoleLayout == TestConsole.WiiU)
		platformName = "WIIU";
		else
		if (testConsoleLayout == TestConsole.XboxOne)
		platformName = "XBONE";
		else
		if (testConsoleLayout == TestConsole.Vita)
		platformName = "VITA";
	}

	public virtual void InitializeStaticVars()
	{
		MissionManager.completionTime = 0;
		// Cleared here; Start then applies GameClass.lastUsedCar through SetSelecterCar.
		SelectCar.selectedCar = -1;
		MissionManager.sceneIndex = 1;
		MissionManager.selectedScene = 1;
		MissionManager.nextLevel = true;
		MissionManager.startLocation = LOCATIONS.Rome_l0;
		MissionManager.challenge = 1;
		MissionManager.selectedEnding = 0;
		PaletteManager.isNightTime = false;
		PaletteManager.blackWhiteMode = false;
		PaletteManager._1978Mode = false;
		GameClass.scenicMode = false;
	}

	/// <summary>
	/// Order matters here: LoadParameters fills GameClass before ApplyOptions reads it, and
	/// supportedLanguages must exist before updateTexts indexes it with langIndex.
	/// </summary>
	public virtual void Start()
	{
		Cursor.visible = true;
		Cursor.lockState = CursorLockMode.None;
		this.m_menuStatus = MenuStatus.mainmenu;
		textManager = TextManager.GetInstance();
		// Requires a "LanleLiaManager" object that has ControllerManager, WoAInput and SaveManager
		// attached.
		GameObject lanleLiaManager = GameObject.Find("LanleLiaManager");
		// If no object with that name exists, Find returns null and this line throws.
		linkToControllerManager = (ControllerManager)lanleLiaManager.GetComponent(typeof(ControllerManager));
		linkToWoAInput = (WoAInput)lanleLiaManager.GetComponent(typeof(WoAInput));
		linkToSaveManager = (SaveManager)lanleLiaManager.GetComponent(typeof(SaveManager));
		GameClass.LoadParameters();
		wheelspedia.LoadUnlockedEntries();
		supportedLanguages = textManager.GetSupportedLanguages();
		ApplyOptions();
		// Read after ApplyOptions, which has set currLang from the saved language.
		langIndex = textManager.GetCurrentLanguageIndex();
		updateTexts();
		// Passing true also collects inactive children, so labels on hidden panels switch font
		// too.
		changeFontComponents = this.GetComponentsInChildren<ChangeFont>(true);
		if (textManager.needSpecialFont())
		{
			int i = 0;
			while (i < changeFontComponents.Length)
			{
				changeFontComponents[i].ChangeFontToArial();
				i++;
			}
		}
		this.StartGame_selectCar.SetSelecterCar(GameClass.lastUsedCar);
		// The main menu panel's MenuBackgroundPosition sets the opening map pose without
		// animation.
		MenuBackgroundPosition bgPos = this.MainMenu_canvasGroup.GetComponent<MenuBackgroundPosition>();
		this.Background_image.transform.localPosition = bgPos.Map_Pos;
		this.Background_image.transform.localScale = bgPos.Map_Scale;
		// The music is started first and then moved to Sound_musicStartsAt.
		Sound_backgroundMusic.Play();
		Sound_backgroundMusic.SetTimelinePosition(Sound_musicStartsAt);
	}

	/// <summary>
	/// Locks extras by the number of completed endings: below 3 the 1978 mode, below 4 the map,
	/// below 5 the scenic mode. With 4 endings, for example, only the scenic button is locked. It
	/// only sets interactable to false, so after an erase the buttons are locked again.
	/// </summary>
	public virtual void CheckExtras()
	{
		int endingsCompleted = SaveMap.GetInt("completedEndings");
		if (endingsCompleted < 3)
		this.Extra_1978ButtonText.transform.parent.GetComponent<Selectable>().interactable = false;
		if (endingsCompleted < 4)
		this.Extra_MapButtonText.transform.parent.GetComponent<Selectable>().interactable = false;
		if (endingsCompleted < 5)
		this.Extra_ScenicModeButtonText.transform.parent.GetComponent<Selectable>().interactable = false;
	}

	/// <summary>
	/// Works out the start point and which toggles are visible. The order matters: a stored Intro
	/// first becomes Roma, an unplayed tutorial then forces Intro, and cities not yet reached fall
	/// back to Roma. Example: stored 2 (Civitavecchia), tutorial played, Civitavecchia not reached,
	/// gives Roma.
	/// </summary>
	public virtual void CheckStartFrom()
	{
		// Completing 4 endings opens every city.
		if (SaveMap.GetInt("completedEndings") >= 4)
		{
			SaveMap.SetBool("reachedCivitavecchia", true);
			SaveMap.SetBool("reachedBracciano", true);
		}
		startFrom = (StartFrom)GameClass.startFrom;
		if (startFrom == StartFrom.Intro)
		startFrom = StartFrom.Roma;
		// Before the tutorial is played the Roma toggle is hidden and Intro is forced. The city
		// checks below still hide their toggles but leave Intro in place.
		if (!SaveMap.GetBool("tutorialPlayed"))
		{
			this.StartGame_StartFromRomaToggle.gameObject.SetActive(false);
			startFrom = StartFrom.Intro;
		}
		if (!SaveMap.GetBool("reachedCivitavecchia"))
		{
			this.StartGame_StartFromCivToggle.gameObject.SetActive(false);
			if (startFrom == StartFrom.Civitavecchia)
			startFrom = StartFrom.Roma;
		}
		if (!SaveMap.GetBool("reachedBracciano"))
		{
			this.StartGame_StartFromBraccianoToggle.gameObject.SetActive(false);
			if (startFrom == StartFrom.Bracciano)
			startFrom = StartFrom.Roma;
		}
		// Each of the four values turns exactly one toggle on and the other three off.
		if (startFrom == StartFrom.Intro)
		{
			this.StartGame_StartFromIntroToggle.isOn = true;
			this.StartGame_StartFromRomaToggle.isOn = false;
			this.StartGame_StartFromCivToggle.isOn = false;
			this.StartGame_StartFromBraccianoToggle.isOn = false;
		}
		else
		if (startFrom == StartFrom.Roma)
		{
			this.StartGame_StartFromIntroToggle.isOn = false;
			this.StartGame_StartFromRomaToggle.isOn = true;
			this.StartGame_StartFromCivToggle.isOn = false;
			this.StartGame_StartFromBraccianoToggle.isOn = false;
		}
		else
		if (startFrom == StartFrom.Civitavecchia)
		{
			this.StartGame_StartFromIntroToggle.isOn = false;
			this.StartGame_StartFromRomaToggle.isOn = false;
			this.StartGame_StartFromCivToggle.isOn = true;
			this.StartGame_StartFromBraccianoToggle.isOn = false;
		}
		else
		if (startFrom == StartFrom.Bracciano)
		{
			this.StartGame_StartFromIntroToggle.isOn = false;
			this.StartGame_StartFromRomaToggle.isOn = false;
			this.StartGame_StartFromCivToggle.isOn = false;
			this.StartGame_StartFromBraccianoToggle.isOn = true;
		}
	}

	/// <summary>
	/// Moves the background map between two poses in about half a second, since t grows by twice
	/// the frame time. The curve turns t into the blend factor, and LerpUnclamped lets curve values
	/// outside 0..1 overshoot. The loop stops on the first t at or above 1 without drawing it, so
	/// the last two lines snap to the exact end pose.
	/// </summary>
	public virtual IEnumerator MapLerpTo(Vector3 startPos, Vector3 startScale, Vector3 endPos, Vector3 endScale)
	{
		float t = 0;
		float curveValue = Background_mapCurve.Evaluate(t);
		this.Background_image.transform.localPosition = startPos;
		this.Background_image.transform.localScale = startScale;
		while (t < 1)
		{
			this.Background_image.transform.localPosition = Vector3.LerpUnclamped(startPos, endPos, curveValue);
			this.Background_image.transform.localScale = Vector3.LerpUnclamped(startScale, endScale, curveValue);
			t += Time.deltaTime*2;
			curveValue = Background_mapCurve.Evaluate(t);
			yield return null;
		}
		this.Background_image.transform.localPosition = endPos;
		this.Background_image.transform.localScale = endScale;
	}

	/// <summary>
	/// Each frame handles map input while mapMode is set, the tutorial font size, then the credits
	/// scroll or car-picker input depending on status, then device detection and the hint.
	/// </summary>
	public virtual void Update()
	{
		if (this.mapMode)
		{
			Vector3 localPosition = this.Background_image.transform.localPosition;
			// During the cooldown, input is ignored and only the timer runs down.
			if (this.waitTime <= 0)
			{
				// A fresh right-button press clears the drag flag, so releasing it without moving
				// counts as a zoom click.
				if (Input.GetMouseButtonDown(1))
				this.wasMoving = false;
				// A held Ctrl, a right-button release or the controller triangle advances the
				// zoom, unless the right button was just used to drag.
				if ((Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl) || Input.GetMouseButtonUp(1) || this.linkToControllerManager.TriggeredTriangleButton()) && !this.wasMoving)
				{
					Vector3 newPos = localPosition;
					this.Extra_currentZoomValue++;
					// After the last step the zoom wraps to step 0 and the map recentres on the
					// origin; other steps keep the current position. With three values: index 2
					// becomes 3, then 0.
					if (this.Extra_currentZoomValue == this.Extra_zoomValues.Length)
					{
						this.Extra_currentZoomValue = 0;
						newPos = Vector3.zero;
					}
					StartCoroutine_Auto(MapLerpTo(localPosition, this.Background_image.transform.localScale, newPos, this.Extra_zoomValues[this.Extra_currentZoomValue]));
					this.waitTime = 0.5f;
				}
				// The x component of the zoom scale sets the pan speed: 300 / zoom units per second,
				// so at scale 2 the map pans 150 units per second.
				float zoom = this.Extra_zoomValues[this.Extra_currentZoomValue].x;
				bool hasChanged = false;
				// Each arrow moves the image against its own direction (Left adds to x, Up
				// subtracts from y), which scrolls the view toward the key.
				if (Input.GetKey(KeyCode.LeftArrow))
				{
					localPosition.x += Time.deltaTime*(300/zoom);
					hasChanged = true;
				}
				if (Input.GetKey(KeyCode.RightArrow))
				{
					localPosition.x -= Time.deltaTime*(300/zoom);
					hasChanged = true;
				}
				if (Input.GetKey(KeyCode.UpArrow))
				{
					localPosition.y -= Time.deltaTime*(300/zoom);
					hasChanged = true;
				}
				if (Input.GetKey(KeyCode.DownArrow))
				{
					localPosition.y += Time.deltaTime*(300/zoom);
					hasChanged = true;
				}
				if (Input.GetMouseButton(1))
				{
					// Subtracting (last - current) adds the mouse movement, so the image follows
					// the cursor one unit per pixel at every zoom.
					localPosition -= (Vector3)(this.lastMousePosition - (Vector2)Input.mousePosition);
					hasChanged = true;
				}
				if (hasChanged)
				{
					// Uses the bounds of the current zoom step. A bound of (200, 100) keeps x in
					// -200..200 and y in -100..100.
					localPosition.x = Mathf.Clamp(localPosition.x, -this.Extra_zoomPositionBounds[this.Extra_currentZoomValue].x, this.Extra_zoomPositionBounds[this.Extra_currentZoomValue].x);
					localPosition.y = Mathf.Clamp(localPosition.y, -this.Extra_zoomPositionBounds[this.Extra_currentZoomValue].y, this.Extra_zoomPositionBounds[this.Extra_currentZoomValue].y);
					// A change larger than one unit counts as a drag.
					if ((localPosition - this.Background_image.transform.localPosition).magnitude > 1)
					this.wasMoving = true;
					this.Background_image.transform.localPosition = localPosition;
				}
			}
			else
			{
				this.waitTime -= Time.deltaTime;
			}
			// Updated on every map-mode frame, including cooldown frames, so the first drag frame
			// after a cooldown does not jump.
			lastMousePosition = (Vector2)Input.mousePosition;
			if (this.mapMode)
			if (Input.GetKey(KeyCode.Escape) || Input.GetMouseButtonDown(0) || this.linkToControllerManager.TriggeredCircleButton())
			ExitMapMode();
		}
		// textSize 0 is the small setting; any other value uses the larger font size.
		if (GameClass.textSize == 0)
		this.StartGame_dialogueTutorial.fontSize = 11;
		else
		this.StartGame_dialogueTutorial.fontSize = 18;
		if (this.m_menuStatus == MenuStatus.credits)
		{
			// Scrolls down by 0.01 of the content per second, so going from the top (1) to the
			// bottom (0) takes about 100 seconds.
			this.Credits_scrollRect.verticalNormalizedPosition = this.Credits_scrollRect.verticalNormalizedPosition - Time.deltaTime*0.01f;
		}
		else
		if (this.m_menuStatus == MenuStatus.chooseCar)
		{
			// A left click in the lower half of the screen steps the car left or right, depending
			// on which half of the width it lands in. Clicks in the upper half do nothing here.
			if (Input.GetMouseButtonDown(0))
			{
				if (Input.mousePosition.y < Screen.height/2)
				{
					if (Input.mousePosition.x < Screen.width/2)
					{
						AxisEventData eventData = new AxisEventData(eventSys);
						eventData.moveDir = MoveDirection.Left;
						StartCoroutine_Auto(StartGame_ChooseYourCarMove(eventData));
					}
					else
					{
						AxisEventData eventData = new AxisEventData(eventSys);
						eventData.moveDir = MoveDirection.Right;
						StartCoroutine_Auto(StartGame_ChooseYourCarMove(eventData));
					}
				}
			}
			// Any axis value beyond 0.1 either way changes the colour once. The latch clears only
			// when the axis returns to exactly zero.
			float value = linkToWoAInput.GetSelection();
			if (Mathf.Abs(value) > 0.1f && !this.changingColor)
			{
				ChangeColor();
				this.changingColor = true;
			}
			if (value == 0)
			this.changingColor = false;
		}
		// Any controller gets Xbox One glyphs. GameClass.controls is 0 for a controller and 1 for
		// keyboard.
		if (multiplatformInputModule.m_controlStatus == MultiplatformInputModule.ControlStatus.CONTROLLER)
		{
			platformName = "XBONE";
			GameClass.controls = 0;
		}
		else
		{
			platformName = "KEYBOARD";
			GameClass.controls = 1;
		}
		if (Application.isEditor)
		if (testConsoleLayout == TestConsole.PS4)
		platformName = "PS4";
		else
		if (testConsoleLayout == TestConsole.WiiU)
		platformName = "WIIU";
		else
		if (testConsoleLayout == TestConsole.XboxOne)
		platformName = "XBONE";
		else
		if (testConsoleLayout == TestConsole.Vita)
		platformName = "VITA";
		UpdateHint();
		// Holding Left Shift, C and E together opens the edit-controls scene from any panel.
		if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.C) && Input.GetKey(KeyCode.E))
		Options_EditControlsButton();
	}

	/// <summary>
	/// Builds the confirm hint: "Enter" on keyboard, the Circle sprite on WIIU and the Cross sprite
	/// elsewhere, put into [xxx] of ACCELERATE_X_CONFIRM. It runs every frame and on each panel
	/// switch.
	/// </summary>
	public virtual void UpdateHint()
	{
		string confirmControl = string.Empty;
		if (platformName == "KEYBOARD")
		confirmControl = "Enter";
		else
		if (platformName == "WIIU")
		confirmControl = "<sprite name=\""+platformName+"_Circle\">";
		else
		confirmControl = "<sprite name=\""+platformName+"_Cross\">";
		this.Background_hintLabel.text = this.textManager.GetText("ACCELERATE_X_CONFIRM").Replace("[xxx]", confirmControl);
	}

	/// <summary>
	/// Makes langIndex the current language, refills every label on every panel, then refreshes the
	/// options labels. langIndex must be a valid index into supportedLanguages.
	/// </summary>
	public virtual void updateTexts()
	{
		textManager.setLanguageByDisplayWord(supportedLanguages[langIndex]);
		GameClass.language = textManager.currLang;
		this.MainMenu_newGameButtonText.text = textManager.GetText("New game");
		this.MainMenu_howToPlayButtonText.text = textManager.GetText("HOW_TO_PLAY");
		this.MainMenu_creditsButtonText.text = textManager.GetText("Credits");
		this.MainMenu_optionsButtonText.text = textManager.GetText("Options");
		this.MainMenu_extraButtonText.text = textManager.GetText("Extra");
		UpdateHint();
		this.StartGame_chooseCarButtonText.text = textManager.GetText("ChooseYourCar").ToUpper();
		this.StartGame_startGameButtonText.text = textManager.GetText("StartGame");
		this.StartGame_StartFromButtonText.text = textManager.GetText("StartFrom").ToUpper()+" ";
		this.StartGame_mainMenuButtonText.text = textManager.GetText("Mainmenu");
		this.StartGame_chooseCarConfirmText.text = textManager.GetText("CONFIRM");
		this.HowToPlay_mainMenuButtonText.text = textManager.GetText("Mainmenu");
		// The page number replaces [xxx] in the localized page label.
		this.HowToPlay_pageButtonText.text = textManager.GetText("HOW_TO_PLAY_X_3").Replace("[xxx]", string.Empty + howToPlayNumberPage);
		this.Credits_mainMenuButtonText.text = textManager.GetText("Mainmenu");
		// A run of newlines goes in front of the localized credits, so the text begins lower in
		// the scroll content.
		this.Credits_creditsText.text = "\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n"+textManager.GetCredits();
		this.Credits_versionText.text = version;
		this.Options_applyButtonText.text = textManager.GetText("Apply");
		this.Options_deleteSavesButtonText.text = textManager.GetText("Erase");
		this.Options_mainMenuButtonText.text = textManager.GetText("Mainmenu");
		this.Extra_blackWhiteButtonText.text = textManager.GetText("ModeBlackWhite")+": "+(!PaletteManager.blackWhiteMode ? textManager.GetText("No") : textManager.GetText("Yes"));
		this.Extra_1978ButtonText.text = textManager.GetText("Mode1978")+": "+(!PaletteManager._1978Mode ? textManager.GetText("No") : textManager.GetText("Yes"));
		this.Extra_MapButtonText.text = textManager.GetText("Map");
		this.Extra_ScenicModeButtonText.text = textManager.GetText("ModeScenic")+": "+(!GameClass.scenicMode ? textManager.GetText("No") : textManager.GetText("Yes"));
		this.Extra_mainMenuButtonText.text = textManager.GetText("Mainmenu");
		this.ConfirmErase_noButtonText.text = textManager.GetText("No").ToUpper();
		this.ConfirmErase_yesButtonText.text = textManager.GetText("Yes").ToUpper();
		this.ConfirmErase_explanationText.text = textManager.GetText("QuestionErase");
		this.ConfirmExit_noButtonText.text = textManager.GetText("No").ToUpper();
		this.ConfirmExit_yesButtonText.text = textManager.GetText("Yes").ToUpper();
		this.ConfirmExit_explanationText.text = textManager.GetText("ConfirmExit");
		// The exit and edit-controls labels are set, and the exit button shown, only outside the
		// editor or when no test console is chosen.
		if (!Application.isEditor || testConsoleLayout == TestConsole.None)
		{
			this.MainMenu_exitButtonText.transform.parent.gameObject.SetActive(true);
			this.MainMenu_exitButtonText.text = textManager.GetText("Exit");
			this.Options_editControlsButtonText.text = textManager.GetText("EditControl");
		}
		UpdateOptionsText();
	}

	/// <summary>
	/// Rebuilds every option value list and sets each index from GameClass. Out-of-range values are
	/// replaced by a default and written back to GameClass: volumes 5, text speed 5, quality 1.
	/// Outside the editor, or with no test console, it also builds the resolution, fullscreen,
	/// quality and vsync rows; otherwise it hides them.
	/// </summary>
	public virtual void UpdateOptionsText()
	{
		langIndex = textManager.GetCurrentLanguageIndex();
		this.Options_languageButtonText.text = textManager.GetText("Language");
		this.Options_languageValueButtonText.text = supportedLanguages[langIndex];
		this.Options_sfxVolumeButtonText.text = textManager.GetText("SFX Volume");
		sfxVolumes = new string[SFX_VOLUMES];
		sfxVolumes[0] = "0";
		sfxVolumes[1] = "1";
		sfxVolumes[2] = "2";
		sfxVolumes[3] = "3";
		sfxVolumes[4] = "4";
		sfxVolumes[5] = "5";
		// Example: a stored sfxVolume of 7 gives index 5, and GameClass.sfxVolume becomes 5.
		if (GameClass.sfxVolume >= 0 && GameClass.sfxVolume <= SFX_VOLUMES - 1)
		sfxIndex = GameClass.sfxVolume;
		else
		{
			sfxIndex = 5;
			GameClass.sfxVolume = 5;
		}
		this.Options_sfxVolumeValueButtonText.text = sfxVolumes[sfxIndex];
		this.Options_musicVolumeButtonText.text = textManager.GetText("Music Volume");
		musicVolumes = new string[MUSIC_VOLUMES];
		musicVolumes[0] = "0";
		musicVolumes[1] = "1";
		musicVolumes[2] = "2";
		musicVolumes[3] = "3";
		musicVolumes[4] = "4";
		musicVolumes[5] = "5";
		if (GameClass.musicVolume >= 0 && GameClass.musicVolume <= MUSIC_VOLUMES - 1)
		musicIndex = GameClass.musicVolume;
		else
		{
			musicIndex = 5;
			GameClass.musicVolume = 5;
		}
		this.Options_musicVolumeValueButtonText.text = musicVolumes[musicIndex];
		this.Options_textSizeButtonText.text = textManager.GetText("TXT_SIZE");
		textSizes = new string[2];
		textSizes[0] = textManager.GetText("TXT_SMALL");
		textSizes[1] = textManager.GetText("TXT_BIG");
		if (GameClass.textSize == 0)
		textSizeIndex = 0;
		else
		textSizeIndex = 1;
		this.Options_textSizeValueButtonText.text = textSizes[textSizeIndex];
		this.Options_textSpeedButtonText.text = textManager.GetText("TXT_SPEED");
		textSpeeds = new string[TEXT_SPEEDS];
		textSpeeds[0] = "50%";
		textSpeeds[1] = "60%";
		textSpeeds[2] = "70%";
		textSpeeds[3] = "80%";
		textSpeeds[4] = "90%";
		textSpeeds[5] = "100%";
		if (GameClass.textSpeed >= 0 && GameClass.textSpeed <= TEXT_SPEEDS - 1)
		textSpeedIndex = GameClass.textSpeed;
		else
		{
			textSpeedIndex = TEXT_SPEEDS - 1;
			GameClass.textSpeed = TEXT_SPEEDS - 1;
		}
		this.Options_textSpeedValueButtonText.text = textSpeeds[textSpeedIndex];
		if (!Application.isEditor || testConsoleLayout == TestConsole.None)
		{
			this.Options_resolutionButtonText.text = textManager.GetText("Resolution");
			// Debug builds log every available resolution and the current window size.
			if (Debug.isDebugBuild)
			{
				string text = "RESOLUTIONS\n";
				for (int i = 0; i < Screen.resolutions.Length; i++)
				{
					text += Screen.resolutions[i] + "\n";
				}
				Debug.Log(text);
				Debug.Log("Screen.currentResolution " + Screen.width + "x" + Screen.height);
			}
			Resolution[] screenResolutions = Screen.resolutions;
			resolutions = new string[screenResolutions.Length];
			int index = 0;
			resIndex = -1;
			// A stored 0x0 resolution makes the current screen size the one to match, and a match
			// is copied into GameClass.resolution. Otherwise the stored size is matched.
			if (GameClass.resolution.width == 0 && GameClass.resolution.height == 0)
			{
				for (; index < screenResolutions.Length; index++)
				{
					// If several entries share a width and height, the loop keeps overwriting
					// resIndex, so the last of them is chosen.
					if (Screen.width == screenResolutions[index].width && Screen.height == screenResolutions[index].height)
					resIndex = index;
					resolutions[index] = screenResolutions[index].width+"x"+screenResolutions[index].height;
				}
				if (resIndex > -1)
				GameClass.resolution = screenResolutions[resIndex];
			}
			else
			{
				for (; index < screenResolutions.Length; index++)
				{
					if (GameClass.resolution.width == screenResolutions[index].width && GameClass.resolution.height == screenResolutions[index].height)
					resIndex = index;
					resolutions[index] = screenResolutions[index].width+"x"+screenResolutions[index].height;
				}
			}
			// When nothing matches, the last listed entry is shown.
			if (resIndex == -1)
			resIndex = resolutions.Length - 1;
			this.Options_resolutionValueButtonText.text = resolutions[resIndex];
			this.Options_fullscreenButtonText.text = textManager.GetText("Fullscreen");
			fullscreens = new string[2];
			// Index 0 is Yes and 1 is No; ConfirmOptions_ConfirmButton relies on this order, and
			// vsyncs below uses the same one.
			fullscreens[0] = textManager.GetText("Yes");
			fullscreens[1] = textManager.GetText("No");
			if (GameClass.fullscreen)
			fullscreenIndex = 0;
			else
			fullscreenIndex = 1;
			this.Options_fullscreenValueButtonText.text = fullscreens[fullscreenIndex];
			this.Options_qualityButtonText.text = textManager.GetText("Quality");
			qualitys = new string[3];
			qualitys[0] = textManager.GetText("QualityLow");
			qualitys[1] = textManager.GetText("QualityMedium");
			qualitys[2] = textManager.GetText("QualityHigh");
			if (GameClass.quality >= 0 && GameClass.quality <= 2)
			qualityIndex = GameClass.quality;
			else
			{
				// Quality index 1, the middle label, is the fallback.
				qualityIndex = 1;
				GameClass.quality = 1;
			}
			this.Options_qualityValueButtonText.text = qualitys[qualityIndex];
			this.Options_vsyncButtonText.text = textManager.GetText("VSync");
			vsyncs = new string[2];
			vsyncs[0] = textManager.GetText("Yes");
			vsyncs[1] = textManager.GetText("No");
			if (GameClass.vsync)
			vsyncIndex = 0;
			else
			vsyncIndex = 1;
			this.Options_vsyncValueButtonText.text = vsyncs[vsyncIndex];
		}
		else
		HideStandaloneOptions();
	}

	/// <summary>
	/// Puts platform controls into [xxx] and [yyy] of the current page's title. Keyboard uses key
	/// INSTRUCTIONS_n_TITLE and other platforms INSTRUCTIONS_n_TITLE_CONSOLE. Page 3 on PS4, for
	/// example, gets the PS4_Right and PS4_Square sprites. Page 2 on a console sets only one
	/// control, so [yyy] becomes empty.
	/// </summary>
	public virtual void SetInstructionTitleText()
	{
		string mainControl = string.Empty;
		string secondControl = string.Empty;
		if (howToPlayNumberPage == 1)
		if (platformName == "KEYBOARD")
		mainControl = "Spacebar";
		else
		mainControl = "<sprite name=\""+platformName+"_Cross\">";
		else
		if (howToPlayNumberPage == 2)
		{
			if (platformName == "KEYBOARD")
			{
				mainControl = "Left Arrow";
				secondControl = "Right Arrow";
			}
			else
			mainControl = "<sprite name=\""+platformName+"_Left\">";
		}
		else
		if (howToPlayNumberPage == 3)
		if (platformName == "KEYBOARD")
		{
			mainControl = "Up Arrow";
			secondControl = "Down Arrow";
		}
		else
		{
			mainControl = "<sprite name=\""+platformName+"_Right\">";
			secondControl = "<sprite name=\""+platformName+"_Square\">";
		}
		string titleKey = "INSTRUCTIONS_" + howToPlayNumberPage + "_TITLE_CONSOLE";
		if (platformName == "KEYBOARD")
		titleKey = "INSTRUCTIONS_" + howToPlayNumberPage + "_TITLE";
		this.HowToPlay_instructionTitleText.text = textManager.GetText(titleKey).Replace("[xxx]", mainControl).Replace("[yyy]", secondControl);
	}

	/// <summary>
	/// Called from UpdateOptionsText in the editor when a test console layout is chosen; hides both
	/// the name and value button of each standalone row.
	/// </summary>
	public virtual void HideStandaloneOptions()
	{
		this.Options_resolutionButtonText.transform.parent.gameObject.SetActive(false);
		this.Options_resolutionValueButtonText.transform.parent.gameObject.SetActive(false);
		this.Options_fullscreenButtonText.transform.parent.gameObject.SetActive(false);
		this.Options_fullscreenValueButtonText.transform.parent.gameObject.SetActive(false);
		this.Options_qualityButtonText.transform.parent.gameObject.SetActive(false);
		this.Options_qualityValueButtonText.transform.parent.gameObject.SetActive(false);
		this.Options_vsyncButtonText.transform.parent.gameObject.SetActive(false);
		this.Options_vsyncValueButtonText.transform.parent.gameObject.SetActive(false);
		for (int i = 0; i < Options_dotsToDisable.Length; i++)
		Options_dotsToDisable[i].SetActive(false);
	}

	/// <summary>
	/// Shows the new panel and focuses its default control from m_menuStatus, hides the old one,
	/// then animates the map between the two panels' MenuBackgroundPosition poses if both have one.
	/// Either argument may be null: that side is skipped and the map does not move.
	/// </summary>
	public virtual void switchCanvas(CanvasGroup oldOne, CanvasGroup newOne)
	{
		if (newOne != null)
		{
			showCanvas(newOne);
			ResetSelection();
		}
		if (oldOne != null)
		hideCanvas(oldOne);
		if (newOne != null && oldOne != null)
		{
			MenuBackgroundPosition oldBgPos = oldOne.GetComponent<MenuBackgroundPosition>();
			MenuBackgroundPosition newBgPos = newOne.GetComponent<MenuBackgroundPosition>();
			if (oldBgPos != null && newBgPos != null)
			StartCoroutine_Auto(MapLerpTo(oldBgPos.Map_Pos, oldBgPos.Map_Scale, newBgPos.Map_Pos, newBgPos.Map_Scale));
		}
		UpdateHint();
	}

	public virtual void showCanvas(CanvasGroup newOne)
	{
		newOne.alpha = 1;
		newOne.interactable = true;
		newOne.blocksRaycasts = true;
	}

	public virtual void hideCanvas(CanvasGroup oldOne)
	{
		oldOne.alpha = 0;
		oldOne.interactable = false;
		oldOne.blocksRaycasts = false;
	}

	/// <summary>
	/// t is a rate per second, so t = 2 fades in half a second. The last step can push i past 1,
	/// but Mathf.Lerp clamps, so alpha ends on alphaEnd. There is no yield after that step.
	/// </summary>
	public virtual IEnumerator fadeCanvas(CanvasGroup canv, float alphaStart, float alphaEnd, float t)
	{
		float i = 0;
		float rate = t;
		while (i < 1.0f)
		{
			i += Time.deltaTime*rate;
			canv.alpha = Mathf.Lerp(alphaStart, alphaEnd, i);
			
			if (i < 1.0f)
			yield return null;
		}
	}

	/// <summary>
	/// Same timing as fadeCanvas. The starting volume is read once, when the coroutine starts.
	/// </summary>
	public virtual IEnumerator fadeMusic(AudioSource src, float volumeEnd, float t)
	{
		float volumeStart = src.volume;
		float i = 0;
		float rate = t;
		while (i < 1.0f)
		{
			i += Time.deltaTime*rate;
			src.volume = Mathf.Lerp(volumeStart, volumeEnd, i);
			
			if (i < 1.0f)
			yield return null;
		}
	}

	/// <summary>
	/// Handles cancel for the panel whose GameObject name equals name_Canvas, so panel names must
	/// differ. During car choice, cancel confirms the car instead of leaving, and leaving Options
	/// saves the options as the main-menu button does.
	/// </summary>
	public virtual void OnCancelButton(string name_Canvas)
	{
		if (gameStarted)
		return;
		if (this.MainMenu_canvasGroup.name.Equals(name_Canvas))
		MainMenu_ExitButton();
		else
		if (this.StartGame_canvasGroup.name.Equals(name_Canvas))
		{
			if (m_menuStatus == MenuStatus.chooseCar)
			{
				m_menuStatus = MenuStatus.startgame;
				StartGame_ConfirmCar();
			}
			else
			{
				m_menuStatus = MenuStatus.mainmenu;
				switchCanvas(StartGame_canvasGroup, MainMenu_canvasGroup);
			}
		}
		else
		if (this.ConfirmErase_canvasGroup.name.Equals(name_Canvas))
		{
			m_menuStatus = MenuStatus.options;
			switchCanvas(ConfirmErase_canvasGroup, Options_canvasGroup);
		}
		else
		if (this.ConfirmExit_canvasGroup.name.Equals(name_Canvas))
		{
			m_menuStatus = MenuStatus.mainmenu;
			switchCanvas(ConfirmExit_canvasGroup, MainMenu_canvasGroup);
		}
		else
		if (this.Options_canvasGroup.name.Equals(name_Canvas))
		{
			ConfirmOptions_ConfirmButton(true);
			m_menuStatus = MenuStatus.mainmenu;
			switchCanvas(Options_canvasGroup, MainMenu_canvasGroup);
		}
		else
		if (this.HowToPlay_canvasGroup.name.Equals(name_Canvas))
		{
			m_menuStatus = MenuStatus.mainmenu;
			switchCanvas(HowToPlay_canvasGroup, MainMenu_canvasGroup);
		}
		else
		if (this.Credits_canvasGroup.name.Equals(name_Canvas))
		{
			m_menuStatus = MenuStatus.mainmenu;
			switchCanvas(Credits_canvasGroup, MainMenu_canvasGroup);
		}
		else
		if (this.Extra_canvasGroup.name.Equals(name_Canvas) && !this.mapMode)
		{
			m_menuStatus = MenuStatus.mainmenu;
			switchCanvas(Extra_canvasGroup, MainMenu_canvasGroup);
		}
		if (this.mapMode)
		ExitMapMode();
	}

	/// <summary>
	/// Undoes Extra_MapMode: restores the Extra panel and background decorations, turns off all
	/// three map hints and animates from the current map pose back to the Extra panel's pose.
	/// </summary>
	private void ExitMapMode()
	{
		this.mapMode = false;
		this.Extra_canvasGroup.alpha = 1;
		this.Extra_canvasGroup.interactable = true;
		this.Background_box.enabled = true;
		this.Background_logo.enabled = true;
		this.Background_hintLabel.enabled = true;
		this.Extra_MapHintImage.enabled = false;
		this.Extra_MapHintPS4Image.enabled = false;
		this.Extra_MapHintXBONEImage.enabled = false;
		MenuBackgroundPosition bgPos = this.Extra_canvasGroup.GetComponent<MenuBackgroundPosition>();
		StartCoroutine_Auto(MapLerpTo(this.Background_image.transform.localPosition, this.Background_image.transform.localScale, bgPos.Map_Pos, bgPos.Map_Scale));
	}

	public virtual void Sound_ConfirmButton()
	{
		this.Sound_confirm.Play();
	}

	/// <summary>
	/// Sends a left or right move on an option to its handler by matching the selected object's
	/// name against each button's parent. Up and down give an increment of 0: the sound still plays
	/// and the handler runs with 0. Volumes, text speed and resolution stop at their ends; the
	/// other options wrap.
	/// </summary>
	public virtual void MoveMenu(AxisEventData eventData)
	{
		string currentSelected = eventData.selectedObject.name;
		int increment = 0;
		if (eventData.moveDir == MoveDirection.Left)
		increment = -1;
		else
		if (eventData.moveDir == MoveDirection.Right)
		increment = 1;
		this.Sound_changeSelection.Play();
		if (currentSelected.Equals(this.Options_languageButtonText.transform.parent.gameObject.name))
		Options_LanguageMove(increment);
		else
		if (currentSelected.Equals(this.Options_musicVolumeButtonText.transform.parent.gameObject.name))
		Options_MusicMoveClamped(increment);
		else
		if (currentSelected.Equals(this.Options_sfxVolumeButtonText.transform.parent.gameObject.name))
		Options_SFXMoveClamped(increment);
		else
		if (currentSelected.Equals(this.Options_textSizeButtonText.transform.parent.gameObject.name))
		Options_TextSizeMove(increment);
		else
		if (currentSelected.Equals(this.Options_textSpeedButtonText.transform.parent.gameObject.name))
		Options_TextSpeedMoveClamped(increment);
		else
		if (currentSelected.Equals(this.Options_vsyncButtonText.transform.parent.gameObject.name))
		Options_VSyncMove(increment);
		else
		if (currentSelected.Equals(this.Options_qualityButtonText.transform.parent.gameObject.name))
		Options_QualityMove(increment);
		else
		if (currentSelected.Equals(this.Options_resolutionButtonText.transform.parent.gameObject.name))
		Options_ResolutionMoveClamped(increment);
		else
		if (currentSelected.Equals(this.Options_fullscreenButtonText.transform.parent.gameObject.name))
		Options_FullscreenMove(increment);
		else
		if (currentSelected.Equals(this.HowToPlay_pageButtonText.transform.parent.gameObject.name))
		HowToPlay_PageMove(increment);
		else
		if (currentSelected.Equals(this.StartGame_chooseCarConfirmText.transform.parent.gameObject.name))
		StartCoroutine_Auto(StartGame_ChooseYourCarMove(eventData));
	}

	public virtual void MainMenu_NewGameButton()
	{
		this.m_gameMode = GameMode.normal;
		this.m_menuStatus = MenuStatus.startgame;
		// ConfirmCar resets the car layout and focuses Start game. switchCanvas then moves focus
		// to Choose your car, because the status is startgame.
		StartGame_ConfirmCar();
		switchCanvas(MainMenu_canvasGroup, StartGame_canvasGroup);
	}

	/// <summary>
	/// Unlike the new-game button, this does not reset the car-choice layout.
	/// </summary>
	public virtual void MainMenu_NightModeButton()
	{
		this.m_gameMode = GameMode.night;
		this.m_menuStatus = MenuStatus.startgame;
		switchCanvas(MainMenu_canvasGroup, StartGame_canvasGroup);
	}

	public virtual void MainMenu_HowToPlayButton()
	{
		// How to play always opens on page 1, with only the first image showing.
		this.howToPlayNumberPage = 1;
		this.HowToPlay_pageButtonText.text = textManager.GetText("HOW_TO_PLAY_X_3").Replace("[xxx]", string.Empty + howToPlayNumberPage);
		for (int i = 0; i < HowToPlay_images.Length; i++)
		HowToPlay_images[i].gameObject.SetActive(i == howToPlayNumberPage - 1);
		SetInstructionTitleText();
		this.HowToPlay_instructionText.text = textManager.GetText("INSTRUCTIONS_" + howToPlayNumberPage);
		this.m_menuStatus = MenuStatus.howtoplay;
		switchCanvas(MainMenu_canvasGroup, HowToPlay_canvasGroup);
	}

	public virtual void MainMenu_CreditsButton()
	{
		this.m_menuStatus = MenuStatus.credits;
		// 1 is the top, so the credits start over on each visit.
		this.Credits_scrollRect.verticalNormalizedPosition = 1;
		switchCanvas(MainMenu_canvasGroup, Credits_canvasGroup);
	}

	public virtual void MainMenu_OptionsButton()
	{
		this.m_menuStatus = MenuStatus.options;
		// Refreshes the option indices from GameClass, so edits left unapplied on the last visit
		// show the stored values again.
		updateTexts();
		switchCanvas(MainMenu_canvasGroup, Options_canvasGroup);
	}

	public virtual void MainMenu_ExtraButton()
	{
		this.m_menuStatus = MenuStatus.extra;
		switchCanvas(MainMenu_canvasGroup, Extra_canvasGroup);
	}

	public virtual void MainMenu_ExitButton()
	{
		this.m_menuStatus = MenuStatus.confirmexit;
		switchCanvas(MainMenu_canvasGroup, ConfirmExit_canvasGroup);
	}

	/// <summary>
	/// Swaps the start-game buttons for the car picker: hides the buttons and line, shows and
	/// focuses the confirm button, turns the picker on and restarts the tutorial text at
	/// tutorialLine.
	/// </summary>
	public virtual void StartGame_ChooseYourCar()
	{
		this.m_menuStatus = MenuStatus.chooseCar;
		this.StartGame_startGameButtonText.transform.parent.gameObject.SetActive(false);
		this.StartGame_StartFromButtonText.transform.parent.gameObject.SetActive(false);
		this.StartGame_mainMenuButtonText.transform.parent.gameObject.SetActive(false);
		this.StartGame_chooseCarButtonText.transform.parent.gameObject.SetActive(false);
		this.StartGame_chooseCarConfirmText.transform.parent.gameObject.SetActive(true);
		this.StartGame_line.gameObject.SetActive(false);
		this.eventSys.SetSelectedGameObject(this.StartGame_chooseCarConfirmText.transform.parent.gameObject);
		this.StartGame_selectCar.active = true;
		this.StartGame_dialogueTutorial.transform.parent.gameObject.SetActive(true);
		StopCoroutine("TypeTutorial");
		StartCoroutine("TypeTutorial", this.tutorialLine);
	}

	/// <summary>
	/// Leaves car choice: stores SelectCar.selectedCar as the last used car, turns off the picker
	/// and tutorial, brings back the start-game buttons and focuses Start game.
	/// </summary>
	public virtual void StartGame_ConfirmCar()
	{
		this.m_menuStatus = MenuStatus.startgame;
		this.StartGame_selectCar.active = false;
		this.StartGame_dialogueTutorial.transform.parent.gameObject.SetActive(false);
		StopCoroutine("TypeTutorial");
		GameClass.lastUsedCar = SelectCar.selectedCar;
		this.StartGame_line.gameObject.SetActive(true);
		this.StartGame_chooseCarConfirmText.transform.parent.gameObject.SetActive(false);
		this.StartGame_chooseCarButtonText.transform.parent.gameObject.SetActive(true);
		this.StartGame_startGameButtonText.transform.parent.gameObject.SetActive(true);
		this.StartGame_StartFromButtonText.transform.parent.gameObject.SetActive(true);
		this.StartGame_mainMenuButtonText.transform.parent.gameObject.SetActive(true);
		this.eventSys.SetSelectedGameObject(this.StartGame_startGameButtonText.transform.parent.gameObject);
	}

	public virtual IEnumerator StartGame_ChooseYourCarMove(AxisEventData eventData)
	{
		int direction = 0;
		if (eventData.moveDir == MoveDirection.Left)
		direction = -1;
		else
		if (eventData.moveDir == MoveDirection.Right)
		direction = 1;
		if (direction != 0)
		{
			if (StartGame_selectCar.CanChangeSelection(direction))
			{
				StopCoroutine("TypeTutorial");
				StartCoroutine_Auto(StartGame_selectCar.ChangeSelection(direction, this.StartGame_dialogueTutorial.transform.parent.gameObject));
				Sound_carChange.Play();
				tutorialLine = 0;
				yield return new WaitForSeconds(1);
				if (m_menuStatus == MenuStatus.chooseCar)
				{
					this.StartGame_dialogueTutorial.transform.parent.gameObject.SetActive(true);
					StopCoroutine("TypeTutorial");
					StartCoroutine("TypeTutorial", this.tutorialLine);
				}
			}
		}
		else
		yield return null;
	}

	/// <summary>
	/// Reacts only to a toggle turning on during play. When the ToggleGroup turns the others off
	/// they get false, which is ignored. The choice goes to both startFrom and GameClass.startFrom.
	/// </summary>
	public virtual void StartGame_StartFromIntroChanged(bool newValue)
	{
		if (newValue == true && UnityEngine.Application.isPlaying)
		{
			eventSys.SetSelectedGameObject(StartGame_startGameButtonText.transform.parent.gameObject);
			startFrom = StartFrom.Intro;
			GameClass.startFrom = (int)StartFrom.Intro;
			Sound_confirm.Play();
		}
	}

	public virtual void StartGame_StartFromRomaChanged(bool newValue)
	{
		if (newValue == true && UnityEngine.Application.isPlaying)
		{
			eventSys.SetSelectedGameObject(StartGame_startGameButtonText.transform.parent.gameObject);
			startFrom = StartFrom.Roma;
			GameClass.startFrom = (int)StartFrom.Roma;
			Sound_confirm.Play();
		}
	}

	public virtual void StartGame_StartFromCivChanged(bool newValue)
	{
		if (newValue == true && UnityEngine.Application.isPlaying)
		{
			eventSys.SetSelectedGameObject(StartGame_startGameButtonText.transform.parent.gameObject);
			startFrom = StartFrom.Civitavecchia;
			GameClass.startFrom = (int)StartFrom.Civitavecchia;
			Sound_confirm.Play();
		}
	}

	public virtual void StartGame_StartFromBracChanged(bool newValue)
	{
		if (newValue == true && UnityEngine.Application.isPlaying)
		{
			eventSys.SetSelectedGameObject(StartGame_startGameButtonText.transform.parent.gameObject);
			startFrom = StartFrom.Bracciano;
			GameClass.startFrom = (int)StartFrom.Bracciano;
			Sound_confirm.Play();
		}
	}

	public virtual void ChangeColor()
	{
		this.tutorialLine++;
		if (this.tutorialLine > 2)
		this.tutorialLine = 0;
		Sound_carColor.Play();
		StopCoroutine("TypeTutorial");
		StartCoroutine("TypeTutorial", this.tutorialLine);
		StartGame_selectCar.ChangeColor();
	}

	/// <summary>
	/// Sets the mission start: scene 1 and the Roma postcard by default, scene 7 for Intro, and a
	/// flag plus postcard for each later city. The statics and postcards are set on every call, but
	/// the panels are locked and LoadGame started only on the first.
	/// </summary>
	public virtual void StartGame_StartGameMove()
	{
		MissionManager.selectedScene = 1;
		MissionManager.startFromCivitavecchia = false;
		MissionManager.startFromBracciano = false;
		Postcard_Roma.SetActive(true);
		Postcard_Civitavecchia.SetActive(false);
		Postcard_Bracciano.SetActive(false);
		switch (startFrom)
		{
			case StartFrom.Intro:
			{
				MissionManager.selectedScene = 7;
				break;
			}
			case StartFrom.Roma:
			{
				break;
			}
			case StartFrom.Civitavecchia:
			{
				MissionManager.startFromCivitavecchia = true;
				Postcard_Roma.SetActive(false);
				Postcard_Civitavecchia.SetActive(true);
				Postcard_Bracciano.SetActive(false);
				break;
			}
			case StartFrom.Bracciano:
			{
				MissionManager.startFromBracciano = true;
				Postcard_Roma.SetActive(false);
				Postcard_Civitavecchia.SetActive(false);
				Postcard_Bracciano.SetActive(true);
				break;
			}
		}
		if (!gameStarted)
		{
			gameStarted = true;
			ConfirmErase_canvasGroup.interactable = false;
			ConfirmExit_canvasGroup.interactable = false;
			Credits_canvasGroup.interactable = false;
			HowToPlay_canvasGroup.interactable = false;
			MainMenu_canvasGroup.interactable = false;
			Options_canvasGroup.interactable = false;
			StartGame_canvasGroup.interactable = false;
			this.Background_hintLabel.text = textManager.GetText("Loading");
			MissionManager.showPostcard = true;
			StartCoroutine_Auto(LoadGame());
		}
	}

	/// <summary>
	/// Fades the postcard in over about one second, since alpha grows by the frame time. It then
	/// sets two achievement flags and starts loading "LEVEL" asynchronously without waiting for it.
	/// </summary>
	public virtual IEnumerator LoadGame()
	{
		float alpha = 0;
		while (alpha < 1.0f)
		{
			Postcard_canvasGroup.alpha = alpha;
			alpha += 1.0f*Time.deltaTime;
			alpha = Mathf.Clamp01(alpha);
			yield return null;
		}
		dialogueSystem.silentSageAchievement = true;
		car.notGameAchievement = true;
		SceneManager.LoadSceneAsync("LEVEL");
	}

	public virtual void StartGame_MainMenuMove()
	{
		this.m_menuStatus = MenuStatus.mainmenu;
		switchCanvas(StartGame_canvasGroup, MainMenu_canvasGroup);
	}

	/// <summary>
	/// These handlers move focus from an option's name button to its value button; the ValueButton
	/// handlers below move it back.
	/// </summary>
	public virtual void Options_LanguageButton()
	{
		eventSys.SetSelectedGameObject(Options_languageValueButtonText.transform.parent.gameObject);
	}

	public virtual void Options_MusicButton()
	{
		eventSys.SetSelectedGameObject(Options_musicVolumeValueButtonText.transform.parent.gameObject);
	}

	public virtual void Options_SFXButton()
	{
		eventSys.SetSelectedGameObject(Options_sfxVolumeValueButtonText.transform.parent.gameObject);
	}

	public virtual void Options_VSyncButton()
	{
		eventSys.SetSelectedGameObject(Options_vsyncValueButtonText.transform.parent.gameObject);
	}

	public virtual void Options_QualityButton()
	{
		eventSys.SetSelectedGameObject(Options_qualityValueButtonText.transform.parent.gameObject);
	}

	public virtual void Options_ResolutionButton()
	{
		eventSys.SetSelectedGameObject(Options_resolutionValueButtonText.transform.parent.gameObject);
	}

	public virtual void Options_FullscreenButton()
	{
		eventSys.SetSelectedGameObject(Options_fullscreenValueButtonText.transform.parent.gameObject);
	}

	public virtual void Options_LanguageValueButton()
	{
		eventSys.SetSelectedGameObject(Options_languageButtonText.transform.parent.gameObject);
	}

	public virtual void Options_MusicValueButton()
	{
		eventSys.SetSelectedGameObject(Options_musicVolumeButtonText.transform.parent.gameObject);
	}

	public virtual void Options_SFXValueButton()
	{
		eventSys.SetSelectedGameObject(Options_sfxVolumeButtonText.transform.parent.gameObject);
	}

	public virtual void Options_VSyncValueButton()
	{
		eventSys.SetSelectedGameObject(Options_vsyncButtonText.transform.parent.gameObject);
	}

	public virtual void Options_QualityValueButton()
	{
		eventSys.SetSelectedGameObject(Options_qualityButtonText.transform.parent.gameObject);
	}

	public virtual void Options_ResolutionValueButton()
	{
		eventSys.SetSelectedGameObject(Options_resolutionButtonText.transform.parent.gameObject);
	}

	public virtual void Options_FullscreenValueButton()
	{
		eventSys.SetSelectedGameObject(Options_fullscreenButtonText.transform.parent.gameObject);
	}

	/// <summary>
	/// C# % keeps the sign, so stepping left from 0 gives -1, which is mapped to the last language.
	/// With 4 languages: 0 - 1 gives 3, and 3 + 1 gives 0. Fonts switch for languages that need the
	/// special font, and updateTexts applies the language at once, before Apply.
	/// </summary>
	public virtual void Options_LanguageMove(int increment)
	{
		langIndex = (langIndex + increment)%supportedLanguages.Length;
		if (langIndex == -1)
		langIndex = supportedLanguages.Length - 1;
		this.Options_languageValueButtonText.text = supportedLanguages[langIndex];
		if (textManager.needSpecialFont(supportedLanguages[langIndex]))
		{
			int i = 0;
			while (i < changeFontComponents.Length)
			{
				changeFontComponents[i].ChangeFontToArial();
				i++;
			}
		}
		else
		{
			int i = 0;
			while (i < changeFontComponents.Length)
			{
				changeFontComponents[i].ChangeFontToNormal();
				i++;
			}
		}
		updateTexts();
	}

	/// <summary>
	/// Stops at 0 and 5 and sends index / 5 to FMOD straight away: index 4 sends 0.8.
	/// </summary>
	public virtual void Options_MusicMoveClamped(int increment)
	{
		musicIndex += increment;
		musicIndex = Mathf.Clamp(musicIndex, 0, MUSIC_VOLUMES - 1);
		this.Options_musicVolumeValueButtonText.text = musicVolumes[musicIndex];
		FMODIntegration.SetMusicVolume(1.0f*musicIndex/(MUSIC_VOLUMES - 1));
	}

	/// <summary>
	/// Wrapping variant: stepping right from 5 gives 0, and left from 0 gives 5.
	/// </summary>
	public virtual void Options_MusicMove(int increment)
	{
		musicIndex = (musicIndex + increment)%MUSIC_VOLUMES;
		if (musicIndex == -1)
		musicIndex = MUSIC_VOLUMES - 1;
		this.Options_musicVolumeValueButtonText.text = musicVolumes[musicIndex];
		FMODIntegration.SetMusicVolume(1.0f*musicIndex/(MUSIC_VOLUMES - 1));
	}

	/// <summary>
	/// Same as the music version, for SFX: stops at 0 and 5 and applies index / 5 at once.
	/// </summary>
	public virtual void Options_SFXMoveClamped(int increment)
	{
		this.sfxIndex += increment;
		this.sfxIndex = Mathf.Clamp(this.sfxIndex, 0, this.SFX_VOLUMES - 1);
		this.Options_sfxVolumeValueButtonText.text = sfxVolumes[sfxIndex];
		FMODIntegration.SetSFXVolume(1.0f*this.sfxIndex/(SFX_VOLUMES - 1));
	}

	public virtual void Options_SFXMove(int increment)
	{
		this.sfxIndex = (this.sfxIndex + increment)%SFX_VOLUMES;
		if (this.sfxIndex == -1)
		this.sfxIndex = this.SFX_VOLUMES - 1;
		this.Options_sfxVolumeValueButtonText.text = this.sfxVolumes[this.sfxIndex];
		FMODIntegration.SetSFXVolume(1.0f*this.sfxIndex/(this.SFX_VOLUMES - 1));
	}

	/// <summary>
	/// This and the later Move handlers change only the index and label; the values take effect
	/// when the options are confirmed.
	/// </summary>
	public virtual void Options_TextSizeMove(int increment)
	{
		this.textSizeIndex = (this.textSizeIndex + increment)%this.textSizes.Length;
		if (this.textSizeIndex == -1)
		this.textSizeIndex = this.textSizes.Length - 1;
		this.Options_textSizeValueButtonText.text = this.textSizes[this.textSizeIndex];
	}

	public virtual void Options_TextSpeedMoveClamped(int increment)
	{
		this.textSpeedIndex += increment;
		this.textSpeedIndex = Mathf.Clamp(this.textSpeedIndex, 0, this.TEXT_SPEEDS - 1);
		this.Options_textSpeedValueButtonText.text = this.textSpeeds[this.textSpeedIndex];
	}

	public virtual void Options_TextSpeedMove(int increment)
	{
		this.textSpeedIndex = (this.textSpeedIndex + increment)%this.TEXT_SPEEDS;
		if (this.textSpeedIndex == -1)
		this.textSpeedIndex = this.TEXT_SPEEDS - 1;
		this.Options_textSpeedValueButtonText.text = this.textSpeeds[this.textSpeedIndex];
	}

	public virtual void Options_VSyncMove(int increment)
	{
		this.vsyncIndex = (this.vsyncIndex + increment)%this.vsyncs.Length;
		if (this.vsyncIndex == -1)
		this.vsyncIndex = this.vsyncs.Length - 1;
		this.Options_vsyncValueButtonText.text = this.vsyncs[this.vsyncIndex];
	}

	public virtual void Options_QualityMove(int increment)
	{
		this.qualityIndex = (this.qualityIndex + increment)%this.qualitys.Length;
		if (this.qualityIndex == -1)
		this.qualityIndex = this.qualitys.Length - 1;
		this.Options_qualityValueButtonText.text = this.qualitys[this.qualityIndex];
	}

	public virtual void Options_ResolutionMove(int increment)
	{
		this.resIndex = (this.resIndex + increment)%this.resolutions.Length;
		if (this.resIndex == -1)
		this.resIndex = this.resolutions.Length - 1;
		this.Options_resolutionValueButtonText.text = this.resolutions[this.resIndex];
	}

	/// <summary>
	/// The variant MoveMenu uses, which stops at the first and last resolution.
	/// </summary>
	public virtual void Options_ResolutionMoveClamped(int increment)
	{
		this.resIndex += increment;
		this.resIndex = Mathf.Clamp(this.resIndex, 0, this.resolutions.Length - 1);
		this.Options_resolutionValueButtonText.text = this.resolutions[this.resIndex];
	}

	public virtual void Options_FullscreenMove(int increment)
	{
		this.fullscreenIndex = (this.fullscreenIndex + increment)%this.fullscreens.Length;
		if (this.fullscreenIndex == -1)
		this.fullscreenIndex = this.fullscreens.Length - 1;
		this.Options_fullscreenValueButtonText.text = this.fullscreens[this.fullscreenIndex];
	}

	public virtual void Options_EditControlsButton()
	{
		SceneManager.LoadSceneAsync("EDITCONTROLS");
	}

	/// <summary>
	/// Sets the status before switchCanvas so the erase dialog opens with No focused.
	/// </summary>
	public virtual void Options_DeleteSavesButton()
	{
		this.m_menuStatus = MenuStatus.confirmerase;
		switchCanvas(Options_canvasGroup, ConfirmErase_canvasGroup);
	}

	public virtual void Options_ApplyButton()
	{
		ConfirmOptions_ConfirmButton(true);
	}

	public virtual void Options_MainMenuButton()
	{
		ConfirmOptions_ConfirmButton(true);
		this.m_menuStatus = MenuStatus.mainmenu;
		switchCanvas(Options_canvasGroup, MainMenu_canvasGroup);
	}

	/// <summary>
	/// Wraps between 1 and howToPlayTotalPages: page 3 + 1 gives 1, and page 1 - 1 gives 3. Only
	/// image page - 1 stays visible.
	/// </summary>
	public virtual void HowToPlay_PageMove(int increment)
	{
		this.howToPlayNumberPage += increment;
		if (this.howToPlayNumberPage == 0)
		this.howToPlayNumberPage = this.howToPlayTotalPages;
		else
		if (this.howToPlayNumberPage == this.howToPlayTotalPages + 1)
		this.howToPlayNumberPage = 1;
		this.HowToPlay_pageButtonText.text = textManager.GetText("HOW_TO_PLAY_X_3").Replace("[xxx]", string.Empty + howToPlayNumberPage);
		for (int i = 0; i < this.HowToPlay_images.Length; i++)
		HowToPlay_images[i].gameObject.SetActive(i == howToPlayNumberPage - 1);
		SetInstructionTitleText();
		this.HowToPlay_instructionText.text = textManager.GetText("INSTRUCTIONS_" + howToPlayNumberPage);
	}

	public virtual void HowToPlay_MainMenuButton()
	{
		this.m_menuStatus = MenuStatus.mainmenu;
		switchCanvas(HowToPlay_canvasGroup, MainMenu_canvasGroup);
	}

	public virtual void Credits_MainMenuButton()
	{
		this.m_menuStatus = MenuStatus.mainmenu;
		switchCanvas(Credits_canvasGroup, MainMenu_canvasGroup);
	}

	/// <summary>
	/// true quits the application; false returns to the main menu.
	/// </summary>
	public virtual void ConfirmExit_ConfirmButton(bool choice)
	{
		if (choice)
		{
			Application.Quit();
		}
		else
		{
			this.m_menuStatus = MenuStatus.mainmenu;
			switchCanvas(ConfirmExit_canvasGroup, MainMenu_canvasGroup);
		}
	}

	/// <summary>
	/// After a wipe, defaults are reloaded into GameClass and the option indices rebuilt from them.
	/// Cars are regenerated with car 2 selected, unlocks are checked again, and the defaults are
	/// saved through ConfirmOptions. Both answers return to Options.
	/// </summary>
	public virtual void ConfirmErase_ConfirmButton(bool choice)
	{
		if (choice)
		{
			SaveMap.DeleteAll();
			GameClass.LoadParameters();
			wheelspedia.LoadUnlockedEntries();
			UpdateOptionsText();
			StartGame_selectCar.GenerateCars();
			StartGame_selectCar.SetSelecterCar(2);
			CheckStartFrom();
			CheckExtras();
			ConfirmOptions_ConfirmButton(true);
		}
		this.m_menuStatus = MenuStatus.options;
		switchCanvas(ConfirmErase_canvasGroup, Options_canvasGroup);
	}

	/// <summary>
	/// Each Extra mode button flips its static flag and rewrites its own label as name: Yes or No.
	/// </summary>
	public virtual void Extra_BlackWhiteMode()
	{
		PaletteManager.blackWhiteMode = !PaletteManager.blackWhiteMode;
		Extra_blackWhiteButtonText.text = textManager.GetText("ModeBlackWhite")+": "+(!PaletteManager.blackWhiteMode ? textManager.GetText("No") : textManager.GetText("Yes"));
	}

	public virtual void Extra_1978Mode()
	{
		PaletteManager._1978Mode = !PaletteManager._1978Mode;
		Extra_1978ButtonText.text = textManager.GetText("Mode1978")+": "+(!PaletteManager._1978Mode ? textManager.GetText("No") : textManager.GetText("Yes"));
	}

	public virtual void Extra_ScenicMode()
	{
		GameClass.scenicMode = !GameClass.scenicMode;
		Extra_ScenicModeButtonText.text = textManager.GetText("ModeScenic")+": "+(!GameClass.scenicMode ? textManager.GetText("No") : textManager.GetText("Yes"));
	}

	/// <summary>
	/// The Extra panel stays visible but cannot be used until Wheelspedia calls
	/// Extra_WheelspediaClose through CloseCallback.
	/// </summary>
	public virtual void Extra_WheelspediaOpen()
	{
		this.wheelspedia.Show(new CloseCallback(this.Extra_WheelspediaClose));
		this.Extra_canvasGroup.interactable = false;
	}

	public virtual void Extra_WheelspediaClose()
	{
		this.Extra_canvasGroup.interactable = true;
	}

	/// <summary>
	/// Opens the map at zoom step 0, centred on the origin, hides the Extra panel and the
	/// background decorations and shows the keyboard map hint. Update handles input from then on.
	/// </summary>
	public virtual void Extra_MapMode()
	{
		this.mapMode = true;
		this.lastMousePosition = (Vector2)Input.mousePosition;
		this.Extra_currentZoomValue = 0;
		Vector3 screenPos = Background_image.transform.localPosition;
		StartCoroutine_Auto(MapLerpTo(screenPos, Background_image.transform.localScale, Vector3.zero, Extra_zoomValues[Extra_currentZoomValue]));
		Extra_canvasGroup.alpha = 0;
		Extra_canvasGroup.interactable = false;
		Background_box.enabled = false;
		Background_logo.enabled = false;
		Background_hintLabel.enabled = false;
		Extra_MapHintImage.enabled = true;
	}

	public virtual void Extra_MainMenuButton()
	{
		this.m_menuStatus = MenuStatus.mainmenu;
		switchCanvas(Extra_canvasGroup, MainMenu_canvasGroup);
	}

	/// <summary>
	/// On true, copies the local option indices into GameClass, saves through SaveParameters and
	/// applies them; false does nothing. The resolution comes from its "WxH" label: "1920x1080"
	/// splits on 'x' into 1920 and 1080. The standalone settings are copied only outside the editor
	/// or with no test console.
	/// </summary>
	public virtual void ConfirmOptions_ConfirmButton(bool choice)
	{
		if (choice)
		{
			if (!Application.isEditor || testConsoleLayout == TestConsole.None)
			{
				string[] dimensions = resolutions[resIndex].Split(new char[]{'x'});
				GameClass.resolution.width = int.Parse(dimensions[0]);
				GameClass.resolution.height = int.Parse(dimensions[1]);
				if (fullscreenIndex == 0)
				GameClass.fullscreen = true;
				else
				if (fullscreenIndex == 1)
				GameClass.fullscreen = false;
				GameClass.quality = qualityIndex;
				if (vsyncIndex == 0)
				GameClass.vsync = true;
				else
				if (vsyncIndex == 1)
				GameClass.vsync = false;
			}
			textManager.setLanguageByDisplayWord(supportedLanguages[langIndex]);
			GameClass.language = textManager.currLang;
			GameClass.sfxVolume = sfxIndex;
			GameClass.musicVolume = musicIndex;
			GameClass.textSize = textSizeIndex;
			GameClass.textSpeed = textSpeedIndex;
			GameClass.SaveParameters();
			ApplyOptions();
		}
	}

	/// <summary>
	/// Pushes GameClass settings to the engine. A resolution is set only when both sides are above
	/// 0, and Screen.fullScreen then replaces the true passed to SetResolution. The quality index
	/// maps in reverse to QualitySettings levels: 0 to 2, 1 to 1, 2 to 0; other values leave the
	/// level as it is.
	/// </summary>
	public virtual void ApplyOptions()
	{
		if (GameClass.resolution.width > 0 && GameClass.resolution.height > 0)
		Screen.SetResolution(GameClass.resolution.width, GameClass.resolution.height, true);
		Screen.fullScreen = GameClass.fullscreen;
		if (GameClass.quality == 0)
		QualitySettings.SetQualityLevel(2, true);
		else
		if (GameClass.quality == 1)
		QualitySettings.SetQualityLevel(1, true);
		else
		if (GameClass.quality == 2)
		QualitySettings.SetQualityLevel(0, true);
		QualitySettings.vSyncCount = (!GameClass.vsync ? 0 : 1);
		// Copies the stored language back into TextManager; volumes below are sent as index / 5.
		textManager.currLang = GameClass.language;
		FMODIntegration.SetSFXVolume(1.0f*GameClass.sfxVolume/(SFX_VOLUMES - 1));
		FMODIntegration.SetMusicVolume(1.0f*GameClass.musicVolume/(MUSIC_VOLUMES - 1));
	}

	/// <summary>
	/// Focuses the default control for the current status. chooseCar has no case here, so focus
	/// stays where it is.
	/// </summary>
	public virtual void ResetSelection()
	{
		switch (m_menuStatus)
		{
			case MenuStatus.mainmenu:
			{
				eventSys.SetSelectedGameObject(MainMenu_newGameButtonText.transform.parent.gameObject);
				break;
			}
			case MenuStatus.startgame:
			{
				eventSys.SetSelectedGameObject(StartGame_chooseCarButtonText.transform.parent.gameObject);
				break;
			}
			case MenuStatus.options:
			{
				eventSys.SetSelectedGameObject(Options_languageButtonText.transform.parent.gameObject);
				break;
			}
			case MenuStatus.howtoplay:
			{
				eventSys.SetSelectedGameObject(HowToPlay_pageButtonText.transform.parent.gameObject);
				break;
			}
			case MenuStatus.confirmexit:
			{
				eventSys.SetSelectedGameObject(ConfirmExit_noButtonText.transform.parent.gameObject);
				break;
			}
			case MenuStatus.confirmerase:
			{
				eventSys.SetSelectedGameObject(ConfirmErase_noButtonText.transform.parent.gameObject);
				break;
			}
			case MenuStatus.credits:
			{
				eventSys.SetSelectedGameObject(Credits_mainMenuButtonText.transform.parent.gameObject);
				break;
			}
			case MenuStatus.extra:
			{
				eventSys.SetSelectedGameObject(Extra_blackWhiteButtonText.transform.parent.gameObject);
				break;
			}
		}
	}

	public virtual void TypeTutorial(int line)
	{
		StartGame_dialogueTutorial.text = string.Empty;
		string dialogue = textManager.GetText("CAR_COLOR_" + (line + 1));
		if (line == 0)
		{
			string mainControl;
			string secondControl;
			if (platformName == "KEYBOARD")
			{
				mainControl = "Up Arrow";
				secondControl = "Down Arrow";
			}
			else
			{
				mainControl = "<sprite name=\""+platformName+"_Right\">";
				secondControl = "<sprite name=\""+platformName+"_Square\">";
				dialogue = textManager.GetText("CAR_COLOR_" + (line + 1) + "_CONSOLE");
			}
			dialogue = dialogue.Replace("[XXX]", mainControl).Replace("[YYY]", secondControl);
		}
		// With large text, a newline goes after the first space found in the last 19 characters.
		// For a 50-character text the search starts at 31. If no space is found, -1 + 1 puts the
		// newline at the start. The text must be at least 19 characters long, because the search
		// start cannot be negative.
		if (GameClass.textSize == 1)
		{
			int lastSpacePosition = dialogue.IndexOf(" ", dialogue.Length - 19) + 1;
			dialogue = dialogue.Insert(lastSpacePosition, "\n");
		}
		StartGame_dialogueTutorial.text = dialogue;
	}

	virtual public void Main()
	{
	}
}
