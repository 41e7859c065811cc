/*
 * Runs a two-character in-car conversation UI. It types the driver's and passenger's lines side by
 * side, then offers up to three reply options that the player cycles through while a shrinking
 * selection bar counts down, and it commits whichever option is highlighted when time runs out.
 * Control loops as follows: UpdateOptions fills the options and clears selecting; Update then
 * restarts the AutoSelect coroutine, which waits for typing to end, runs the countdown and calls
 * ProcessSelection; ProcessSelection starts UpdateBothConversations, whose last step calls
 * UpdateOptions again. bConversationUpdateSemaphore marks typing in progress and gates AutoSelect
 * and TrySetCurrentScene. Coroutines are started and stopped by string name, so those strings must
 * match the method names.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using Boo.Lang;
using UnityEngine.UI;
using LanleLia.Controller;
using LanleLia.Text;
[System.Serializable]
public class dialogueSystem : MonoBehaviour
{
	public bool  dialogueDebug  ;
	
	public LinecodeManager  linecodeManager  ;
	public ExpressionsManager  expressionsManager  ;
	public MissionManager  missionManager  ;
	public DialogueOption  optionTOP  ;
	public DialogueOption  optionDEF  ;
	public DialogueOption  optionBOT  ;
	public RectTransform  selectionGFX  ;
	public TextMeshProUGUI[]  dialogueLeft  ;
	public Image[]  dialogueLeftBG  ;
	public TextMeshProUGUI[]  dialogueRight  ;
	public Image[]  dialogueRightBG  ;
	public TextMeshProUGUI[]  dialogueOptions  ;
	public Image[]  dialogueOptionsBG  ;
	
	/// <summary>
	/// Reused for every exchange; UpdateBothConversations empties each one by setting Length to 0
	/// before building the "name: line" text.
	/// </summary>
	public System.Text.StringBuilder leftStringBuilder = new System.Text.StringBuilder(50);
	public System.Text.StringBuilder rightStringBuilder = new System.Text.StringBuilder(50);
	public string  driverName  =  string.Empty;
	public string  passengerName  =  string.Empty;
	
	/// <summary>
	/// Bounds of the option countdown. Update interpolates between them by car speed, so with 5 and
	/// 10 a car at half its top speed gets 7.5 seconds.
	/// </summary>
	public float  maxTimeToSelect  =  10.0f;
	public float  minTimeToSelect  =  5.0f;
	public float  timeToSelect  =  2.0f;
	private bool selecting = true;
	
	/// <summary>
	/// Option the player has highlighted. AutoSelect commits its DialogueOption when the countdown
	/// ends and falls back to optionDEF if this is null.
	/// </summary>
	GameObject  selectedObjet  ;
	public	float typeDelay  =  0.01f;
	float	minTypeDelay  =  0.01f;
	
	/// <summary>
	/// Set once accelerate is triggered during a cutscene; after that, holding accelerate removes
	/// the dialogue delay and halves the typing delay.
	/// </summary>
	bool	canSkipCutscene  ;
	
	public car carReference;
	
	public bool usePreferredTopic = true;
	
	/// <summary>
	/// Font size switch read every frame: 0 gives 11-point text in all balloons, and any other
	/// value gives 18.
	/// </summary>
	[System.NonSerialized]
	public static int  bigText  ;
	private int textSpeed = 0;
	
	
	float GFXstartWidth;
	float GFXendWidth;
	
	public int  maxSilencesBeforeTopicChange  =  3;
	
	string  sLastCommentLineCode  =  string.Empty;
	string  sLastLineCodePrinted  =  string.Empty;
	string  sPreferredTopic  =  string.Empty;
	
	/// <summary>
	/// Count of consecutive silence responses; it is reset by any non-silence pick and again on
	/// reaching maxSilencesBeforeTopicChange.
	/// </summary>
	private int  currentSilencesNum  ;
	/// <summary>
	/// Option slot index: 0 is optionBOT, 1 optionDEF, 2 optionTOP; the same indices address
	/// silenceIndex.
	/// </summary>
	private int currentSelectedOption = 1;
	
	/// <summary>
	/// Topic filter passed to the response and comment queries; TrySetCurrentScene sets it to
	/// "silence" and Reset empties it.
	/// </summary>
	string  sLimitConversationToTopic  =  string.Empty;
	
	/// <summary>
	/// True for the whole run of UpdateBothConversations, so AutoSelect waits and
	/// TrySetCurrentScene refuses while lines are typing.
	/// </summary>
	bool  bConversationUpdateSemaphore  ;
	bool bDialogSystemVisible = true;
	
	string	sLeftSideLineCode  =  string.Empty;
	string	sRightSideLineCode  =  string.Empty;
	
	/// <summary>
	/// When set, UpdateBothConversations hides the options before typing; ProcessSelection clears
	/// it and the silence transition sets it.
	/// </summary>
	bool	bSkipOptions  ;
	bool	bPrintedSilenceTransition  ;
	
	[System.NonSerialized]
	public static bool silentSageAchievement = true;
	
	ControllerManager linkToControllerManager;
	WoAInput linkToWoaInput;
	
	//for qucik interupts
	public float  changedTopicMinDelay  =  2.0f;
	public float  changedTopicMaxDelay  =  4.0f;
	//to remember which space opitons give silence
	bool[] silenceIndex = new bool[3];
	
	[HideInInspector]
	public bool cutscene = false;
	
	public FMODUnity.StudioEventEmitter changeDialogueSound;
	public FMODUnity.StudioEventEmitter typePlayerSound;
	public FMODUnity.StudioEventEmitter typeNPCSound;
	
	/// <summary>
	/// Caches ControllerManager and WoAInput from the object named LanleLiaManager, which must
	/// exist in the scene. The starting typeDelay and dialogueDelay are copied as minimums because
	/// Update rescales the live values from them every frame.
	/// </summary>
	public virtual void Start ()
	{
		//for quic access
		linkToControllerManager = ((GameObject.Find("LanleLiaManager")).GetComponent(typeof(ControllerManager))) as ControllerManager;
		linkToWoaInput = ((GameObject.Find("LanleLiaManager")).GetComponent(typeof(WoAInput))) as WoAInput;
		StartCoroutine(Initialize());
		StartCoroutine(expressionsManager.AnimateCutscene(false));
		bigText = GameClass.textSize;
		minTypeDelay = typeDelay;
		minDialogueDelay = dialogueDelay;
		
		ChangeFont[] fonts;
		
		// Font swapping also reaches inactive children, because the true argument includes them.
		if(TextManager.GetInstance().needSpecialFont()) {
		fonts = optionTOP.transform.parent.parent.gameObject.GetComponentsInChildren<ChangeFont>(true);
		foreach(ChangeFont font in fonts)
		font.ChangeFontToArial();
		}
	}
	
	/// <summary>
	/// Resets the UI and waits before the first options appear. The selection bar width starts at
	/// 0, so the bar stays invisible until AutoSelect sets it to GFXstartWidth; from there it
	/// shrinks from 200 to 10.
	/// </summary>
	public virtual IEnumerator Initialize ()
	{
		ClearOptions();
		
		HideAll();
		ForceClearConversation(dialogueLeft);
		ForceClearConversation(dialogueRight);
		//max width to 200
		GFXstartWidth = 200;
		//min width to 10
		GFXendWidth = 10;
		//move gfx left
		
		Vector2 size = selectionGFX.sizeDelta;
		size.x = 0;
		selectionGFX.sizeDelta = size;
		currentSelectedOption = 1;
		selectedObjet = optionDEF.gameObject;
		
		if(PaletteManager.isNightTime) {
			selectionGFX.GetComponent<Image>().color = selectionGFXNightColor;
			portraitsLight.color = portraitsLightNightColor;
			optionTOP.GetComponent<Image>().color = optionGFXNightColor;
			optionDEF.GetComponent<Image>().color = optionGFXNightColor;
			optionBOT.GetComponent<Image>().color = optionGFXNightColor;
		}
		
		// The integer Random.Range excludes its upper bound, so the normal wait is 5 to 9 seconds;
		// the tutorial and challenge 8 override it.
		int startDialogueDelay = Random.Range (5, 10);
		// The tutorial starts on the top option (slot 2) and hides the passenger portrait.
		if (tutorial) {
			startDialogueDelay = tutorialDialogueDelay;
			selectedObjet = optionTOP.gameObject;
			currentSelectedOption = 2;
			HidePassenger();
		}
		
		if (MissionManager.challenge == 8)
		{
			startDialogueDelay = 15;
		}
			
		yield return new WaitForSeconds (startDialogueDelay);
		
		// During a cutscene the first options are not requested here.
		if(!cutscene) UpdateOptions ();
	}
	
	
	/// <summary>
	/// Drops any topic limit, including the silence one, and rebuilds the options at once.
	/// </summary>
	public virtual void Reset()
	{
		sLimitConversationToTopic = string.Empty;
		ClearOptions();
		UpdateOptions();
	}
	
	
	public virtual bool IsStillPrinting ()
	{
		return bConversationUpdateSemaphore;
	}
	
	public virtual void ForceClearConversation (TextMeshProUGUI[] dialogue)
	{
		for (int i = 0; i < dialogue.Length; i++)
			dialogue[i].text = string.Empty;
	}

	public virtual void SetBaloonSize (TextMeshProUGUI[] balloonTexts, int fSize)
	{
		for (int i = 0; i < balloonTexts.Length; i++)
			balloonTexts[i].fontSize = fSize;
	}
	
	public  int     tutorialDialogueDelay = 10;
	public  Color	selectionGFXNightColor;
	public  Color   optionGFXNightColor;
	public Light portraitsLight;
	public	Color	portraitsLightNightColor;
	
	bool firstTime = true;
	
	public virtual void Update ()
	{
		bool	printing = true;
		// Font sizes are reapplied every frame, so a change to bigText takes effect without a
		// restart.
		if (bigText == 0) {
			SetBaloonSize (dialogueLeft, 11);
			SetBaloonSize	(dialogueRight, 11);	
			SetBaloonSize (dialogueOptions, 11);
		} else {
			SetBaloonSize (dialogueLeft, 18);
			SetBaloonSize (dialogueRight, 18);
			SetBaloonSize (dialogueOptions, 18);
		}
		
		//Adjusti text speed with last change in settings
		textSpeed = GameClass.textSpeed;
		// textSpeed/5 is integer division: speeds 0 to 4 give factor 2, 5 to 9 give 1, and 10
		// gives 0. With the 0.01 baseline, a speed of 3 types at 0.02 seconds per character.
		typeDelay = minTypeDelay * (2 - textSpeed/5 );				
		dialogueDelay =  minDialogueDelay * (2 - textSpeed/5 );		
		
		//check input for selection change
		SelectionChange();
		
		// UpdateOptions clears selecting when new options are ready; restarting AutoSelect here by
		// name discards any countdown still running.
		if (!selecting)
		{
			//change the selection process, reset it
			selecting = true;
			StopCoroutine("AutoSelect");
			StartCoroutine("AutoSelect");
		}
		
		
		// Recomputed every frame, and AutoSelect rereads it every frame, so speed changes alter a
		// countdown that is already in progress.
		timeToSelect = minTimeToSelect + ((maxTimeToSelect - minTimeToSelect) * carReference.currentSpeed / carReference.topSpeed);
		
		if (currentSelectedOption >= 0)
		{
			// printing is always true here, so this tests whether the highlighted slot holds a
			// silence; with a 6-second base the player then gets 18.
			if (silenceIndex[currentSelectedOption] == printing)
			{
				//silence is selected, give the player more time to decide
				timeToSelect *= 3;
			}
		}
		
		if (tutorial) {
			
			timeToSelect *= 1.5f;
		}
		// Debug mode replaces every adjustment above with a fixed 2 seconds.
		if (dialogueDebug)
		{
			timeToSelect = 2.0f;
		}
		
		// Cutscenes use a 0.8-second baseline dialogue delay and a 3-second countdown.
		if (cutscene)
		{
			minDialogueDelay = 0.8f;
			dialogueDelay =  minDialogueDelay * (2 - textSpeed/5);
			//reset the timer 
			timeToSelect = 3;
			//skip
			if (linkToWoaInput.TriggeredAccelerate() && Time.timeScale > 0)
			{
				// A zero countdown ends AutoSelect's loop at its next check and commits the
				// highlighted option; the timeScale test ignores input while paused.
				timeToSelect = 0;
				canSkipCutscene = true;
			}
			
			if (canSkipCutscene && linkToWoaInput.PressedAccelerate() && Time.timeScale > 0)
			{
				dialogueDelay = 0;
				typeDelay = minTypeDelay/2;
			}
		}
		// Each bubble background is shown only when its text is non-empty.
		gfxResize(dialogueLeft,dialogueLeftBG);
		gfxResize(dialogueRight,dialogueRightBG);
		gfxResize(dialogueOptions,dialogueOptionsBG);
	}

	bool changinOption;
	/// <summary>
	/// Steps the highlighted slot by one per input press. changinOption latches until the input
	/// returns to zero, so holding the input does not keep cycling.
	/// </summary>
	public virtual void SelectionChange()
	{			
		float selection = linkToWoaInput.GetSelection();
		if (selection != 0) {
			if (!changinOption) {
				currentSelectedOption =(int) (currentSelectedOption + Mathf.Sign(selection));
				changinOption = true;
				// Resetting selectionT restarts AutoSelect's countdown whenever the player moves
				// the highlight.
				selectionT = 0;
				silentSageAchievement = false;
			}
		} else {
			changinOption = false;
		}
		
		if (changinOption) {
			GameObject	prevObj = selectedObjet;
			// Wraps the index, so moving past the top slot returns to the bottom one and vice
			// versa.
			if (currentSelectedOption > 2) {
				currentSelectedOption = 0;	
			} else if (currentSelectedOption < 0) {
				currentSelectedOption = 2;
			}
			
			if (currentSelectedOption == 0) {
				selectedObjet = optionBOT.gameObject;
			} else if (currentSelectedOption == 1) {
				selectedObjet = optionDEF.gameObject;
			} else if (currentSelectedOption == 2) {
				selectedObjet = optionTOP.gameObject;
			}
			if (prevObj != selectedObjet) {
				
				// The change sound plays only if some option is showing text.
				if(optionDEF.textObject.enabled || optionTOP.textObject.enabled || optionBOT.textObject.enabled) {
					changeDialogueSound.Play();
				}
			}
		}
	}
		
	
	/// <summary>
	/// Does nothing while the dialog system is hidden. Each bgObj entry pairs with the textObj
	/// entry at the same index, so bgObj needs at least as many entries.
	/// </summary>
	public virtual void gfxResize (TextMeshProUGUI[] textObj, Image[] bgObj)
	{
		if (bDialogSystemVisible == false) return;
		for (int i = 0; i < textObj.Length; i++){
			if (textObj[i].text.Length == 0){
				bgObj[i].enabled = false;
			}else{
				bgObj[i].enabled  = true;
			}
		}
	}
	
	/// <summary>
	/// Mirrors the dialogue layout for cutscenes by negating x scales and moving anchors. It also
	/// switches the bar's width range to -40 down to -190, so AutoSelect's interpolation runs in
	/// the mirrored space. Negation toggles, so each call flips the current orientation.
	/// </summary>
	public virtual void doGFXCutscene ()
	{
		gfxCutscene(dialogueLeft,dialogueLeftBG,true);
		gfxCutscene(dialogueRight,dialogueRightBG,false);
		gfxCutscene(dialogueOptions,dialogueOptionsBG,true);
		Vector3 scale = selectionGFX.localScale;
		scale.x = -scale.x;
		selectionGFX.localScale = scale;
		Vector2 anchor = selectionGFX.anchorMin;
		anchor.x = -0.9f;
		selectionGFX.anchorMin = anchor;
		//max width to -40
		GFXstartWidth = -40;
		//min width to -190
		GFXendWidth = -190;
		
		StartCoroutine(	expressionsManager.AnimateCutscene(true));
	} 
	
	//resizes the GFX in the cutscene
	public virtual void gfxCutscene (TextMeshProUGUI[] textObj, Image[] bgObj, bool isLeft)
	{
		// Each text and its background are flipped together; left-side backgrounds get anchorMin.x
		// -1 and right-side ones get 6.
		for (int i = 0; i < textObj.Length; i++){
			Vector3 textScale = textObj[i].rectTransform.localScale;
			textScale.x = -textScale.x;
			textObj[i].rectTransform.localScale = textScale;
			Vector3 bgScale = bgObj[i].rectTransform.localScale;
			bgScale.x = -bgScale.x;
			bgObj[i].rectTransform.localScale = bgScale;
			Vector2 bgAnchor = bgObj[i].rectTransform.anchorMin;
			if (isLeft) {
				bgAnchor.x = -1;
			} else {
				bgAnchor.x = 6;
			}
			bgObj[i].rectTransform.anchorMin = bgAnchor;
		}
	}
	/// <summary>
	/// Pause after a full exchange; Update recalculates it from minDialogueDelay every frame.
	/// </summary>
	[HideInInspector]
	public float	dialogueDelay	= 0.6f;
	float	minDialogueDelay		= 0.6f;
	/// <summary>
	/// When true and forcePauseDialogue is false, UpdateBothConversations waits until elapsedTime
	/// reaches dialogueDelay before typing.
	/// </summary>
	public bool	pauseDialogue		= true;
	[HideInInspector]
	public bool	endGame				;
	[HideInInspector]
	public bool	tutorial			;
	
	/// <summary>
	/// Returns true only when the scene was set. While lines are typing it returns false. On the
	/// first idle call it stores each character's silence-setting linecode, limits topics to
	/// silence and returns false; the next idle call clears that flag and sets the scene. Callers
	/// therefore retry until it returns true.
	/// </summary>
	public virtual bool TrySetCurrentScene (string sScene)
	{
		//stop the AutoSelect, coz there is not conversation in silence mode
		StopCoroutine("AutoSelect");
		//now we have to set the interval for the timed transision to be shorter
		//for now we just set it to a 0
		changedTopicMinDelay = 0;
		// Zeroes the transition intervals and the dialogue delay, and disables the pre-typing
		// pause.
		changedTopicMaxDelay = 0;	
		dialogueDelay = 0;
		pauseDialogue = false;

		//use a bool to track the first time the silence is inactive
		if (!IsStillPrinting())
		{
			if (!bPrintedSilenceTransition)
			{
				sLimitConversationToTopic = "silence";
				string	sLeft	= linecodeManager.GetLinecodeThatSetsTopicByCharacter(driverName, "silence");
				string sRight = linecodeManager.GetLinecodeThatSetsTopicByCharacter(passengerName, "silence");
				StopCoroutine("UpdateBothConversations");
				sLeftSideLineCode = sLeft;
				sRightSideLineCode = sRight;
				bSkipOptions = true;
				bPrintedSilenceTransition = true;
				return false;
			}
			bPrintedSilenceTransition = false;
			linecodeManager.SetCurrentScene(sScene);
			return true;
		}
		return false;
	}
	/// <summary>
	/// Elapsed time of the current countdown; SelectionChange zeroes it to restart the countdown.
	/// </summary>
	float selectionT;
	
	
	/// <summary>
	/// Runs the countdown for one set of options. It waits for typing to finish, shrinks the
	/// selection bar from GFXstartWidth toward GFXendWidth over timeToSelect and keeps only the
	/// highlighted option shown. It then commits that option's linecode through ProcessSelection.
	/// </summary>
	public virtual IEnumerator AutoSelect ()
	{
		
		// While the dialog is hidden, no countdown runs and no option is committed.
		if (bDialogSystemVisible == false ) yield break;
		
		Vector2	startSize = selectionGFX.sizeDelta;
		startSize.x = GFXstartWidth;
		selectionGFX.sizeDelta = startSize;
		
		//wait for printing to finish
		while (IsStillPrinting()){
			yield return null;
		}
		
		
		selectionT = 0;
		// If timeToSelect is 0 when checked, the loop body never runs and the highlighted option
		// is committed at once.
		while(selectionT < timeToSelect)
		{
			// Example: with widths 200 and 10 and a 6-second countdown, the bar is 105 wide after
			// 3 seconds.
			float width = Mathf.Lerp(GFXstartWidth, GFXendWidth, selectionT/timeToSelect);
			Vector2 size = selectionGFX.sizeDelta;
			size.x = width;
			selectionGFX.sizeDelta = size;
			
			// Visibility is reapplied every frame so a highlight change shows at once; each option
			// text's parent must carry a DialogueOption.
			foreach	(TextMeshProUGUI optionText in dialogueOptions)
			if (optionText.transform.parent.gameObject == selectedObjet){
				optionText.transform.parent.GetComponent<DialogueOption>().Show();
			}else{
				optionText.transform.parent.GetComponent<DialogueOption>().Hide();
			}
			
			yield return null;
			selectionT += Time.deltaTime;
		}
		
		// Snaps the bar to its end width, because the last frame can stop short of it.
		Vector2 endSize =	selectionGFX.sizeDelta;
		endSize.x = GFXendWidth;
		selectionGFX.sizeDelta = endSize;
		
		DialogueOption selectedOption = optionDEF;
		
		if (selectedObjet){
			selectedOption = selectedObjet.GetComponent<DialogueOption>();
			// stopType is set on the committed option before its line and linecode are read.
			selectedOption.stopType = true;
		}
		
		string	selectedLine	= selectedOption.GetLine();
		if (MissionManager.debugDialogue)
		{
			Debug.Log("Picked Response: "+ selectedLine);
		}
		string	sLineCode		= selectedOption.GetLinecode();
		
		ProcessSelection(sLineCode);
	}
	
	
	/// <summary>
	/// Commits a chosen linecode. A non-silence pick, or the silence that reaches
	/// maxSilencesBeforeTopicChange, starts a new exchange in UpdateBothConversations, with a
	/// comment linecode queried for driverName on the right side. Any other silence only refreshes
	/// the options. Example with the default 3: the first two silences only refresh, and the third
	/// turns off the last comment's topic and forces a new exchange.
	/// </summary>
	public virtual void ProcessSelection (string sLineCode)
	{
		bool	bSilenceLineCode		= linecodeManager.IsLinecodeSilence(sLineCode);
		bool	bShouldResetTransition = false;
		
		if (bSilenceLineCode)
		{
			currentSilencesNum++;
			bShouldResetTransition = false;
			if (currentSilencesNum >= maxSilencesBeforeTopicChange)
			{
				//reset this, or when you get out of the silence in the scene it wont transition
				currentSilencesNum = 0;
				//set the flag to false
				linecodeManager.TurnOffTopicFor(sLastCommentLineCode);
				sLastCommentLineCode = string.Empty;
				//first clear the current response when ura silence, reset flag to set topic message on
				bShouldResetTransition = true;
			}
		}
		else  {//Not a silence...
			currentSilencesNum = 0;
		}
		
		// Reset the option to the default (usually a noncommital response)
		selectedObjet = optionDEF.gameObject;
		// The highlight returns to the middle slot after every pick.
		currentSelectedOption = 1;
		
		//needs to be called AFTER we check for the bSilenceLineCode
		linecodeManager.ResponsePicked(sLineCode);
		
		// Options stay hidden while the next exchange types.
		HideAll();
		
		
		
		//when we transition from a silence, we want alwasy to transition
		if (!bSilenceLineCode || bShouldResetTransition)
		{
			StopCoroutine("UpdateBothConversations");
			sLeftSideLineCode = sLineCode;
			// The new comment becomes sLastCommentLineCode, whose topic is turned off after the
			// next run of silences.
			sRightSideLineCode = sLastCommentLineCode = linecodeManager.GetCommentLinecode(driverName, sLimitConversationToTopic);
			bSkipOptions = false;
			StartCoroutine("UpdateBothConversations");
		}
		else UpdateOptions();//NOTE: Do NOT updateOptions prior to the selection of the item above.. if silence gets more conversation out of it will break the silence..
		
		// Recent topics are checked for music commands, and the list is cleared afterwards so each
		// command acts once.
		if (TopicManager.m_recentTopics.Contains("MUSICOFF"))
		{
			missionManager.StopMusic();	
		}
		else if (TopicManager.m_recentTopics.Contains("MUSICSWITCH"))
		{
			missionManager.StartCoroutine("ChangeMusic", false);
		}
		
		TopicManager.m_recentTopics.Clear();
					
					
	}
	
	public	string	sLastLineBeforeStop;
	public	bool	forcePauseDialogue;
	public	float	elapsedTime	;
	
	public virtual void SetLastLineBeforeStop ()
	{
		sLastLineBeforeStop = sLastLineCodePrinted;
	}
	
	
	/// <summary>
	/// Types one exchange. The left balloon gets the line for sLeftSideLineCode and the right
	/// balloon the line for sRightSideLineCode, each prefixed with a speaker name. Afterwards it
	/// either requests a scene change or waits dialogueDelay, then clears the semaphore and side
	/// linecodes and calls UpdateOptions, which continues the loop.
	/// </summary>
	public virtual IEnumerator UpdateBothConversations ()
	{
		float waitSeconds = 0;
		
		bConversationUpdateSemaphore = true;
		
		// With forcePauseDialogue set, it only waits out a game pause, polling every 0.1 seconds.
		if (forcePauseDialogue)
		{	
			while (Time.timeScale == 0)
			{
				yield return new WaitForSeconds (0.1f); // do nothing until wait condition is fullfilled
			}
		}
		else if (pauseDialogue)
		{	
			while (elapsedTime < dialogueDelay)
			{
				yield return new WaitForSeconds (0.1f); // do nothing until wait condition is fullfilled
				if (Time.timeScale > 0)
				{
					// WaitForSeconds counts scaled time, so dividing by timeScale accumulates real
					// seconds: at timeScale 0.5 each step adds 0.2.
					elapsedTime += 0.1f/Time.timeScale;
				}
				
			}
			Debug.Log("FINISHED TIME: "+ elapsedTime);
		}
		
		ForceClearConversation(dialogueLeft);
		ForceClearConversation(dialogueRight);
		
		// Both linecodes are reported as played and drive the portrait expressions before any text
		// appears.
		MovieEventHandlerClass.LineCodePlayed(sLeftSideLineCode);
		MovieEventHandlerClass.LineCodePlayed(sRightSideLineCode);
		
		// Update Images per character lines played
		expressionsManager.UpdateCharacterExpressions(sLeftSideLineCode, sRightSideLineCode);

		string	sLeftScene		= linecodeManager.GetSceneByLinecode(sLeftSideLineCode);
		string	sRightScene	= linecodeManager.GetSceneByLinecode(sRightSideLineCode);
		
		// Null scene lookups become empty strings, so the scene checks after typing only compare
		// against empty.
		if (sLeftScene == null)		sLeftScene	= string.Empty;
		if (sRightScene == null)	sRightScene	= string.Empty;
		
		
		leftStringBuilder.Length = 0;
		rightStringBuilder.Length = 0;
		char[]	driverText = (leftStringBuilder.Append(driverName).Append(": ").Append(linecodeManager.GetLineByLinecode(sLeftSideLineCode))).ToString().ToCharArray();
		char[]	passengerText = (rightStringBuilder.Append(passengerName).Append(": ").Append(linecodeManager.GetLineByLinecode(sRightSideLineCode))).ToString().ToCharArray();
		// The loop runs to the longer line's length, and the shorter side stops growing. For
		// example, 7 and 12 characters give 12 steps, with the left side finishing after 7.
		int	maxLength;
		if (driverText.Length > passengerText.Length)
			maxLength = driverText.Length;
		else
			maxLength = passengerText.Length;
		
		// Skip options if the response can only go one way..
		if (bSkipOptions)
		{
			HideAll();
		}
		
		
		int	i;
		
		float	maxType = 0;
		float	maxTypeDelay = typeDelay;
		for (i = 0; i < maxLength; i++)
		{
			//if long sentence then type faster
			if (maxLength > 50) {
				// Lines over 50 characters are capped at 0.013 seconds per character.
				if (maxTypeDelay > 0.013f) {
					maxTypeDelay = 0.013f;
				}
			} else if (maxLength < 50) {
				// Shorter lines double the delay at every character up to 0.030; from 0.01 that
				// gives 0.02, then 0.03 onward. A line of exactly 50 keeps typeDelay.
				maxTypeDelay = maxTypeDelay * 2;
				if (maxTypeDelay > 0.030f) {
					maxTypeDelay = 0.030f;
				}
			} 
			if (i < driverText.Length)	dialogueLeft[0].text	= dialogueLeft[0].text + driverText[i];
			if (i < passengerText.Length)	dialogueRight[0].text = dialogueRight[0].text + passengerText[i];

			if (maxType < typeDelay)
			{
				char leftChar = (i < driverText.Length) ? driverText[i] : ' ';
				char rightChar = (i < passengerText.Length) ? passengerText[i] : ' ';
				
				// The typing sound and talk animation play for the left character when its current
				// character is not a space, otherwise for the right; when both are spaces the loop
				// just waits typeDelay.
				if (!leftChar.Equals(' '))
				{
					waitSeconds = maxTypeDelay;
					typePlayerSound.Stop();
					typePlayerSound.Play();
					expressionsManager.Talk(true, true);
				} 
				else if (!rightChar.Equals(' '))
				{
					waitSeconds = maxTypeDelay;
					typeNPCSound.Stop();
					typeNPCSound.Play();
					expressionsManager.Talk(false, true);
				}
				else
				{
					waitSeconds = typeDelay;
				}
				// A wait below one second keeps maxType below typeDelay, so the sound and talk
				// branch runs again for every character.
				maxType = typeDelay * waitSeconds;
			}
			// Mouths are closed before each wait, so the talk animation pulses once per character.
			if (waitSeconds > 0)
			{
				expressionsManager.Talk(false, false);
				expressionsManager.Talk(true, false);
				yield return new WaitForSeconds (waitSeconds);
			}
		}
		
		// Short exchanges stay on screen one extra second.
		if (maxLength < 50) {
			yield return new WaitForSeconds (1.0f);
		}
		
		// A scene on the left linecode wins over one on the right; bSkipLinecodeCheck is set
		// before the SceneChange message goes to ControllerManager.
		if (sLeftScene != string.Empty)	{
			LinecodeManager.bSkipLinecodeCheck = true;
			linkToControllerManager.SendMessage("SceneChange", sLeftScene);
		}
		else if (sRightScene != string.Empty)	{
			LinecodeManager.bSkipLinecodeCheck = true;
			linkToControllerManager.SendMessage("SceneChange", sRightScene);
		}
		else
		{
			// Without a scene change, the pause follows only when both sides had a linecode.
			if (sLeftSideLineCode != null && sLeftSideLineCode != string.Empty && sLeftSideLineCode != "" &&
					sRightSideLineCode != null && sRightSideLineCode != string.Empty && sRightSideLineCode != "")
				yield return new WaitForSeconds(dialogueDelay);
		}

		// Tutorial release hook for one specific game and challenge number pairing, used when the
		// left side was empty.
		if (MissionManager.game == 2 && MissionManager.challenge == 2 && sLeftSideLineCode == "")
		{
			TutorialMessage.OnRelease();
		}
		
		// The semaphore drops before UpdateOptions, so AutoSelect can run its countdown on the new
		// options.
		bConversationUpdateSemaphore = false;
		this.sLeftSideLineCode = null;
		this.sRightSideLineCode = null;
		UpdateOptions();
	}
	
	
	
	/// <summary>
	/// Fills the three options from the driver's response list. An empty first entry yields no
	/// options, and a single response is committed at once through ProcessSelection. Otherwise TOP
	/// gets the first response, DEF the second and BOT the last, skipping one trailing empty entry.
	/// Example: responses a, b, empty put b in both DEF and BOT.
	/// </summary>
	public virtual void UpdateOptions ()
	{
		ClearOptions();
		
		string[] responses = linecodeManager.GetResponseLinecodes(driverName, sLimitConversationToTopic);
		
		int optionsNumber = 0;
		
		//no response given
		if (responses[0] == null || responses[0] == string.Empty || responses[0].Length == 0) {
			//should not be here, spired joins the tutorial after sage talks and stops the conversation
			if (!endGame && !tutorial)
				Debug.LogError("No valid responses returned!");
		} else if (responses[1] == null || responses[1] == string.Empty || responses[1].Length == 0) {
			//make sure there are at least 2 options..
			if (MissionManager.debugDialogue)
			{
				Debug.Log("Auto-selected Response: "+ linecodeManager.GetLineByLinecode(responses[0]));
			}
			ProcessSelection(responses[optionsNumber]);
		} else {
			//there are 2 choices or more
			silenceIndex = new bool[3];
			// silenceIndex has just been rebuilt, so each slot now marks only whether its new
			// response is silence; Update uses this to triple the countdown.
			optionTOP.UpdateLine(responses[0], linecodeManager.GetLineByLinecode(responses[0]), linecodeManager.GetPriorityByLinecode(responses[0]));
			if (linecodeManager.IsLinecodeSilence(responses[0])) silenceIndex[2] = true;
			optionDEF.UpdateLine(responses[1], linecodeManager.GetLineByLinecode(responses[1]), linecodeManager.GetPriorityByLinecode(responses[1]));
			if (linecodeManager.IsLinecodeSilence(responses[1])) silenceIndex[1] = true;
			
			optionsNumber = responses.Length -1;
			// skip a trailing empty response
			if (responses[optionsNumber] == null || responses[optionsNumber] == string.Empty) optionsNumber--;
			optionBOT.UpdateLine(responses[optionsNumber], linecodeManager.GetLineByLinecode(responses[optionsNumber]), linecodeManager.GetPriorityByLinecode(responses[optionsNumber]));
			if (linecodeManager.IsLinecodeSilence(responses[optionsNumber])) silenceIndex[0] = true;
			//give the player controll
			selecting = false;

			//show selection gfx
			selectionGFX.gameObject.GetComponent<Image>().enabled = true;
			
		}
	}
	
	
	public virtual void ClearOptions ()
	{
		optionTOP.Clear();
		optionDEF.Clear();
		optionBOT.Clear();
	}
	
	
	public virtual void HideAll ()
	{
		optionTOP.Hide();
		optionDEF.Hide();
		optionBOT.Hide();
	}
	
	
	public virtual void HidePassenger ()
	{
		expressionsManager.passengerPortrait.gameObject.SetActive(false);
	}
	
	
	
	/// <summary>
	/// Shows or hides portraits, option boxes, the selection bar, texts and bubble backgrounds. It
	/// returns early when the state already matches, so resetOptions has no effect then. With
	/// resetOptions, hiding clears the texts and stops AutoSelect, and showing clears the texts and
	/// rebuilds the options.
	/// </summary>
	public virtual void SetDialogSystemVisible (bool bVisible, bool resetOptions, bool hidePortrait)
	{
		int i = 0;
		if (bDialogSystemVisible == bVisible) return;
		
		if (resetOptions)
			ClearOptions();
		
		if (bVisible == false) {
			// Hide the portraits
			if (hidePortrait) {
				expressionsManager.driverPortrait.gameObject.SetActive(false);
				expressionsManager.passengerPortrait.gameObject.SetActive(false);
			}
			
			// All Dialogue UI Elements
			optionTOP.transform.parent.gameObject.SetActive(false);
			optionDEF.transform.parent.gameObject.SetActive(false);
			optionBOT.transform.parent.gameObject.SetActive(false);
			selectionGFX.gameObject.SetActive(false);
			
			if (resetOptions)
				StopCoroutine("AutoSelect");
			
			// Passenger Text
			for (i = 0; i < dialogueRight.Length; i++) {
				dialogueRight[i].enabled = false;
				if (resetOptions)
					dialogueRight[i].text = string.Empty;
			}
			
			// Driver Text
			for (i = 0; i < dialogueLeft.Length; i++) {
				dialogueLeft[i].enabled = false;
				if (resetOptions)
					dialogueLeft[i].text = string.Empty;
			}
			
			// Passenger Dialog BG
			for (i = 0; i < dialogueRightBG.Length; i++)
				dialogueRightBG[i].gameObject.SetActive(false);
			
			// Driver Dialog BG
			for (i = 0; i < dialogueLeftBG.Length; i++)
				dialogueLeftBG[i].gameObject.SetActive(false);
		} else {
			
			// Show the Portraits
			expressionsManager.driverPortrait.gameObject.SetActive(true);
			// In the tutorial the passenger portrait stays hidden, matching Initialize.
			if (!tutorial)
				expressionsManager.passengerPortrait.gameObject.SetActive(true);
			
			// All Dialogue UI Elements
			optionTOP.transform.parent.gameObject.SetActive(true);
			optionDEF.transform.parent.gameObject.SetActive(true);
			optionBOT.transform.parent.gameObject.SetActive(true);
			selectionGFX.gameObject.SetActive(true);
			
			// UpdateOptions clears selecting, so Update restarts AutoSelect on the next frame,
			// after bDialogSystemVisible has been set.
			if (resetOptions)
				UpdateOptions();
			
			// Passenger Text
			for (i = 0; i < dialogueRight.Length; i++) {
				dialogueRight[i].enabled = true;
				if (resetOptions)
					dialogueRight[i].text = string.Empty;
			}
			
			// Driver Text
			for (i = 0; i < dialogueLeft.Length; i++) {
				dialogueLeft[i].enabled = true;
				if (resetOptions)
					dialogueLeft[i].text = string.Empty;
			}
			
			// Passenger Dialog BG
			for (i = 0; i < dialogueRightBG.Length; i++)
				dialogueRightBG[i].gameObject.SetActive(true);
			
			// Driver Dialog BG
			for (i = 0; i < dialogueLeftBG.Length; i++)
				dialogueLeftBG[i].gameObject.SetActive(true);
			
		}
		// The flag is stored last; gfxResize and AutoSelect read it.
		bDialogSystemVisible = bVisible;
	}
	
	
	
	/// <summary>
	/// Unlike SetDialogSystemVisible, it never returns early and leaves the portraits, the texts'
	/// enabled state and bDialogSystemVisible untouched. It clears text only when clearText is set.
	/// </summary>
	public virtual void SetDialogBalloonsVisible (bool bVisible, bool clearText)
	{
		int	i;
		
		// All Dialogue UI Elements
		optionTOP.transform.parent.gameObject.SetActive(bVisible);
		optionDEF.transform.parent.gameObject.SetActive(bVisible);
		optionBOT.transform.parent.gameObject.SetActive(bVisible);
		selectionGFX.gameObject.SetActive(bVisible);
		
		// Passenger Dialog BG
		for (i = 0; i < dialogueRightBG.Length; i++)
		{
			dialogueRightBG[i].gameObject.SetActive(bVisible);
		}
		
		// Driver Dialog BG
		for (i = 0; i < dialogueLeftBG.Length; i++)
		{
			dialogueLeftBG[i].gameObject.SetActive(bVisible);
		}
		
		// Passenger Text
		// Driver Text
		if (clearText)
		{
			for (i = 0; i < dialogueRight.Length; i++)
			{
				dialogueRight[i].text = string.Empty;
			}
			
			for (i = 0; i < dialogueLeft.Length; i++)
			{
				dialogueLeft[i].text = string.Empty;
			}
		}
	}


}
