/*
 * Runs a title menu as a loop of three states: 0 shows leaderboards, 1 shows attract mode and 2
 * shows car selection with a typed tutorial. Update reads keyboard and controller input each
 * frame. It moves the state forward on Accelerate and drops back to the leaderboards after 30 idle
 * seconds. ChangeState switches the object groups for each state. A coroutine builds the
 * leaderboard text into boardS, and Update copies it to the screen every frame. Pressing
 * Accelerate in state 2 fades out, calls options.SetOptions and loads the LEVEL scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanleLia.Controller;
using LanleLia.Save;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class MainMenu : MonoBehaviour
{
	public Options options;

	public SelectCar selectCar;

	public GameObject[] carSelectionItems;

	public GameObject[] attarctModeItems;

	public GameObject[] leaderBoardsItems;

	public GameObject[] arcadeItems;

	public GameObject[] PCItems;

	public FadeInOut fadeCard;

	public Text dialogueTutorial;

	public string[] tutorialLines = new string[3] { "Press dialogue button to change color.", "This button also controls the dialogue options.", "Speak with your passanger to change the outcome of the story." };

	public Text leaderboard;

	public Text loadingText;

	public Text startText;

	public Text selectText;

	private int state;

	private int endingIndex;

	private bool updatingScores;

	private string boardS = string.Empty;

	private bool changingColor;

	private int tutorialLine;

	private bool lineRefresh;

	private float waitState1;

	private ControllerManager linkToControllerManager;

	public int[] highScores;

	/// <summary>
	/// Labels indexed by endingIndex; cycling wraps back to 1, so entry 0 is never reached by
	/// cycling.
	/// </summary>
	private string[] ending = new string[11]
	{
		"DEBUG", "A", "B", "C", "D", "E", "F", "G", "H", "I",
		"L"
	};

	public float scoreWait = 0.1f;

	public virtual void Awake()
	{
		Cursor.visible = true;
		AudioListener.pause = false;
		InitializeStaticVars();
		// The menu always opens in attract mode, with the leaderboard index endingIndex at 0.
		state = 1;
		ChangeState(state);
	}

	public virtual void Start()
	{
		// Update calls this manager every frame, so the named object must exist before the first
		// Update.
		linkToControllerManager = (ControllerManager)GameObject.Find("LanleLiaManager").GetComponent(typeof(ControllerManager));
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		if (Input.GetButtonDown("Accelerate") || linkToControllerManager.TriggeredRightShoulder())
		{
			// The load coroutines set changingSelection to true, so once loading starts, further
			// presses do nothing.
			if (!selectCar.changingSelection)
			{
				if (state < 2)
				{
					state++;
					ChangeState(state);
				}
				else
				{
					StartCoroutine(LoadGame());
				}
			}
		}
		if (Input.GetAxis("Vertical") != 0f || linkToControllerManager.LeftStick().y != 0f)
		{
			if (!updatingScores && state == 0)
			{
				endingIndex++;
				// Wraps past the last label, for example 10 becomes 11, which is greater than 10,
				// so it resets to 1.
				if (endingIndex > ending.Length - 1)
				{
					endingIndex = 1;
				}
				StartCoroutine(UpdateScores(endingIndex));
				// With a zero wait the next board fills with no delay between lines while the
				// input is held. UpdateScores reads scoreWait at each yield, so the else branch
				// restoring 0.1 takes effect mid-board.
				scoreWait = 0f;
			}
			if (state == 2 && !changingColor)
			{
				// Latch so each push changes the color once; it clears in the else branch when
				// both vertical inputs return to zero.
				changingColor = true;
				tutorialLine++;
				if (tutorialLine > 2)
				{
					tutorialLine = 0;
				}
				// Started by name so that this name-based stop can cancel a line still being
				// typed.
				StopCoroutine("TypeTutorial");
				StartCoroutine("TypeTutorial", tutorialLine);
				selectCar.ChangeColor(selectCar.unlockedCars[selectCar.currentSelection], selectCar.currentSelection);
			}
		}
		else
		{
			changingColor = false;
			scoreWait = 0.1f;
		}
		if (state == 1)
		{
			waitState1 += Time.deltaTime;
			if (waitState1 > 30f)
			{
				state = 0;
				ChangeState(state);
				waitState1 = 0f;
			}
		}
		if (state == 2)
		{
			// Any vertical, horizontal or mouse movement resets the idle timer; only full
			// stillness counts toward the 30 seconds.
			if (Input.GetAxis("Vertical") == 0f && Input.GetAxis("Horizontal") == 0f && linkToControllerManager.LeftStick().y == 0f && (linkToControllerManager.LeftStick().x == 0f && Input.GetAxis("Mouse X") == 0f))
			{
				waitState1 += Time.deltaTime;
				if (waitState1 > 30f)
				{
					state = 0;
					ChangeState(state);
					waitState1 = 0f;
				}
			}
			else
			{
				waitState1 = 0f;
			}
		}
		// Copied every frame so that lines appended by UpdateScores appear one by one.
		leaderboard.text = boardS;
	}

	public virtual IEnumerator TypeTutorial(int line)
	{
		dialogueTutorial.text = string.Empty;
		int index = 0;
		char[] characters = tutorialLines[line].ToCharArray();
		while (index < characters.Length)
		{
			// One character is added every 0.02 seconds, so a 40-character line takes about 0.8
			// seconds.
			dialogueTutorial.text += characters[index];
			yield return new WaitForSeconds(0.02f);
			index++;
		}
	}

	public virtual void ChangeState(int state)
	{
		if (state == 0)
		{
			ActivationState(carSelectionItems, false);
			ActivationState(attarctModeItems, false);
			ActivationState(leaderBoardsItems, true);
		}
		else if (state == 1)
		{
			ActivationState(carSelectionItems, false);
			ActivationState(leaderBoardsItems, false);
			ActivationState(attarctModeItems, true);
		}
		else if (state == 2)
		{
			ActivationState(leaderBoardsItems, false);
			ActivationState(attarctModeItems, false);
			ActivationState(carSelectionItems, true);
			tutorialLine = 0;
			StartCoroutine("TypeTutorial", 0);
		}
		// Arcade items are hidden on every state change, whatever the state.
		ActivationState(arcadeItems, false);
	}

	public virtual void ActivationState(GameObject[] objs, bool setActive)
	{
		for (int i = 0; i < objs.Length; i++)
		{
			objs[i].SetActive(setActive);
		}
	}

	public virtual void AutoUpdateScores()
	{
		if (state == 0 && !updatingScores)
		{
			endingIndex++;
			if (endingIndex > ending.Length - 1)
			{
				// After the last ending the menu returns to attract mode. It still builds the
				// board for ending 1, so that board is ready when state 0 shows again.
				state = 1;
				ChangeState(state);
				endingIndex = 1;
			}
			StartCoroutine(UpdateScores(endingIndex));
		}
	}

	public virtual IEnumerator UpdateScores(int endingIndex)
	{
		updatingScores = true;
		leaderboard.text = string.Empty;
		// Nine rows per ending; the array is only used for its length here.
		highScores = new int[9];
		boardS = string.Empty;
		boardS += "ENDING " + ending[endingIndex] + "\n";
		yield return new WaitForSeconds(scoreWait);
		int i = 0;
		while (i < highScores.Length)
		{
			string key = "Ending" + endingIndex + "HS" + (i + 1).ToString();
			// A missing entry defaults to 5999 seconds, which prints as 99:59 (5999 / 60 = 99,
			// 5999 % 60 = 59); 125 prints as 02:05.
			int thisScore = SaveMap.GetInt(key, 5999);
			string thisName = SaveMap.GetString(key + "Name", "AAA");
			string minutes = Mathf.Floor(thisScore / 60).ToString("00");
			string seconds = (thisScore % 60).ToString("00");
			boardS += thisName + " " + minutes + ":" + seconds + "\n";
			yield return new WaitForSeconds(scoreWait);
			i++;
		}
		yield return new WaitForSeconds(0.2f);
		updatingScores = false;
	}

	public virtual void LoadTutorialClick()
	{
		StartCoroutine(LoadTutorial());
	}

	public virtual IEnumerator LoadTutorial()
	{
		selectCar.changingSelection = true;
		options.SetOptions();
		fadeCard.fadeDir = 1;
		loadingText.text = "LOADING...";
		dialogueTutorial.transform.parent.gameObject.SetActive(false);
		// The 3-second wait gives the fade card time to play before the scene loads.
		yield return new WaitForSeconds(3f);
		// Scene 7 selects the tutorial; LoadGame uses 1.
		MissionManager.selectedScene = 7;
		SceneManager.LoadSceneAsync("LEVEL");
	}

	public virtual void InitializeStaticVars()
	{
		// Static fields outlive scene loads, so returning to the menu resets the mission settings
		// here.
		MissionManager.completionTime = 0;
		SelectCar.selectedCar = -1;
		MissionManager.sceneIndex = 1;
		MissionManager.selectedScene = 1;
		MissionManager.nextLevel = true;
		MissionManager.startLocation = LOCATIONS.Rome_l0;
		MissionManager.challenge = 1;
		MissionManager.selectedEnding = 0;
		PaletteManager.isNightTime = false;
	}

	public virtual IEnumerator LoadGame()
	{
		selectCar.changingSelection = true;
		options.SetOptions();
		fadeCard.fadeDir = 1;
		loadingText.text = "LOADING...";
		dialogueTutorial.transform.parent.gameObject.SetActive(false);
		yield return new WaitForSeconds(3f);
		MissionManager.selectedScene = 1;
		SceneManager.LoadSceneAsync("LEVEL");
	}

	public virtual void Main()
	{
		// The leaderboards move on to the next ending every 5 seconds.
		InvokeRepeating("AutoUpdateScores", 5f, 5f);
	}
}
