/*
 * Runs the in-game pause menu. Escape, P or the controller's pause button toggle between running
 * and paused, based on Time.timeScale; pausing freezes time, FMOD audio and the dialogue box while
 * the panel shows. Each option is kept as an index or value loaded from GameClass in Start.
 * MoveMenu changes the option whose row is selected when left or right is pressed, and SaveValues
 * writes the values back on resume, quit or reset. Overscan and text size also save at once
 * through SaveMap. Start must run before UpdateLabels, which indexes the arrays that Start builds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Colorful;
using FMODUnity;
using UnityEngine.PostProcessing;
using LanleLia.Save;
using LanleLia.Text;
using LanleLia.Controller;
using TMPro;
 
public class pauseMenu : MonoBehaviour {
	public GameObject pausePanel;
	
	string gfxVendor = string.Empty;
	
	public Kuwahara kuwahara;
	public dialogueSystem ds;
	public EventSystem gameUI;
	public FOVscale fovScale;
	
	public TextMeshProUGUI musicText;
	public TextMeshProUGUI musicValueText;
	public TextMeshProUGUI sfxText;
	public TextMeshProUGUI sfxValueText;
	public TextMeshProUGUI textSizeText;
	public TextMeshProUGUI textSizeValueText;
	public TextMeshProUGUI textSpeedText;
	public TextMeshProUGUI textSpeedValueText;
	public TextMeshProUGUI overscanText;
	public TextMeshProUGUI overscanValueText;
    public TextMeshProUGUI vibrationText;
    public TextMeshProUGUI vibrationValueText;

    public TextMeshProUGUI confirmExitText;
	public TextMeshProUGUI yesText;
	public TextMeshProUGUI noText;

	public CanvasGroup optionCanvas;
	public CanvasGroup confirmExitCanvas;
		
	public StudioEventEmitter Sound_changeSelection;
	public StudioEventEmitter Sound_confirm;
	
	public CanvasGroup scenicHintCanvas;
	/// <summary>
	/// Each option pairs a display array with an index into it, and UpdateLabels reads
	/// array[index], so every index must stay inside its array's bounds.
	/// </summary>
	string[] musicVolumes;
	int musicIndex;
	string[] sfxVolumes;
	int sfxIndex;
	string[] textSizes;
	int textSizeIndex;
	string[] textSpeeds;
	int textSpeedIndex;

    /// <summary>
    /// Overscan is a signed value from -5 to 5, not an array index; Start resets any stored value
    /// outside that range to 0.
    /// </summary>
    int overscanMin = -5;
    int overscanMax = 5;
    int overscanValue;

    int vibrationIndex;
    string[] vibrationValues;

    /// <summary>
    /// Equals the number of entries in textSpeeds and is used as that option's bound instead of the
    /// array length.
    /// </summary>
    readonly int TEXT_SPEEDS = 6;
	
	private Wheelspedia wheelspedia;

	public Button noButton;
	public Button resumeButton;
	public Button quitButton;
	
	/// <summary>
	/// Static, so every pauseMenu instance shares one flag; ActivePause reads it so it only ever
	/// pauses.
	/// </summary>
	[System.NonSerialized]
	public static bool paused = false;
		
	LanleLia.Controller.ControllerManager linkToControllerManager;
	
	/// <summary>
	/// Before the first frame, hides the panel, locks and hides the cursor for play, and applies
	/// the stored mute setting.
	/// </summary>
	public virtual void Awake () {
		pausePanel.SetActive(false);
        wheelspedia = GameObject.Find("Wheelspedia").GetComponent(typeof(Wheelspedia)) as Wheelspedia;
        Cursor.visible = false;
		Cursor.lockState = CursorLockMode.Locked;
		// Keeps AudioListener.pause in step with Options.audioIsOff; the M key in Update later
		// flips both together.
		if(Options.audioIsOff)
			AudioListener.pause = true;
		else
			AudioListener.pause = false;
		
		gfxVendor = SystemInfo.graphicsDeviceVendor.ToLower();
	}

	
	
	public virtual void Start () {
		// In scenic mode the hint stays visible for 10 seconds before HideHintAfter clears it;
		// otherwise it is hidden at once.
		if(GameClass.scenicMode)
			StartCoroutine(HideHintAfter(10));	
		else
			scenicHintCanvas.alpha = 0;
		
		linkToControllerManager = GameObject.Find("LanleLiaManager").GetComponent(typeof(LanleLia.Controller.ControllerManager)) as ControllerManager;


		
		// Passing true includes inactive children, which matters because Awake has already
		// deactivated the pause panel.
		if(TextManager.GetInstance().needSpecialFont())
		{
			ChangeFont[] changeFonts = GetComponentsInChildren<ChangeFont>(true);
			foreach(ChangeFont cf in changeFonts)
				cf.ChangeFontToArial();
		}


		sfxVolumes = new string[6]{"0",  "1",  "2",  "3",  "4",  "5"};
		
		// A stored volume outside 0..5 falls back to full volume and is written back to GameClass.
		// For example, sfxVolume 9 gives sfxIndex 5.
		if(GameClass.sfxVolume >=0  &&  GameClass.sfxVolume <=  sfxVolumes.Length-1)
			sfxIndex 	= GameClass.sfxVolume;
		else
		{
			sfxIndex = 5;
			GameClass.sfxVolume = 5;
		}
		
		musicVolumes = new string[6]{"0",  "1",  "2",  "3",  "4",  "5"};
		
		if(GameClass.musicVolume >=0  &&  GameClass.musicVolume <=  musicVolumes.Length-1)
			musicIndex 	= GameClass.musicVolume;
		else
		{
			musicIndex = 5;
			GameClass.musicVolume = 5;
		}
		
		textSizes = new string[2]{TextManager.GetInstance().GetText( "TXT_SMALL" ),  TextManager.GetInstance().GetText( "TXT_BIG" )};
		// Taken without a range check, so UpdateLabels only works if the stored value is 0 or 1.
		textSizeIndex 	= GameClass.textSize;
		
		
		textSpeeds = new string[]{"50%",  "60%",  "70%",  "80%",  "90%", "100%"};
		
		// Same fallback as the volumes: a stored textSpeed of -1 becomes index 5, which shows
		// "100%".
		if(GameClass.textSpeed >=0  &&  GameClass.textSpeed <=  TEXT_SPEEDS -1)
			textSpeedIndex 	= GameClass.textSpeed;
		else
		{
			textSpeedIndex = TEXT_SPEEDS -1;
			GameClass.textSpeed = TEXT_SPEEDS -1;
		}
		
		if (GameClass.overscan >= overscanMin && GameClass.overscan <= overscanMax)
			overscanValue = GameClass.overscan;
		else
		{
			overscanValue = 0;
			GameClass.overscan = 0;
		}
		// Applies the loaded overscan right away; the move handlers pass false as the second
		// argument instead.
		fovScale.SetOverscan(overscanValue, true);
		
		// Index 0 shows the localized "Yes" and index 1 shows "No"; GameClass.vibration is read
		// without a range check.
		vibrationValues = new string[2] { TextManager.GetInstance().GetText("Yes"), TextManager.GetInstance().GetText("No") };
		vibrationIndex = GameClass.vibration;

		UpdateLabels();
	}


	public virtual IEnumerator HideHintAfter(int secs)
	{
		yield return new WaitForSeconds(secs);
		scenicHintCanvas.alpha = 0;
	}
		
	
	/// <summary>
	/// Rewrites every localized caption and current value. It runs once from Start, and every frame
	/// in debug builds, so text changes show up live there.
	/// </summary>
	public virtual void UpdateLabels()
	{
		sfxText .text = TextManager.GetInstance().GetText( "SFX Volume" );
		musicText 	.text = TextManager.GetInstance().GetText( "Music Volume" );
		overscanText 	.text = TextManager.GetInstance().GetText("Overscan");

		sfxValueText.text = sfxVolumes[sfxIndex];
		musicValueText.text = musicVolumes[musicIndex];
		overscanValueText.text = overscanValue.ToString();
		
		confirmExitText.text 	= TextManager.GetInstance().GetText( "SURE_QUIT" );
		yesText.text 	= TextManager.GetInstance().GetText( "Yes").ToUpper();
		noText.text 	= TextManager.GetInstance().GetText( "No" ).ToUpper();
		// Each button caption is the first TextMeshProUGUI found among the button's children,
		// inactive ones included.
		resumeButton.GetComponentInChildren(typeof(TextMeshProUGUI), true).GetComponent<TextMeshProUGUI>().text = TextManager.GetInstance().GetText("RESUME_GAME");
		quitButton.GetComponentInChildren(typeof(TextMeshProUGUI), true).GetComponent<TextMeshProUGUI>().text = TextManager.GetInstance().GetText("BACK_TO_MENU");
	
		textSizeText 	.text = TextManager.GetInstance().GetText( "TXT_SIZE" );
		textSizeValueText.text = textSizes[textSizeIndex];
		
		textSpeedText 		.text = TextManager.GetInstance().GetText( "TXT_SPEED" );
		textSpeedValueText 	.text = textSpeeds[textSpeedIndex];
		
		vibrationText.text = TextManager.GetInstance().GetText("VIBRATION");
		vibrationValueText.text = vibrationValues[vibrationIndex];
	}
	
	public virtual void Update () {
		if(Debug.isDebugBuild)
			UpdateLabels();

		if(Input.GetKeyDown(KeyCode.Escape))
			Pause();
		
		if(Input.GetKeyDown(KeyCode.P) || linkToControllerManager.TriggeredPauseButton())
			Pause();
		
		// Flips the listener pause and the stored flag together, so they stay matched.
		if (Input.GetKeyDown (KeyCode.M)) 
		{
			AudioListener.pause = !AudioListener.pause;
			Options.audioIsOff = !Options.audioIsOff;
		}
		
		if(Debug.isDebugBuild)
		{
			// Debug-only shortcuts: K toggles the Kuwahara effect and Y toggles text size.
			if(Input.GetKeyDown(KeyCode.K)) 	kuwahara.enabled = !kuwahara.enabled;
			if(Input.GetKeyDown(KeyCode.Y)) 	ChangeTextSize();
		}
	}

	public virtual void ActivePause()
	{
		if(!paused)
			Pause();
	}
	
	/// <summary>
	/// Acts as a toggle. A timeScale above zero counts as running and leads to pausing; anything
	/// else resumes. Resuming sets timeScale to 1, not to any earlier value.
	/// </summary>
	public virtual void Pause () {
		if(GameClass.scenicMode)
			StopCoroutine("HideHintAfter");
		
		if (Time.timeScale > 0) { 
			paused = true;
			Cursor.visible = true;
			Cursor.lockState = CursorLockMode.None;
			pausePanel	.SetActive(true);
			showCanvas( optionCanvas );
			hideCanvas(confirmExitCanvas);
			// Selecting Resume gives keyboard and gamepad navigation a starting point.
			gameUI.SetSelectedGameObject(resumeButton.gameObject);
			ds.SetDialogSystemVisible(false, false, false);
			Time.timeScale = 0;
			FMODIntegration.PauseAudio(true);
			if(GameClass.scenicMode)
				scenicHintCanvas.alpha = 1;
		} else {
			paused = false;
			Cursor.visible = false;
			Cursor.lockState = CursorLockMode.Locked;
			ds.SetDialogSystemVisible(true, false, false);
			pausePanel	.SetActive(false);
			Time.timeScale = 1;
			FMODIntegration.PauseAudio(false);
			
			// Options changed while paused take effect in GameClass only here, on resume, before
			// the wheelspedia is returned to its menu.
			SaveValues();
			
			wheelspedia.BackToMenu();
			
			if(GameClass.scenicMode)
				scenicHintCanvas.alpha = 0;
		}
	}
	

	public virtual void showCanvas(CanvasGroup newOne)
	{
		newOne.alpha 			= 1;
		newOne.interactable 		= true;
		newOne.blocksRaycasts 	= true;
	}

	public virtual void hideCanvas(CanvasGroup oldOne)
	{
		oldOne.alpha 				= 0;
		oldOne.interactable 		= false;
		oldOne.blocksRaycasts 	= false;
	}
	
	/// <summary>
	/// Copies the option indexes into GameClass and saves them. Overscan is left out because its
	/// move handlers already write GameClass.overscan directly.
	/// </summary>
	public virtual void SaveValues()
	{
		GameClass.sfxVolume 	= sfxIndex;
		GameClass.musicVolume 	= musicIndex;
		GameClass.textSize 		= textSizeIndex;
		GameClass.textSpeed 		= textSpeedIndex;
        GameClass.vibration = vibrationIndex;

        GameClass.SaveParameters();
	}
	
	/// <summary>
	/// No is selected by default so that a stray confirm press does not quit.
	/// </summary>
	public virtual void ShowConfirmExit()
	{
		hideCanvas( optionCanvas );
		showCanvas( confirmExitCanvas );
		gameUI.SetSelectedGameObject(noButton.gameObject);
	}
	
	public virtual void ShowOptions()
	{
		hideCanvas( confirmExitCanvas );
		showCanvas( optionCanvas );
		gameUI.SetSelectedGameObject(resumeButton.gameObject);
	}
	
	/// <summary>
	/// Silences and disables the player car and stops mission music before leaving. FMOD and
	/// timeScale are restored because a paused timeScale of 0 would otherwise carry into the main
	/// menu scene.
	/// </summary>
	public virtual void Quit () {
		GameObject.Find("PlayerCar Test").GetComponent<car>().StopAllSounds();
		GameObject.Find("PlayerCar Test").GetComponent<car>().enabled = false;
		GameObject.Find("MISSION MANAGER").GetComponent<MissionManager>().StopAllMusic();
		
		FMODIntegration.PauseAudio(false);
		
		paused = false;
		Time.timeScale = 1;
		
		SaveValues();
		UnityEngine.SceneManagement.SceneManager.LoadScene("MAINMENU");
	}

    /// <summary>
    /// Runs the same teardown as Quit but loads no scene.
    /// </summary>
    public virtual void ResetGame()
    {
        GameObject.Find("PlayerCar Test").GetComponent<car>().StopAllSounds();
        GameObject.Find("PlayerCar Test").GetComponent<car>().enabled = false;
        GameObject.Find("MISSION MANAGER").GetComponent<MissionManager>().StopAllMusic();

        FMODIntegration.PauseAudio(false);

        paused = false;
        Time.timeScale = 1;

        SaveValues();
    }
	
	/// <summary>
	/// Matches the selected object's name against the parent name of each option's caption text.
	/// Each option row must therefore be its caption's parent and have a unique name. The selection
	/// sound plays for every move, up and down included.
	/// </summary>
	public virtual void MoveMenu (AxisEventData eventData) {
		string selectedPause = null;
		
		selectedPause = eventData.selectedObject.name;
		
		int increment;
		increment = 0;
		
		if (eventData.moveDir == MoveDirection.Left)
			increment = -1;
		else if (eventData.moveDir == MoveDirection.Right)
			increment = 1;
		
		
		
		Sound_changeSelection.Play();
		
		if(increment != 0)
		{
			if( selectedPause.Equals( musicText.transform.parent.gameObject.name ) )					
				Options_MusicMoveClamped(increment);
			else if( selectedPause.Equals( sfxText.transform.parent.gameObject.name ) )					
				Options_SFXMoveClamped(increment);
			else if( selectedPause.Equals( textSizeText.transform.parent.gameObject.name ) )					
				Options_TextSizeMove(increment);					
			else if( selectedPause.Equals( textSpeedText.transform.parent.gameObject.name ) )					
				Options_TextSpeedMoveClamped(increment);					
			else if( selectedPause.Equals( overscanText.transform.parent.gameObject.name ) )					
				Options_OverscanMoveClamped(increment);
			else if (selectedPause.Equals(vibrationText.transform.parent.gameObject.name))
				Options_VibrationMove(increment);

		}
		
	}
	
	/// <summary>
	/// Stops at the ends rather than wrapping. FMOD gets index/5 as the volume, so index 3 gives
	/// 0.6.
	/// </summary>
	public virtual void Options_MusicMoveClamped(int increment)
	{
		musicIndex += increment;
		musicIndex = Mathf.Clamp( musicIndex, 0, musicVolumes.Length-1 );
		
		musicValueText.text = musicVolumes[musicIndex];
		FMODIntegration.SetMusicVolume(1.0f*musicIndex/(musicVolumes.Length-1));
	}
	
	public virtual void Options_SFXMoveClamped(int increment)
	{
		sfxIndex += increment;
		sfxIndex = Mathf.Clamp( sfxIndex, 0, sfxVolumes.Length-1 );
		
		sfxValueText.text = sfxVolumes[sfxIndex];
		FMODIntegration.SetSFXVolume(1.0f*sfxIndex/(sfxVolumes.Length-1));
	}
	
	/// <summary>
	/// Wrapping variant. C# % keeps the sign, so -1 % 6 is -1, which is replaced by 5; 6 % 6 gives
	/// 0. MoveMenu uses the clamped versions instead.
	/// </summary>
	public virtual void Options_MusicMove(int increment)
	{
		musicIndex += increment;
		musicIndex = musicIndex % musicVolumes.Length;
		if (musicIndex == -1) musicIndex = musicVolumes.Length-1;
		
		musicValueText.text = musicVolumes[musicIndex];
		FMODIntegration.SetMusicVolume(1.0f*musicIndex/(musicVolumes.Length-1));

	}
	
	public virtual void Options_SFXMove(int increment)
	{
		sfxIndex += increment;
		sfxIndex = sfxIndex % sfxVolumes.Length;
		if (sfxIndex == -1) sfxIndex = sfxVolumes.Length-1;
		
		sfxValueText.text = sfxVolumes[sfxIndex];
		FMODIntegration.SetSFXVolume(1.0f*sfxIndex/(sfxVolumes.Length-1));
	}
	
	/// <summary>
	/// The increment is ignored: left and right both toggle between the two sizes.
	/// </summary>
	public virtual void Options_TextSizeMove(int increment)
	{
		ChangeTextSize();
		
		textSizeValueText.text = textSizes[textSizeIndex];		
	}

    /// <summary>
    /// Swaps between 0 and 1 whatever the direction. The new value reaches GameClass only through
    /// SaveValues.
    /// </summary>
    public virtual void Options_VibrationMove(int increment)
    {
        vibrationIndex = 1 - vibrationIndex;
        vibrationValueText.text = vibrationValues[vibrationIndex];
    }

    /// <summary>
    /// Text speed is only stored here and reaches GameClass through SaveValues.
    /// </summary>
    public virtual void Options_TextSpeedMoveClamped(int increment)
	{
		textSpeedIndex += increment;
		textSpeedIndex = Mathf.Clamp( textSpeedIndex, 0, TEXT_SPEEDS-1 );
		
		textSpeedValueText.text = textSpeeds[textSpeedIndex];
	}
	
	public virtual void Options_TextSpeedMove(int increment)
	{
		textSpeedIndex += increment;
		textSpeedIndex = textSpeedIndex % TEXT_SPEEDS;
		if (textSpeedIndex == -1) textSpeedIndex = TEXT_SPEEDS-1;
		
		textSpeedValueText.text = textSpeeds[textSpeedIndex];
	}
	
	/// <summary>
	/// Applies and saves at every step. For example, 5 + 1 clamps back to 5.
	/// </summary>
	public virtual void Options_OverscanMoveClamped(int increment)
	{
		overscanValue += increment;
		overscanValue = Mathf.Clamp(overscanValue, overscanMin, overscanMax);
		overscanValueText.text = overscanValue.ToString();
		fovScale.SetOverscan(overscanValue, false);

		SaveMap.SetInt("Overscan", overscanValue);
		GameClass.overscan = overscanValue;
	}

	
	/// <summary>
	/// Wraps around the ends: 5 + 1 = 6 is above the maximum and becomes -5.
	/// </summary>
	public virtual void Options_OverscanMove(int increment)
	{
		overscanValue += increment;
		
		if (overscanValue < overscanMin)
			overscanValue = overscanMax;
		if (overscanValue > overscanMax)
			overscanValue = overscanMin;
		
		overscanValueText.text = overscanValue.ToString();
		fovScale.SetOverscan(overscanValue, false);
		
		SaveMap.SetInt("Overscan", overscanValue);
		GameClass.overscan = overscanValue;
	}

	/// <summary>
	/// Flips between 0 and 1, applies the result to the static dialogueSystem.bigText and saves it
	/// at once. The debug Y key uses this too.
	/// </summary>
	public virtual void ChangeTextSize()
	{
		textSizeIndex = 1 - textSizeIndex;
		dialogueSystem.bigText = textSizeIndex;
		SaveMap.SetInt("bigText" , textSizeIndex);
	}

	/// <summary>
	/// Option controls stay non-interactive while the wheelspedia is open, until it calls
	/// CloseWheelpedia back.
	/// </summary>
	public virtual void OpenWheelspedia()
	{
        wheelspedia.Show(new MainMenuManager.CloseCallback(CloseWheelpedia));
        optionCanvas.interactable = false;
	}

	public virtual void CloseWheelpedia()
	{
		optionCanvas.interactable = true;
	}
	
	public virtual void Sound_ConfirmButton()
	{
		Sound_confirm.Play();
	}
	public virtual void OnCancelButton (string name_Canvas) {
	
	}

	public virtual void Main () {
	
	}
}
