/*
 * Runs an in-game encyclopedia panel that lists entries as title buttons, filtered by category
 * buttons and by which topics the player has unlocked, with each entry's title and definition
 * taken in the current language. Awake builds the buttons once and hides the panel through its
 * CanvasGroup; Show makes it visible, and BackToMenu hides it and runs the stored callback. The
 * button names carry the data: category buttons are named after WheelspediaEntryType values, title
 * buttons after Database indices, and handlers read the pressed button from the EventSystem
 * selection. AddTopic records newly unlocked topics, shows a timed popup and saves the list
 * through SaveMap, which LoadUnlockedEntries reads back. Each frame, Update handles Escape and
 * scrolls the title list toward the selected title.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using LanleLia.Text;
using LanleLia.Save;

[Serializable]
public partial class Wheelspedia : MonoBehaviour
{
	/// <summary>
	/// Position in this array is the index into each entry's definitions, found by Array.IndexOf on
	/// TextManager's currLang; for example "fr" gives 2.
	/// </summary>
	string[] WheelspediaLang = {"en","it","fr","sp","ge", "ru"};

	public List<WheelspediaEntry> Database;
	/// <summary>
	/// Unlocked topic strings, saved joined by "|"; a title shows if any one of its entry's topics
	/// is in here.
	/// </summary>
	public List<string> Unlocked;

	public ScrollRect titleScrollView;
	public ScrollRect definitionScrollView;

	public Transform categoriesParent;
	public GameObject buttonPrefab;

	public TextMeshProUGUI definition;
	public TextMeshProUGUI backButton;

	public GameObject popup;
	public TextMeshProUGUI popupText;

	public int titleMaxLength = 20;
	public RectTransform titleContentRectTransform;
	RectTransform titleRectTransform;

	/// <summary>
	/// Stays at 2 until Show or ShowPopup looks up the current language.
	/// </summary>
	int currentLanguageIndex = 2;

	GameObject previousSelection;

	public float scrollSpeed = 10.0f;

	CanvasGroup canvas;


    bool unlockAll;
    
	public Transform content;

	[NonSerialized]
    static Wheelspedia Instance;

	public virtual void Awake ()
	{
		// Make this game object not be destroyed automatically when loading a new scene.
		DontDestroyOnLoad (gameObject);
		if (Instance == null)
			Instance = this;
	    
        // All showing and hiding goes through alpha, interactable and blocksRaycasts together,
        // plus activating content.
        canvas = GetComponent<CanvasGroup>();
		canvas.alpha = 0f;
		canvas.interactable = false;
		canvas.blocksRaycasts = false;

        content.gameObject.SetActive(false);
		popup.SetActive (false);

		titleRectTransform = titleScrollView.GetComponent<RectTransform> ();

        Unlocked = new List<string>();
		LoadEntries ();
        
		// Back to menu.
		backButton.transform.parent.GetComponent<Button>().onClick.AddListener(new UnityEngine.Events.UnityAction(BackToMenu));
		// Instantiate buttons.
		GameObject button = null;
		// One button per enum value from All up to, but not including, Count. The button name is
		// the enum name, which CategoryPressed passes to FilterBy and UpdateLabels uses as a text
		// key.
		for(WheelspediaEntryType type = WheelspediaEntryType.All; type<WheelspediaEntryType.Count; type++){
			button = Instantiate(buttonPrefab, Vector3.zero, Quaternion.identity);
			button.transform.SetParent(categoriesParent, false);
			button.name = type.ToString();
			button.GetComponent<Button>().onClick.AddListener(() => CategoryPressed());
		}
        for (int i = 0; i < Database.Count; i++)
		{
			button = Instantiate(buttonPrefab, Vector3.zero, Quaternion.identity);
			button.transform.SetParent(titleScrollView.content, false);
			// The index is stored as the name and read back with int.Parse in UpdateLabels,
			// FilterBy and TitlePressed.
			button.name = string.Empty + i;
			// The listener captures no button, so TitlePressed finds the pressed one through the
			// current EventSystem selection.
			button.GetComponent<Button>().onClick.AddListener(() => TitlePressed());
		}
	}
	public virtual void OnEnable(){
		canvas.alpha = 0f;
		canvas.interactable = false;
		canvas.blocksRaycasts = false;

		content.gameObject.SetActive (false);
	}
	public virtual void  Show (Boo.Lang.ICallable callback){
		canvas.alpha = 1f;
		canvas.interactable = true;
		canvas.blocksRaycasts = true;
		content.gameObject.SetActive (true);

		// Back.
		previousSelection = EventSystem.current.currentSelectedGameObject;
		// Select category.
		string lang = TextManager.GetInstance().currLang;
		// The index must be set before UpdateLabels, because FilterBy and GetTitle read
		// definitions at it.
		currentLanguageIndex = Array.IndexOf (WheelspediaLang, lang);
		UpdateLabels ();
		definition.text = string.Empty;
		// With a topic just unlocked, FilterBy inside UpdateLabels has already selected its title,
		// so TitlePressed shows that definition.
		if (lastTopic == string.Empty)
			EventSystem.current.SetSelectedGameObject (categoriesParent.GetChild (0).gameObject);
		else
			TitlePressed ();
		// Stored for BackToMenu, which calls it once the panel closes.
		closeCallback = callback;
	}

	public virtual void OnLevelWasLoaded()
	{
		// Clearing lastTopic makes the next Show start on the first category instead of a title.
		closeCallback = null;
		lastTopic = string.Empty;
	}

	Boo.Lang.ICallable closeCallback;

	/// <summary>
	/// Set by AddTopic; FilterBy selects the title whose topic array contains it.
	/// </summary>
	string lastTopic = string.Empty;

	/// <summary>
	/// Compared by reference in UpdateScroll to spot a change of selection.
	/// </summary>
	object lastSelected;

	public virtual void BackToMenu (){
		// Runs before the panel hides, with an empty argument array.
		if(closeCallback!=null)
			closeCallback.Call(new object[0]);
		// Hide.
		canvas.alpha = 0f;
		canvas.interactable = false;
		canvas.blocksRaycasts = false;

		content.gameObject.SetActive (false);

		// Back.
		EventSystem.current.SetSelectedGameObject (previousSelection);
	}

	public virtual void UpdateLabels ()
	{
		// Resets the list to every unlocked title that has text in the current language before
		// labels are rewritten.
		FilterBy ("All");

		foreach (Transform button in categoriesParent) {
			((TextMeshProUGUI)button.GetComponentInChildren (typeof(TextMeshProUGUI))).text = TextManager.GetInstance().GetText (button.name);
			if (TextManager.GetInstance().needSpecialFont ()){
				button.GetComponentInChildren<ChangeFont> ().ChangeFontToArial ();
			}else{
				button.GetComponentInChildren<ChangeFont> ().ChangeFontToNormal ();
			}
		}

		foreach (Transform button in titleScrollView.content){
			int index = int.Parse (button.name);
			((TextMeshProUGUI)button.GetComponentInChildren (typeof(TextMeshProUGUI), true)).text = GetTitle (index);
			if (TextManager.GetInstance().needSpecialFont ()){
				button.GetComponentInChildren<ChangeFont> (true).ChangeFontToArial ();
			}else{
				button.GetComponentInChildren<ChangeFont> (true).ChangeFontToNormal ();
			}
		}

		if (TextManager.GetInstance().needSpecialFont ()){
			backButton.GetComponentInChildren<ChangeFont> ().ChangeFontToArial ();
		}else{
			backButton.GetComponentInChildren<ChangeFont> ().ChangeFontToNormal ();
		}
		backButton.text = TextManager.GetInstance().GetText("BACK_TO_MENU");
	}
	string GetTitle(int index){
		// Titles are stored URL-escaped; definitions are shown as stored.
		string editedTitle = WWW.UnEscapeURL (Database [index].definitions [currentLanguageIndex].title);

		if (editedTitle.Length > titleMaxLength) {
			// Searches for a space at or after titleMaxLength; with 20 and the first such space at
			// 23, the newline goes in at 24, so the first line keeps its trailing space. Without
			// such a space the title stays one line.
			int space = editedTitle.IndexOf (" ", titleMaxLength);

			if(space > -1) editedTitle = editedTitle.Insert (space+1, "\n");
		}
		return editedTitle;
	}

	public virtual void CategoryPressed (){
		string currentSelected = EventSystem.current.currentSelectedGameObject.name;
		FilterBy (currentSelected);
		definition.text = string.Empty;
		// 1 puts the title list back at its top.
		titleScrollView.verticalNormalizedPosition = 1;
	}
	
	public virtual void TitlePressed (){
		if (EventSystem.current != null && EventSystem.current.currentSelectedGameObject != null)
		{
			int index = int.Parse (EventSystem.current.currentSelectedGameObject.name);
			definition.text = Database [index].definitions [currentLanguageIndex].definition;
			definitionScrollView.verticalNormalizedPosition = 1;
		}
		else
			EventSystem.current.SetSelectedGameObject (categoriesParent.GetChild(0).gameObject);
	}

	public virtual void FilterBy (string type){
		int index = 0;
		WheelspediaEntry data = default(WheelspediaEntry);

		// By category
		foreach (Transform button in titleScrollView.content) {
			index = int.Parse (button.name);
			data = Database [index];

			// Only the unlocked test changes with i, so the loop stops at the first unlocked topic
			// and shows the button. For topics {"a","b"} with only "b" unlocked, i=0 hides it and
			// i=1 shows it. An entry with no topics keeps its earlier state.
			for(int i=0; i<data.topic.Length; i++){	
				if ((type == "All" || data.type.ToString () == type) && (unlockAll || Unlocked.Contains (data.topic [i])) && ((data.definitions [currentLanguageIndex].title != string.Empty) && (data.definitions [currentLanguageIndex].definition != string.Empty))) {
					// Selects this title when lastTopic is any of its topics, not just the one
					// that matched.
					if (Array.IndexOf (data.topic, lastTopic) >= 0) {
						EventSystem.current.SetSelectedGameObject (button.gameObject);
					}
					button.gameObject.SetActive (true);
					break;
				} else {
					button.gameObject.SetActive (false);
				}
			}
		}
	}

	public virtual void UnlockAll (){
        // Only FilterBy reads this flag; Unlocked and the save stay unchanged.
        unlockAll = true;
    }

	public virtual void Update (){
		// Debug code.
		if (Application.isEditor)
		{
			// Editor-only keys: L steps the language, R pops up a random entry, T tries to unlock
			// an empty topic.
			if (Input.GetKeyDown (KeyCode.L)) {
				currentLanguageIndex++;
				UpdateLabels ();
			}
			if (Input.GetKeyDown (KeyCode.R)){
				StopCoroutine ("ShowPopup");
				StartCoroutine ("ShowPopup", UnityEngine.Random.Range (0, Database.Count));
			}
			if (Input.GetKeyDown (KeyCode.T))
				AddTopic(string.Empty);
		}

		// Escape closes the panel only while content is active.
		if (Input.GetKeyDown (KeyCode.Escape) && content.gameObject.activeSelf)
			BackToMenu ();

		UpdateScroll ();
	}
	public virtual void UpdateScroll ()
	{
		if (EventSystem.current == null)
			return;
		GameObject selected = EventSystem.current.currentSelectedGameObject;
		if (selected == null)
			return;
		// Only titles.
		if (selected.transform.parent != titleContentRectTransform.transform)
			return;

		// Selected an element different from last update.
		if (lastSelected != (object)selected)
			TitlePressed ();
		lastSelected = selected;

		RectTransform element = selected.GetComponent<RectTransform> ();
		// 1f = top of screen
		// 0f = bottom of screen
		float prevPos = element.localPosition.y / titleContentRectTransform.rect.height;
		// The element's y over the content height gives a negative ratio below the top; with y
		// -150 and height 600, prevPos is -0.25 and pos 0.75, rounded to two decimals.
		float pos = Mathf.Round ((1 + prevPos) * 100.0f) / 100.0f;

		// Smoothly transition from one element to the other.
		titleScrollView.normalizedPosition = Vector2.Lerp (titleScrollView.normalizedPosition, new Vector2 (0f, pos), scrollSpeed * Time.unscaledDeltaTime);
	}

	public virtual void LoadUnlockedEntries ()
	{
		string unlockedString = SaveMap.GetString ("Wheelspedia", string.Empty);
		// Empty pieces are skipped, so an empty save gives an empty list, and an empty string is
		// never a topic.
		string [] bits = unlockedString.Split ("|" [0]);
		Unlocked.Clear ();
		for (int i = 0; i < bits.Length; i++) {
			if(bits[i] != string.Empty) Unlocked.Add (bits [i]);
		}
		Debug.Log ("Loaded " + Unlocked.Count + " wiki entries.");
	}

	// Returns true if the topic exists in the database and was not unlocked yet. It then adds the entry's topics to the list of unlocked entries.
	public virtual bool AddTopic (string newTopic)	{
		bool found = false;
		int index = 0;
		// The search stops at the first entry that has the topic.
		for (int i = 0; !found && i < Database.Count; i++)
		{
			for(int j = 0; j < Database[i].topic.Length; j++)
			{
				if (Database[i].topic [j] == newTopic)
				{
					found = true;
					index = i;
					break;
				}
			}
		}

		// Only newTopic is checked; every topic of the entry is then appended without checking
		// each one.
		if (found && !Unlocked.Contains (newTopic)) {
			for(int i=0;i<Database[index].topic.Length;i++)Unlocked.Add (Database [index].topic [i]);
			lastTopic = newTopic;
			// Restarting the coroutine cancels a popup still waiting, so a newer unlock replaces
			// it. The old one's SetActive(false) never runs, and the new one hides the popup after
			// its own 5 seconds, or at once when its title is empty.
			Instance.StopCoroutine ("ShowPopup");
			// Run on the static Instance, the first object to run Awake, and StopCoroutine is
			// called on that same object.
			Instance.StartCoroutine ("ShowPopup", index);
			Save ();
			return true;
		}
		return false;
	}
    public virtual IEnumerator ShowPopup (int index)
	{
		string currLang = TextManager.GetInstance().currLang;
		// Recomputed here because a popup can come before Show has ever set the index.
		currentLanguageIndex = Array.IndexOf (WheelspediaLang, currLang);
		if (Database [index].definitions [currentLanguageIndex].title != string.Empty) {
			if (TextManager.GetInstance().needSpecialFont ())
				popupText.GetComponentInChildren<ChangeFont> (true).ChangeFontToArial ();
			else
				popupText.GetComponentInChildren<ChangeFont> (true).ChangeFontToNormal ();
			popupText.text = WWW.UnEscapeURL (Database [index].definitions [currentLanguageIndex].title);
			popup.SetActive (true);
			// WaitForSeconds counts scaled time, so a zero time scale holds the popup open.
			yield return new WaitForSeconds (5.0f);
			popup.SetActive (false);
		}
		else
			popup.SetActive (false);
    }

	public virtual void Save ()
	{
		string unlockedString = string.Empty;
		// For {"a","b"} this builds "a|b"; an empty list writes an empty string, matching how
		// LoadUnlockedEntries splits.
		for(int i=0;i<Unlocked.Count;i++){
			if (i == 0)
				unlockedString = Unlocked [i];
			else
				unlockedString += "|" + Unlocked [i];
		}
		SaveMap.SetString ("Wheelspedia", unlockedString);

		// Writing to SaveMap alone does not persist; this call needs a scene object named exactly
		// "LanleLiaManager" that has a SaveManager.
		GameObject.Find ("LanleLiaManager").GetComponent<SaveManager> ().Save ();
	}
}
