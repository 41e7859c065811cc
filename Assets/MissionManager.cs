/*
 * Runs one level of the driving game. It works out the story scene, the start location and the
 * challenge, sets up the road generator, dialogue system and challenge objects for them, then each
 * frame tracks the player's road block, scores the challenge, picks ambience and keeps the radio
 * playing. Run state lives in static fields so it survives SceneManager.LoadScene reloading the
 * same scene: Ending sets nextLevel, advances selectedScene, stores the new startLocation and
 * reloads, and the next Awake keeps those values. Dialogue is steered through named topics on
 * ds.linecodeManager.m_gTopicManager, and several coroutines wait for dialogue to set a matching
 * topic before going on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;
using System;
using LanleLia.Text;
using LanleLia.Save;
using LanleLia.Online;
using LanleLia.Online.Trophy;

[System.Serializable]
public class MissionManager : MonoBehaviour {
	/// <summary>
	/// Number of endings probed in Ending: e runs from 1 to 16 and GetCharForNumber maps it to a
	/// letter, so charNames needs ENDINGS_NUM + 1 entries, since index 0 is the debug slot.
	/// </summary>
	[System.NonSerialized]
	public static int ENDINGS_NUM = 16;

	/// <summary>
	/// Read only in Awake when selectedScene is 1: it starts Ending toward this location at once,
	/// which skips the drive.
	/// </summary>
	[System.NonSerialized]
	public static bool startFromCivitavecchia;

	[System.NonSerialized]
	public static bool startFromBracciano;

	/// <summary>
	/// When false, Awake hides the postcard background and fades the UI in from black at speed
	/// 0.25, then sets it back to true, so only the next load skips the postcard.
	/// </summary>
	[System.NonSerialized]
	public static bool showPostcard = true;

	[System.NonSerialized]
	public static int sceneIndex = 1;

	/// <summary>
	/// Story scene number, kept across reloads: 1 to 6 for the story and 7 for the tutorial. It
	/// becomes the dialogue scene name "S" + n and feeds SelectChallenge and NextScene.
	/// </summary>
	[System.NonSerialized]
	public static int selectedScene = 1;
	
	/// <summary>
	/// Challenge number from 0 to 9. It selects the case in SetUpChallenge and EvaluateChallenge
	/// and builds topic names such as "challenge5".
	/// </summary>
	[System.NonSerialized]
	public static int challenge = 1;

	/// <summary>
	/// -1 means no news bulletin has been chosen yet. PickMusic resets it for challenge 1, and
	/// ChangeMusic picks a random bulletin first and then cycles.
	/// </summary>
	[System.NonSerialized]
	public static int currentNews = -1;

	[System.NonSerialized]
	public static int game;

	/// <summary>
	/// Inspector choice of scene. Outside debug builds Awake forces it to Default, which then
	/// becomes the first scene.
	/// </summary>
	public SCENES scene;
	public CHALLENGES debugChallenge;
	public RoadGenerator rg;
	public TopicManager tm;
	public FadeInOut blackFade;
	public UIFadeInOut UIBlackFade;

	public FadeInOut backgroundFade;
	public FadeInOut fadeTotal;
	
	/// <summary>
	/// Copied every Update from the player's current road block. The ending checks,
	/// EvaluateChallenge and the POI and stop scans all read it together with onBranch.
	/// </summary>
	public int currentRBIndex;
	public bool onBranch;
	public RoadBlock currentRB;

	/// <summary>
	/// True when a reload continues the run. Awake then keeps the static startLocation, challenge
	/// and selectedScene instead of taking them from the inspector. Ending and the debug keys R and
	/// N set it.
	/// </summary>
	[System.NonSerialized]
	public static bool nextLevel;

	/// <summary>
	/// Indexes levelsSeeds and backgrounds in Awake and Ending, so both arrays need an entry for
	/// every LOCATIONS value that can occur.
	/// </summary>
	[System.NonSerialized]
	public static LOCATIONS startLocation;

	/// <summary>
	/// Per-location seeds for the road generator. An entry of 0 leaves rg.seed unchanged.
	/// </summary>
	public int[] levelsSeeds;
	public int tutorialSeed;

	public dialogueSystem ds;

	/// <summary>
	/// Filled by addPOI and addStop, then scanned every distancePOITimeCheck seconds by
	/// AddDialoguePOI and AddDialogueStop.
	/// </summary>
	public System.Collections.Generic.List<Decoration> pointsOfInterest = new System.Collections.Generic.List<Decoration>();
	public System.Collections.Generic.List<RoadBlock> stopBlocks = new System.Collections.Generic.List<RoadBlock>();

	public Texture2D[] backgrounds;
	public epilogue[] epilogues;

	/// <summary>
	/// Blocks before the road's end at which the ending starts. With a primary length of 60 and a
	/// value of 6, the ending fires once the index exceeds 54. Challenge 8 also places its finish
	/// line at block 54.
	/// </summary>
	public int endingRoadBlocs = 6;

	public bool inChallenge;

	/// <summary>
	/// Set as the first step of Ending. After that Update starts no other ending and stops
	/// evaluating the challenge, so challengeWin keeps its last value.
	/// </summary>
	[HideInInspector]
	public bool endingDone;
	
	public bool useChrisLines;
	/// <summary>
	/// Guards CarStopDialogue so only one runs while the player stands at a stop.
	/// </summary>
	private bool inCarStopDialogue;

	[System.NonSerialized]
	public static bool debugDialogue;

	/// <summary>
	/// Challenge 2 compares this against collisionsChallenge.maxCollisions.
	/// </summary>
	public int collisionsCounter;
	private int collisionThresholds = 5;

	/// <summary>
	/// "S" + selectedScene. The debug keys use it to set the "&lt;scene&gt;End" topic.
	/// </summary>
	public string s_currentScene = String.Empty;

	/// <summary>
	/// Latest result of EvaluateChallenge. Ending reads it to set "challenge&lt;n&gt;Complete".
	/// </summary>
	public bool challengeWin;

	[System.NonSerialized]
	public static int selectedEnding;
	
	/// <summary>
	/// Set by debug key C. Ending then treats the challenge as won whatever EvaluateChallenge
	/// returned.
	/// </summary>
	private bool forceChallengeWin;

	public CHALLENGE1 dialogueChallenge;
	public CHALLENGE2 collisionsChallenge;
	public CHALLENGE3 duelChallenge;
	public CHALLENGE4 timeTrialChallenge;
	public CHALLENGE5 tailCarChallenge;
	public CHALLENGE6 burglaryChallenge;
	public CHALLENGE7 policeChallenge;
	public CHALLENGE8 raceChallenge;
	public CHALLENGE9 ospitalChallenge;
	
	public FMODUnity.StudioEventEmitter radioEmitter;
	public FMODUnity.StudioEventEmitter ambienceCoast;
	public FMODUnity.StudioEventEmitter ambienceVillage;
	public FMODUnity.StudioEventEmitter ambienceRomeDay;
	public FMODUnity.StudioEventEmitter ambienceRomeNight;
	public FMODUnity.StudioEventEmitter cutsceneBG;

	/// <summary>
	/// Index into musicSoundEvents, or -1 for no radio. It is static so the next level's PickMusic
	/// continues from the following track.
	/// </summary>
	[System.NonSerialized]
	public static int currentMusic;

	/// <summary>
	/// Chance per track change that ChangeMusic plays a news bulletin instead of a song. At 0.25
	/// that is about one change in four.
	/// </summary>
	public float playNewsPercent = 0.25f;
	/// <summary>
	/// While true, Update starts ChangeMusic whenever the emitter falls silent. ChangeMusic clears
	/// it during the station-change sound so no second change starts.
	/// </summary>
	public bool playRadio = true;
	public bool playAmbience = true;

	private string[] musicSoundEvents = new string[] {
		"event:/Radio/radio_01",
		"event:/Radio/radio_02",
		"event:/Radio/radio_03",
		"event:/Radio/radio_04",
		"event:/Radio/radio_05",
		"event:/Radio/radio_06"
	};
	
	private string[] radioNewsEvents = new string[] {
		"event:/Radio/radio_news_01",
		"event:/Radio/radio_news_02",
		"event:/Radio/radio_news_03",
		"event:/Radio/radio_news_04"
	};
	
	private string musicChangeStationSoundEvent = "event:/Radio/radio_change_station";
	
	public GameObject FPSCounter;
	public PaletteManager pm;

	public Canvas epilogueCanvas;
	public RawImage epilogueImage;
	public RawImage epilogueImageShadow;
	public TMPro.TextMeshProUGUI epilogueText;

	/// <summary>
	/// Found in Start. DoEpilogue polls it so the accelerate input can skip an epilogue page.
	/// </summary>
	private WoAInput linkToWoaInput;

	/// <summary>
	/// Ending adds Time.timeSinceLevelLoad to it on each run, so it sums the level times across
	/// reloads.
	/// </summary>
	[System.NonSerialized]
	public static float completionTime;
	
	public void Awake() {
		// Outside debug builds the inspector scene is ignored and the run starts from the default
		// scene.
		if(!Debug.isDebugBuild) {
			scene = SCENES.Default;
		}

		// Restores the world volume, since Ending and the tutorial's last stop fade it out before
		// loading.
		FMODIntegration.SetWorldVolume(1);

		// Keep the start location after reloading the scene.
		if(!nextLevel) {
			startLocation = rg.startLocation;

			// Fresh start only. SelectChallenge runs before selectedScene is updated from scene
			// below, so it reads selectedScene as it stands at this moment.
			if(debugChallenge != CHALLENGES.@null)
				challenge = (int)debugChallenge;
			else
				SelectChallenge();
			
			tm.InitializeTopicManager();
	
			if(scene == SCENES.Default)
				scene = SCENES.Olga1_s1;
			
			selectedScene = (int)scene;

			// First scene of each story can be done in two different ways!!
			if(
				selectedScene == 1 && startLocation != LOCATIONS.Rome_l0 || 
				selectedScene == 2 && startLocation != LOCATIONS.Civitavecchia_l1 && startLocation != LOCATIONS.Bracciano_l2 ||
				selectedScene == 3 && startLocation != LOCATIONS.Piombino_l3 && startLocation != LOCATIONS.Siena_l4 ||
				selectedScene == 4 && startLocation != LOCATIONS.Civitavecchia_l1 ||
				selectedScene == 5 && startLocation != LOCATIONS.Piombino_l3 && startLocation != LOCATIONS.Siena_l4
			) {
				// Reached when the scene and start location are not a pair SelectChallenge maps,
				// for example scene 4 starting anywhere but the Civitavecchia_l1 location. The
				// error is only logged and Awake carries on.
				Debug.LogError("AWAKE - THIS SCENE CANNOT HAPPEN IN THIS LOCATION! Scene: " + selectedScene + "Location: " + startLocation);
			}
		}

		// Olga / Angelo scenes in Rome initialize topic in this way otherwise lines could be repeated.
		if(selectedScene == 1 || selectedScene == 7)
			tm.InitializeTopicManager();

		// Pushes the carried-over location into the road generator so the rebuilt level matches
		// it.
		rg.startLocation = startLocation;
		s_currentScene = "S" + selectedScene;

		// A seed of 0 in the table keeps the generator's own seed.
		if(levelsSeeds[(int)rg.startLocation] != 0)
			rg.seed = levelsSeeds[(int)rg.startLocation];

		// The tutorial runs at night and has its topics preset. Challenge 0 means PickMusic plays
		// no radio and Update plays night ambience. The fixed tutorialSeed overrides the
		// per-location seed set just above.
		if(selectedScene == 7) {
			// Tutorial
			PaletteManager.isNightTime = true;
			ds.linecodeManager.m_gTopicManager.SetTopicTo("tutorial", true);
			ds.linecodeManager.m_gTopicManager.SetTopicTo("S7End", true);
			ds.tutorial = true; // Used to force lowGear player's input
			challenge = 0;
			rg.seed = tutorialSeed;
		}
		else {
			PaletteManager.isNightTime = false;
			ds.tutorial = false;
		}

		// The postcard background shows the start location.
		backgroundFade.fadePlane.material.mainTexture = backgrounds[(int)rg.startLocation];

		if(!showPostcard) {
			backgroundFade.alpha = 0;
			UIBlackFade.fadeSpeed = 0.25f;
			UIBlackFade.FadeIn();
			showPostcard = true;
		}

		if(TextManager.GetInstance().needSpecialFont()) {
			// The true argument also finds ChangeFont components on inactive children of the
			// epilogue canvas, which is hidden until DoEpilogue.
			ChangeFont[] modifyFont = epilogueCanvas.gameObject.GetComponentsInChildren<ChangeFont>(true);
			
			for(int i = 0; i < modifyFont.Length; i++)
				modifyFont[i].ChangeFontToArial();
		}

		// Scene 1 with a start flag set jumps straight into Ending toward that location, so the
		// level immediately moves on to the next scene.
		if(selectedScene == 1) {
			if(startFromCivitavecchia)
				StartCoroutine(Ending(LOCATIONS.Civitavecchia_l1));
			else if(startFromBracciano)
				StartCoroutine(Ending(LOCATIONS.Bracciano_l2));
		}
	}

	public void Start() {
		ds.linecodeManager.SetUseChrisLines(useChrisLines);
		// The tutorial's dialogue uses scene name "S0" rather than "S7".
		if(selectedScene == 7)
			ds.linecodeManager.SetCurrentScene("S0"); // Tutorial
		else
			ds.linecodeManager.SetCurrentScene("S" + selectedScene);

		// Configures the challenge objects for the challenge chosen in Awake, so this must run
		// after it.
		SetUpChallenge(challenge);

		PickMusic();
		
		// DoEpilogue later reads the skip input through this reference.
		linkToWoaInput = GameObject.Find("LanleLiaManager").GetComponent<WoAInput>();
		if(linkToWoaInput == null)
			Debug.LogError("MissionManager: linkToWoaInput not found");

		InitializeLevelTopics();
		
		Debug.Log("Level: [" + rg.LevelSelect.ToString() + "]\n" + "Location: [" + startLocation.ToString() + "]\n" + "Scene: [" + selectedScene + "]\n" + "Challenge: [" + challenge + "]\n");
	}

	/// <summary>
	/// Sets the player's car name and "challenge" + number as true topics, so dialogue lines can
	/// depend on them. Challenge 5, for example, sets "challenge5".
	/// </summary>
	public void InitializeLevelTopics() {
		ds.linecodeManager.m_gTopicManager.SetTopicTo(rg.playerCar.selectedCar.ToString(), true);
		ds.linecodeManager.m_gTopicManager.SetTopicTo("challenge" + challenge, true);
	}

	public void PickMusic() {
		// Saves the global Random state and reseeds from the current millisecond so track choice
		// varies, then restores it at the end so other users of Random keep their sequence.
		int previousSeed = UnityEngine.Random.seed;
		UnityEngine.Random.seed = DateTime.Now.Millisecond;

		playRadio = true;
		if(challenge == 0) {
			currentMusic = -1;
			playRadio = false;
		} else if(challenge == 1) {
			// First challenge always start from the first song
			currentNews = -1;
			// Integer Random.Range excludes its upper bound, so with six events this yields 0 to
			// 4.
			currentMusic = UnityEngine.Random.Range(0, musicSoundEvents.Length - 1);
		} else {
			// Later challenges continue the cycle: track 5 wraps to (5 + 1) % 6 = 0.
			currentMusic = (currentMusic + 1) % musicSoundEvents.Length;
		}

		if(currentMusic > -1)
		{
			radioEmitter.Event = musicSoundEvents[currentMusic];
			radioEmitter.Lookup();
			radioEmitter.Play();
			
			// Setting a starting seek for variation
			int randomStart = UnityEngine.Random.Range(0, 40000);
			radioEmitter.SetTimelinePosition(randomStart);
		}

		UnityEngine.Random.seed = previousSeed;
	}

	/// <summary>
	/// Maps each scene and start-location pair to a challenge number: scene 3 at the Siena_l4
	/// location gives 5, for example. Scenes 1, 4 and 6 ignore the location. Any other pair logs an
	/// error and leaves challenge unchanged.
	/// </summary>
	public void SelectChallenge() {
		if(selectedScene == 1) {
			challenge = 1; // Rome
		}
		else if(selectedScene == 2 && startLocation == LOCATIONS.Civitavecchia_l1) {
			challenge = 2; // Civitavecchia - Chris
		}
		else if(selectedScene == 2 && startLocation == LOCATIONS.Bracciano_l2) {
			challenge = 3; // Bracciano - Chris
		}
		else if(selectedScene == 3 && startLocation == LOCATIONS.Piombino_l3) {
			challenge = 4; // Piombino - Edoardo
		}
		else if(selectedScene == 3 && startLocation == LOCATIONS.Siena_l4) {
			challenge = 5; // Siena - Edoardo
		}
		else if(selectedScene == 4) {
			challenge = 6; // Second Story Civiavecchia - Chris
		}
		else if(selectedScene == 5 && startLocation == LOCATIONS.Piombino_l3) {
			challenge = 7; // Second Story Piombino - Edoardo
		}
		else if(selectedScene == 5 && startLocation == LOCATIONS.Siena_l4) {
			challenge = 8; // Second Story Siena - Edoardo
		}
		else if(selectedScene == 6) {
			challenge = 9; // Second Story Ending - Edoardo
		}
		else {
			Debug.LogError("SELECT CHALLENGE - THIS SCENE CANNOT HAPPEN IN THIS LOCATION! Scene: " + selectedScene + "Location: " + startLocation);
		}
	}

	/// <summary>
	/// Walks the first 12 CARS values in enum order. The first whose "&lt;name&gt;Select" topic is
	/// true and which differs from the current selection becomes the new car, with color 0.
	/// </summary>
	public void SelectNewCar() {
		for(int i = 0; i < 12; i++)
		{
			string carName = Enum.GetName(typeof(CARS), i);
			if(ds.linecodeManager.m_gTopicManager.GetTopicValue(carName + "Select", false) && SelectCar.selectedCar != i)
			{
				SelectCar.selectedCar = i;
				SelectCar.colorIndex = 0;
				
				break;
			}
		}

		// Checked after the loop, so when this topic is set it overrides whatever the loop picked.
		if(ds.linecodeManager.m_gTopicManager.GetTopicValue("Renault4GTLSelect", false))
		{
			SelectCar.selectedCar = (int)CARS.Renault4GTL;
			SelectCar.colorIndex = 0;
		}
	}

	public void SetUpChallenge(int challengeNo) {
		// Cases 0, 1, 2, 4 and 6 need no setup here. Their logic, if any, is in EvaluateChallenge.
		switch(challengeNo) {
			case 0: // Tutorial
				break;
			case 1: // Dialog
				break;
			case 2: // Collision
				break;
			case 3: // DUEL - 1v1
				// Round end condition is set in Evaluate
				if(rg.playerCar.selectedCar == CARS.Fiat127 || rg.playerCar.selectedCar == CARS.Citroen2cv || 
					rg.playerCar.selectedCar == CARS.Renault4GTL || rg.playerCar.selectedCar == CARS.VolkswagenTransporter || 
					rg.playerCar.selectedCar == CARS.InnocentiMini || rg.playerCar.selectedCar == CARS.PiaggioApe || rg.playerCar.selectedCar == CARS.Police || rg.playerCar.selectedCar == CARS.LotusEsprit)
					duelChallenge.rival.selectedCar = CARS.CitroenSM;
				else
					duelChallenge.rival.selectedCar = CARS.LotusEsprit;
				
				// The rival is activated while trafficCar is true and then switched back to false.
				duelChallenge.rival.trafficCar = true;
				duelChallenge.rival.gameObject.SetActive(true);
				duelChallenge.rival.trafficCar = false;
				
				// One percent below the player's top speed: 200 becomes 198.
				duelChallenge.rival.topSpeed = rg.playerCar.topSpeed - (rg.playerCar.topSpeed / 100); // 1% slower
				duelChallenge.rival.SetColor(0);
				// Increase rotation speed
				duelChallenge.rival.turnSpeedFactor = 4f;
				
				break;
			case 4: // Thrill
				break;
			case 5: // Tailed
				// The pursued car starts on the main spline at 14% of the path, driving in
				// direction 1.
				tailCarChallenge.terrorist.gameObject.SetActive(true);
				
				tailCarChallenge.terrorist.waypointArray = rg.splineSystem1a;
				tailCarChallenge.terrorist.direction = 1;
				tailCarChallenge.terrorist.roadLength = rg.primary_road_length;
				tailCarChallenge.terrorist.rg = rg;
				
				tailCarChallenge.terrorist.currentPathPercent = .14f;
	
				car tailCarScript = tailCarChallenge.terrorist.carSystem;
				tailCarScript.carCollider.GetComponent<Renderer>().material.color = tailCarChallenge.carColor;
				
				// Same top speed as the player. The player's minimum speed becomes 90% of the
				// pursued car's minimum, so 50 gives 45.
				tailCarScript.topSpeed = rg.playerCar.topSpeed;
				rg.playerCar.minSpeed = tailCarScript.minSpeed * 0.9f;
				
				// Put the terrorist traffic into the array
				System.Collections.Generic.List<Traffic> carsList = new System.Collections.Generic.List<Traffic>(rg.aiCars1a);
				carsList.Add(tailCarChallenge.terrorist);
				
				rg.aiCars1a = carsList.ToArray();
				tailCarChallenge.terrorist.localTraffic = rg.aiCars1a;
				
				break;
			case 6: // Scratch
				break;
			case 7: // Race
				// Police car setup
				policeChallenge.police.selectedCar = CARS.Police;
				policeChallenge.police.trafficCar = true;
				policeChallenge.police.gameObject.SetActive(true);
				policeChallenge.police.trafficCar = false;

				// 1.25% faster than the player: 160 becomes 162.
				policeChallenge.police.topSpeed = rg.playerCar.topSpeed + (rg.playerCar.topSpeed / 80); // 1.25% faster
				
				policeChallenge.sirenSound.Play();
				
				// Takes the palette off distance-based mode and sets dayLength to 130 for this
				// challenge.
				pm.distanceBased = false;
				pm.dayLength = 130;
				
				break;
			case 8: // Racing
				raceChallenge.raceLights[0].SetActive(true);
	
				// The player car is held as an AI car with autostart off until StartRace releases
				// it.
				rg.playerCar.CarSetup(); // Prevents missing colors
	
				rg.playerCar.aiCar = true;
				rg.playerCar.autostart = false;
	
				// Racers get consecutive colors that skip the player's color index. With the
				// player on color 1 and three racers, they get 0, 2 and 3.
				int colorIndex = 0;
	
				for(int i = 0; i < raceChallenge.racers.Length; i++)
				{
					raceChallenge.racers[i].gameObject.SetActive(true);
	
					raceChallenge.racers[i].topSpeed = rg.playerCar.topSpeed;
					
					// Racers 0, 1 and 2 run 2%, about 2.2% and 2.5% below the player's top speed.
					// Any further racers keep the player's speed.
					if(i == 0)
						raceChallenge.racers[i].topSpeed = raceChallenge.racers[i].topSpeed - (raceChallenge.racers[i].topSpeed / 50); // 2% slower
					else if(i == 1)
						raceChallenge.racers[i].topSpeed = raceChallenge.racers[i].topSpeed - (raceChallenge.racers[i].topSpeed / 45); // 2.2% slower
					else if(i == 2)
						raceChallenge.racers[i].topSpeed = raceChallenge.racers[i].topSpeed - (raceChallenge.racers[i].topSpeed / 40); // 2.5% slower
	
					if(colorIndex == SelectCar.colorIndex)
						colorIndex++;
	
					raceChallenge.racers[i].SetColor(colorIndex);
					
					colorIndex++;
				}
	
				raceChallenge.raceStart.SetActive(true);
	
				// Set up race end line
				raceChallenge.raceEnd.SetActive(true);
				// The finish line sits on main block primary_road_length - endingRoadBlocs, the
				// block that Update's ending check is measured against. mainRoadBlocks must have
				// that index.
				raceChallenge.raceEnd.transform.position = rg.mainRoadBlocks[rg.primary_road_length - endingRoadBlocs].transform.position;
				raceChallenge.raceEnd.transform.rotation = rg.mainRoadBlocks[rg.primary_road_length - endingRoadBlocs].transform.rotation;
				raceChallenge.checkRaceEnd = raceChallenge.raceEnd.GetComponent<CheckRaceEnd>();
	
				StartCoroutine(StartRace());
				break;
			case 9: // Ospital
				// Only for that one car model, material slot 3 of its renderer takes the challenge
				// color.
				if(rg.playerCar.selectedCar == CARS.Renault4GTL) {
					rg.playerCar.carCollider.GetComponent<Renderer>().materials[3].color = ospitalChallenge.carColor;
				}
				
				break;
			default:
				Debug.LogError("No challenge selected");
				break;
		}
	}

	/// <summary>
	/// Returns whether the challenge currently counts as won. Update calls it every frame until
	/// endingDone, so the value at that point is what Ending records. Challenges 0, 1, 6 and 9
	/// always return false here.
	/// </summary>
	public bool EvaluateChallenge(int challengeNo) {
		bool Evaluate = true;
		switch(challengeNo) {
			case 0: // Tutorial
				Evaluate = false;
				break;
			case 1: // Dialog
				Evaluate = false;
				break;
			case 2: // Collision
				Evaluate = true;
				// The challenge holds while collisions stay at or below the maximum. With a
				// maximum of 3, the fourth collision turns it false.
				if(collisionsCounter > collisionsChallenge.maxCollisions)
					Evaluate = false;

				break;
			case 3: // DUEL - 1v1
				Evaluate = false;
				// Index > rival index - 1 means at or ahead of the rival's block, so a tie counts
				// as a win. Being on a branch always loses.
				if(onBranch == false && currentRBIndex > (duelChallenge.rival.currentRBIndex - 1))
					Evaluate = true;
				
				break;
			case 4: // Thrill
				Evaluate = true;
				// Frame time accumulates only while this is evaluated, so the clock stops when the
				// ending begins.
				timeTrialChallenge.elapsedTime += Time.deltaTime;

				if(timeTrialChallenge.elapsedTime > timeTrialChallenge.maxTime)
					Evaluate = false;
				
				break;
			case 5: // Tailed
				// The car counts as lost once its block index exceeds the player's by more than
				// maxIndexDistance. It is then hidden and the loss sticks.
				Evaluate = !tailCarChallenge.terroristLost;
				if(tailCarChallenge.terrorist.carSystem.currentRBIndex > rg.playerCar.currentRBIndex + tailCarChallenge.maxIndexDistance) {
					tailCarChallenge.terrorist.gameObject.SetActive(false);
					tailCarChallenge.terroristLost = true;

					Debug.Log("tailing lost");
				}
				
				Vector3 distance3DVector = tailCarChallenge.terrorist.transform.position - rg.playerCar.transform.position;
				// Squared distance is compared with the squared limit, which avoids a square root.
				// A limit of 50 compares against 2500.
				float distance3DFloat = distance3DVector.sqrMagnitude;
				
				if(distance3DFloat > tailCarChallenge.maxDistanceAbs * tailCarChallenge.maxDistanceAbs)
					Evaluate = false;
				
				break;
			case 6: // Scratch
				Evaluate = false;
				
				break;
			case 7: // Race
				Evaluate = true;
				
				Traffic playerTraffic = rg.playerCar.trafficScript;
				
				// The arrest starts once the police car is past block 5 and ahead of the player.
				// The arrested flag makes it happen only once.
				if(
					policeChallenge.police.currentRBIndex > 5 && policeChallenge.police.currentRBIndex > rg.playerCar.currentRBIndex && 
					!policeChallenge.arrested){
					fadeTotal.fadeDir = 1;
					policeChallenge.arrested = true;
					StartCoroutine(Arrest(playerTraffic));
				}

				// After Arrest finishes, the challenge is lost. Once the player's car reaches 95%
				// of its path it is stopped and Ending runs. Clearing arrestDone keeps that step
				// to a single run.
				if(policeChallenge.arrestDone)
				{
					Evaluate = false;
					
					// Wait for visual follow to be over and end the challenge
					if(playerTraffic && playerTraffic.currentPathPercent > 0.95f) {
						policeChallenge.arrestDone = false;
						playerTraffic.percentsPerSecond = 0;
						StartCoroutine(Ending(rg.decorationsGen.endLocation));
					}
				}
				
				break;
			case 8: // Race
				Evaluate = true;

				if(raceChallenge.checkRaceEnd.raceFinished)
				{
					// After the finish the result is whether the player won. Ending starts once
					// any racer passes the ending block. Ending sets endingDone before its first
					// yield, so the loop cannot start it twice.
					Evaluate = raceChallenge.checkRaceEnd.playerWon;
					
					for(int i = 0; i < raceChallenge.racers.Length; i++) {
						if(!endingDone && raceChallenge.racers[i].currentRBIndex > (rg.primary_road_length - endingRoadBlocs))
							StartCoroutine(Ending(rg.decorationsGen.endLocation));
					}
				}
				
				break;
			case 9: // Ospital
				if(
					ds.linecodeManager.m_gTopicManager.GetTopicValue("edoLocationReveal", false) && 
					!ds.linecodeManager.m_gTopicManager.GetTopicValue("hospitalGo", false)) {
					// Runs every frame, so isStop is set back to true for as long as the reveal
					// topic is set and the go topic is not, even after CheckHospital cleared it.
					ospitalChallenge.hospitalStop.isStop = true;
				}

				// Once the hospital is passed, the challenge and reveal topics and their End
				// topics are all marked as done.
				if(ds.linecodeManager.m_gTopicManager.GetTopicValue("hospitalPassed", false)) {
					ds.linecodeManager.m_gTopicManager.SetTopicTo("ch9Start", true);
					ds.linecodeManager.m_gTopicManager.SetTopicTo("ch9End", true);

					ds.linecodeManager.m_gTopicManager.SetTopicTo("edoLocation", true);
					ds.linecodeManager.m_gTopicManager.SetTopicTo("edoLocationEnd", true);
					ds.linecodeManager.m_gTopicManager.SetTopicTo("edoAurelia", true);
					ds.linecodeManager.m_gTopicManager.SetTopicTo("edoAureliaEnd", true);
				}

				Evaluate = false;
				break;
			default:
				Debug.LogError("No challenge selected");
				break;
		}

		return Evaluate;
	}

	/// <summary>
	/// Ends challenge 7: it brakes both cars over two seconds, then turns the player's car into a
	/// traffic vehicle that drives itself near the end of the road.
	/// </summary>
	public IEnumerator Arrest(Traffic playerTraffic) {
		ds.linecodeManager.m_gTopicManager.SetTopicTo("challenge7arrested", true);

		policeChallenge.sirenSound.Stop();

		// Stop AI driving to avoid collisions
		policeChallenge.police.aiCar = false;
	
		// t falls from 2 by frame time, and each frame every speed is multiplied by t / 2. The
		// factor compounds: at 60 fps the first frame gives about 0.992. The last frame clamps t
		// to Epsilon, which nearly zeroes the speeds and ends the loop.
		float t = 2;

		// Both cars slow down by the same amount
		while(t > Mathf.Epsilon)
		{
			t = t - Time.deltaTime;
			if(t < Mathf.Epsilon) {
				t = Mathf.Epsilon;
			}
			
			policeChallenge.police.currentSpeed = ((policeChallenge.police.currentSpeed * t) / 2);
			
			rg.playerCar.topSpeed = ((rg.playerCar.topSpeed * t) / 2);
			rg.playerCar.minSpeed = ((rg.playerCar.minSpeed * t) / 2);
			rg.playerCar.currentSpeed = ((rg.playerCar.currentSpeed * t) / 2);
			
			yield return null;
		}

		policeChallenge.police.gameObject.SetActive(false);
	
		fadeTotal.fadeDir = -1;
	
		// Switches the saved selection to one car model and rebuilds the player car with it.
		SelectCar.selectedCar = (int)CARS.LotusEsprit;
		rg.playerCar.breaksSound.Stop();
		rg.playerCar.dust.gameObject.SetActive(false);
	
		rg.playerCar.CarSetup(); // Save car selection
	
		// Convert player controlled traffic vehicle into traffic vehicle
		rg.playerCar.trafficCar = true;
		
		rg.playerCar.enabled = false;
		playerTraffic.enabled = true;
	
		playerTraffic.spawned = false; // Enables the car
		
		playerTraffic.waypointArray = rg.splineSystem1a;
		playerTraffic.direction = 1;
		
		// From here the car moves along the main spline by path percentage, not by player input.
		playerTraffic.percentsPerSecond = 2f;
		
		
		playerTraffic.roadLength = rg.primary_road_length;
		playerTraffic.rg = rg;
	
		// Respawns at least 80% along the path: a returned 0.5 becomes 0.8. EvaluateChallenge then
		// waits for 95%.
		float respPoint = rg.GetTrafficPosition(true, rg.primary_road_length);
		if(respPoint < 0.8f)
			respPoint = 0.8f;
			
		rg.decorationsGen.animateDecoration = false;
		
		playerTraffic.currentPathPercent = respPoint;
	
		// Signals EvaluateChallenge case 7 to watch for the end of the path.
		policeChallenge.arrestDone = true;
		StopMusic();
	}

	/// <summary>
	/// Countdown of four one-second steps. Lights 1 to 3 come on with a sound, then light 4
	/// replaces lights 0 to 3 and the player and racers are released. raceLights needs at least
	/// five entries.
	/// </summary>
	public IEnumerator StartRace() {
		yield return new WaitForSeconds(1);
		raceChallenge.raceLights[1].SetActive(true);
		raceChallenge.lightsSound.Play();
	
		yield return new WaitForSeconds(1);
		raceChallenge.raceLights[2].SetActive(true);
		raceChallenge.lightsSound.Play();
	
		yield return new WaitForSeconds(1);
		raceChallenge.raceLights[3].SetActive(true);
		raceChallenge.lightsSound.Play();
	
		yield return new WaitForSeconds(1);
		raceChallenge.raceLights[4].SetActive(true);
		raceChallenge.raceLights[0].SetActive(false);
		raceChallenge.raceLights[1].SetActive(false);
		raceChallenge.raceLights[2].SetActive(false);
		raceChallenge.raceLights[3].SetActive(false);
		raceChallenge.startSound.Play();
	
		rg.playerCar.aiCar = false;
		rg.playerCar.autostart = true;
	
		for(int i = 0; i < raceChallenge.racers.Length; i++) {
			raceChallenge.racers[i].autostart = true;
		}
	}

	public void addPOI(Decoration newPOI) {
		pointsOfInterest.Add(newPOI);
	}

	/// <summary>
	/// Every registered stop starts CheckHospital, but only a stop with the hospital topic in
	/// challenge 9 is acted on.
	/// </summary>
	public void addStop(RoadBlock newStop) {
		stopBlocks.Add(newStop);
		StartCoroutine(CheckHospital(newStop));
	}
	
	/// <summary>
	/// Keeps a reference for EvaluateChallenge, then after 40 seconds turns the hospital stop off.
	/// </summary>
	public IEnumerator CheckHospital(RoadBlock newStop) {
		if(challenge == 9) { // Ospital
			if(newStop.stopTopic == "hospital") {
				ospitalChallenge.hospitalStop = newStop;
				yield return new WaitForSeconds(40);
				
				newStop.isStop = false;
			}
		}
	}

	/// <summary>
	/// Cycles en, it, sp, fr, then back to en. Any other language stays unchanged. It then
	/// refreshes the dialogue lines.
	/// </summary>
	public void NextLanguage() {
		string language = TextManager.GetInstance().currLang;
		if(language == "en") {
			language = "it";
		}
		else if(language == "it") {
			language = "sp";
		}
		else if(language == "sp") {
			language = "fr";
		}
		else if(language == "fr") {
			language = "en";
		}

		TextManager.GetInstance().currLang = language;
		ds.linecodeManager.UpdateLanguage();
	}

	public void Update() {
		// Without a current road block the previous index and branch values stay in place.
		if(rg.playerCar.currentRoadBlock) {
			currentRB = rg.playerCar.currentRoadBlock;
			onBranch = currentRB.isBranch;
			currentRBIndex = currentRB.blockIndex;
		}

		// Starts the stop dialogue when the player halts at a stop block. The flag prevents
		// overlapping runs.
		if(rg.playerCar.stoppedAtBlock != null && !inCarStopDialogue)
			StartCoroutine(CarStopDialogue());

		if(!endingDone) {
			// The main road leads to endLocation and the branch to secondaryLocation, each
			// measured against its own road length. A branch length of 40 with 6 ending blocks
			// triggers at index 35.
			if(onBranch == false && currentRBIndex > (rg.primary_road_length - endingRoadBlocs) ) {
				StartCoroutine(Ending(rg.decorationsGen.endLocation));
			}
			else if(onBranch == true && currentRBIndex > (rg.secondary_road_length - endingRoadBlocs) ) {
				StartCoroutine(Ending(rg.decorationsGen.secondaryLocation));
			}
		}

		if(playAmbience) {
			if(challenge == 0) { // Tutorial
				if(!ambienceRomeNight.IsPlaying()) {
					ambienceRomeNight.Play();
				}
			}
			else {
				// Fraction of the main road: block 30 of 100 gives 0.3. Sea ambience plays
				// strictly between waterStart and waterEnd, and never on a branch.
				float currentLocationLength = 1.0f * currentRBIndex / rg.primary_road_length;
				bool sea = currentLocationLength > rg.waterStart && currentLocationLength < rg.waterEnd;
				if(onBranch)
					sea = false;
				
				if(sea && !ambienceCoast.IsPlaying()) {
					ambienceCoast.Play();
					ambienceVillage.Stop();
					ambienceRomeDay.Stop();
				}
	
				if(!sea) {
					// Challenge 1 uses city day ambience, while every other challenge uses village
					// ambience.
					if(challenge == 1) { // Rome day no sea
						if(!ambienceRomeDay.IsPlaying()) {
							ambienceRomeDay.Play();
							ambienceCoast.Stop();
						}
					} 
					else if(!ambienceVillage.IsPlaying()) { // Village day no sea
						ambienceVillage.Play();
						ambienceCoast.Stop();
					}
				}
			}

		}

		if(!endingDone)
			challengeWin = EvaluateChallenge(challenge);


		//RADIO
		if(playRadio && radioEmitter.IsPlaying() == false) {
			// Started by name so that StopCoroutine("ChangeMusic") in Ending can stop it.
			// ChangeMusic clears playRadio before its first yield, so this does not fire again
			// while it runs.
			StartCoroutine("ChangeMusic", true);
		}

		if(Debug.isDebugBuild) {
			// Debug builds only: shortcuts are active while either Shift key is held.
			if(Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift)) {
				if(Input.GetKeyDown(KeyCode.O))
					NextLanguage();
	
				if(Input.GetKeyDown(KeyCode.R)) {
					// Reloads with nextLevel set, keeping the static run state. Key N advances the
					// scene first.
					nextLevel = true;
					SceneManager.LoadScene(SceneManager.GetActiveScene().name);
				}
				
				if(Input.GetKeyDown(KeyCode.N)) {
					nextLevel = true;
					NextScene();
					SceneManager.LoadScene(SceneManager.GetActiveScene().name);
				}
				
				if(Input.GetKeyDown(KeyCode.B)) {
					StartCoroutine(Ending(rg.decorationsGen.endLocation));
				}
				
				if(Input.GetKeyDown(KeyCode.S)) {
					StartCoroutine(Ending(rg.decorationsGen.secondaryLocation));
				}
	
				if(Input.GetKeyDown(KeyCode.Alpha1)) {
					ds.linecodeManager.m_gTopicManager.SetTopicTo("endingB", true);
					ds.linecodeManager.m_gTopicManager.SetTopicTo(s_currentScene + "End", true);
				}
	
				if(Input.GetKeyDown(KeyCode.E))
					ds.dialogueDebug = !ds.dialogueDebug;
	
				if(Input.GetKeyDown(KeyCode.L))
					ds.linecodeManager.m_gTopicManager.SetTopicTo(s_currentScene + "End", true);
	
				if(Input.GetKeyDown(KeyCode.D))
					debugDialogue = true;
	
				if(Input.GetKeyDown(KeyCode.C)) {
					forceChallengeWin = true;
					ds.linecodeManager.m_gTopicManager.SetTopicTo("edoLocationReveal", true);
				}
	
				if(Input.GetKeyDown(KeyCode.W))
					ds.SetDialogSystemVisible(true, false, true);
	
				if(Input.GetKeyDown(KeyCode.Q))
					ds.SetDialogSystemVisible(false, false, true);
				
				if(Input.GetKeyDown(KeyCode.F))
					FPSCounter.SetActive(true);
	
				if(Input.GetKeyDown(KeyCode.M))
					StartCoroutine("ChangeMusic", true);
			}
		}
	}

	/// <summary>
	/// Handles a stop: it lowers the music, signals "&lt;stop&gt;Stop" to dialogue, and waits for
	/// "&lt;stop&gt;Go" before clearing the stop and restoring the music.
	/// </summary>
	public IEnumerator CarStopDialogue() {
		inCarStopDialogue = true;
	
		int oldMusicVolume = GameClass.musicVolume;
		// Halves the music volume on the same /5 scale used at the end: a volume of 4 gives 0.4
		// here and 0.8 when restored.
		FMODIntegration.SetMusicVolume(1f * (oldMusicVolume / 2f) / 5);
	
		string stopTopic = rg.playerCar.stoppedAtBlock.stopTopic;

		ds.linecodeManager.m_gTopicManager.SetTopicTo(stopTopic + "Stop", true);

		// At these two stops the character portrait leaves the screen.
		if(stopTopic == "bank" || stopTopic == "hospital") {
			ds.linecodeManager.m_gTopicManager.SetTopicTo("portraitExit", true);
			StartCoroutine(ds.expressionsManager.SpriteExit());
		}

		if(selectedScene == 7 && stopTopic == "tobacco") // Tutorial
			ds.SetDialogSystemVisible(true, true, true);
	
		// The tutorial's last stop: fade out, disable the car and dialogue, wait five seconds,
		// move from scene 7 to scene 1, save that the tutorial was played and load the credits
		// with titles shown.
		if(selectedScene == 7 && stopTopic == "disco") { // Tutorial
			UIBlackFade.fadeSpeed = 0.25f;
			UIBlackFade.FadeOut();
			rg.playerCar.enabled = false;
			ds.StopCoroutine("UpdateBothConversations");
			ds.SetDialogBalloonsVisible(false, false);
			ds.enabled = false;
			
			yield return new WaitForSeconds(5);
	
			rg.playerCar.StopAllSounds();
			StopAllMusic();
			NextScene();
			SelectChallenge();
	
			StartCoroutine( FMODIntegration.FadeOutWorldVolume(7) );
			Credits.showCredits = false;
			TitleSequenceManager.showTitles = true;
			SaveMap.SetBool("tutorialPlayed", true);
			GameObject.Find("LanleLiaManager").GetComponent<SaveManager>().Save();
			SceneManager.LoadScene("CREDITS");
	
			yield break;
		}
	
		// Every hitch stop is saved. When all six, hitch1 to hitch6, are saved, trophy 20 is
		// unlocked.
		if(stopTopic.StartsWith("hitch")) {
			SaveMap.SetBool(stopTopic, true);
			int hitchCount = 0;
			
			for(int i = 0; i < 6; i++) {
				if(SaveMap.GetBool("hitch" + (i + 1), false))
					hitchCount++;
			}
			
			if(hitchCount == 6)
				GameObject.Find("LanleLiaManager").GetComponent<TrophyManager>().UnlockTrophy(20);
		}
	
		// Waits until dialogue sets the go topic for this stop.
		while(ds.linecodeManager.m_gTopicManager.GetTopicValue(stopTopic + "Go", false) == false) {
			yield return null;
		}
	
		// Every stop block with this topic loses its topic and stop flag, so the car will not stop
		// there again. Its hitchhiker, if any, is hidden.
		for(int i = 0; i < stopBlocks.Count; i++)
		{
			if(stopBlocks[i].stopTopic == stopTopic)
			{
				stopBlocks[i].stopTopic = String.Empty;
				stopBlocks[i].isStop = false;
				
				HitchHiker hitchHiker = stopBlocks[i].gameObject.GetComponentInChildren<HitchHiker>();
				if(hitchHiker != null)
					hitchHiker.gameObject.SetActive(false);
			}
		}
	
		FMODIntegration.SetMusicVolume(1f * oldMusicVolume / 5);
		// Clearing these lets the next stop start a new dialogue.
		rg.playerCar.stoppedAtBlock = null;
		inCarStopDialogue = false;
	}
	
	/// <summary>
	/// For each point of interest on the player's road there are three windows. With
	/// distancePOIDialogue 10 and a point at block 50, indices 41 to 45 set its topic true, 46 to
	/// 50 set it false, and 51 on sets "&lt;poi&gt;Passed".
	/// </summary>
	public void AddDialoguePOI() {
		Decoration newPassedDecoration = null;
	
		for(int i = 0; i < pointsOfInterest.Count; i++) {
			RoadBlock assignedToRoadBlock = pointsOfInterest[i].assignedToRoadblock;
	
			if(onBranch == assignedToRoadBlock.isBranch) {
				if(currentRBIndex > assignedToRoadBlock.blockIndex)
				{
					ds.linecodeManager.m_gTopicManager.SetTopicTo(pointsOfInterest[i].pointOfInterest + "Passed", true);
					newPassedDecoration = pointsOfInterest[i];
				}
				else if(currentRBIndex > assignedToRoadBlock.blockIndex - distancePOIDialogue / 2)
				{
					ds.linecodeManager.m_gTopicManager.SetTopicTo(pointsOfInterest[i].pointOfInterest, false);
				}
				else if(currentRBIndex > assignedToRoadBlock.blockIndex - distancePOIDialogue)
				{
					ds.linecodeManager.m_gTopicManager.SetTopicTo(pointsOfInterest[i].pointOfInterest, true);
					ds.SetLastLineBeforeStop();
				}
			}
		}
	
		// Only the last passed point is removed per call. Others that passed at the same time go
		// on later calls.
		if(newPassedDecoration != null)
			pointsOfInterest.Remove(newPassedDecoration);
	}
	
	/// <summary>
	/// Same three windows as AddDialoguePOI but for stop blocks, which are never removed here, so
	/// the Passed topic is set again on each call.
	/// </summary>
	public void AddDialogueStop() {
		for(int i = 0; i < stopBlocks.Count; i++) {
			if(onBranch == stopBlocks[i].isBranch) { // It's the right road
				if(currentRBIndex > stopBlocks[i].blockIndex) {
					ds.linecodeManager.m_gTopicManager.SetTopicTo(stopBlocks[i].stopTopic + "Passed", true);
				}
				else if(currentRBIndex > stopBlocks[i].blockIndex - distancePOIDialogue / 2)
				{
					ds.linecodeManager.m_gTopicManager.SetTopicTo(stopBlocks[i].stopTopic, false);
				}
				else if(currentRBIndex > stopBlocks[i].blockIndex - distancePOIDialogue) {
					ds.linecodeManager.m_gTopicManager.SetTopicTo(stopBlocks[i].stopTopic, true);
				}
			}
		}
	}

	/// <summary>
	/// Scene 7 goes to 1. Scene 1 with a switch topic skips to 4. Scene 2 or 4 with the other
	/// switch topic jumps to 6. Otherwise the scene advances by one, and anything above 6 wraps to
	/// 1, so 6 goes to 1.
	/// </summary>
	public void NextScene() {
		if(selectedScene == 7)
			selectedScene = 1;
		else if(selectedScene == 1 && ds.linecodeManager.m_gTopicManager.GetTopicValue("switchAngelo", false))
			selectedScene = 4; // Skip Civitavecchia
		else {
			if((selectedScene == 4 || selectedScene == 2) && ds.linecodeManager.m_gTopicManager.GetTopicValue("switchEdoardo", false))
				selectedScene = 6;
			else
				selectedScene++;
		}
			
		
		if(selectedScene > 6)
			selectedScene = 1;
	}

	public IEnumerator Ending(LOCATIONS newLocation) {
		// Set before any yield, so Update and EvaluateChallenge stop triggering the ending this
		// same frame.
		endingDone = true;
		completionTime += Time.timeSinceLevelLoad;
	
		backgroundFade.fadePlane.material.mainTexture = backgrounds[(int)newLocation];
	
		ds.cutscene = true;
		blackFade.fadeOut();
	
		rg.playerCar.disabledCarInput = true;
		// The stop time scales with the fade: a fadeSpeed of 1.5 gives 2 seconds.
		StartCoroutine(rg.playerCar.StopForCutscene(3f / blackFade.fadeSpeed));
		StartCoroutine(rg.playerCar.FocusEngine());
	
		// Achievements
		if(newLocation == LOCATIONS.Bracciano_l2)
			SaveMap.SetBool("reachedBracciano", true);
		else if(newLocation == LOCATIONS.Civitavecchia_l1)
			SaveMap.SetBool("reachedCivitavecchia", true);
	
		// Records the win from the last evaluation.
		if(challengeWin || forceChallengeWin)
			ds.linecodeManager.m_gTopicManager.SetTopicTo("challenge" + challenge + "Complete", true);
		
		string s_currentScene = "S" + selectedScene;
		ds.linecodeManager.m_gTopicManager.SetTopicTo(s_currentScene, true);
		// Marks the scene and the destination's name as topics for the cutscene dialogue.
		ds.linecodeManager.m_gTopicManager.SetTopicTo(DecorationsGenerator.LOCATIONS_string[(int)newLocation], true);
	
		// Retries every frame until the dialogue system accepts the non-dialogue scene.
		while(ds.TrySetCurrentScene("S0") == false) { // Set current scene to "non-dialogue"
			yield return null;
		}
	
		rg.playerCar.PlayDoorSound();
		policeChallenge.police.gameObject.SetActive(false);
		StopAllMusic();
		// We stop the coroutine that manage music
		StopCoroutine("ChangeMusic");
		
		cutsceneBG.Play();
	
		// Fades the world volume over 4 seconds. Awake restores it to 1 after the reload.
		StartCoroutine( FMODIntegration.FadeOutWorldVolume(4) );
	
		backgroundFade.fadeDir = 1;
		ds.doGFXCutscene();
		ds.Reset();
	
		// Waits until dialogue sets "<scene>End" and printing has finished.
		while(ds.linecodeManager.m_gTopicManager.GetTopicValue(s_currentScene + "End", false) == false || ds.IsStillPrinting()) // Wait for the current scene ending
			yield return null;
		
		while(ds.IsStillPrinting()) // When scene ending is triggered wait for print to be over
			yield return null;
	
		rg.playerCar.StopAllSounds();
		
		// nextLevel makes the reloaded Awake keep the new scene, location and challenge set here.
		nextLevel = true;
		NextScene();
		startLocation = newLocation;
		
		if(startLocation != LOCATIONS.Viareggio_l5)
			SelectNewCar();
		
		SelectChallenge();
	
		cutsceneBG.Stop();
	
		// In Viaregio only RenoCar could be playable
		if(startLocation != LOCATIONS.Viareggio_l5) {
			SceneManager.LoadScene(SceneManager.GetActiveScene().name);
		}
		else {
			string endingTopic = null;
			
			// All 16 ending topics are probed, and the highest true one wins. With endingC and
			// endingF both set, selectedEnding is 6.
			for(int e = 1; e < ENDINGS_NUM + 1; e++) {
				endingTopic = "ending" + GetCharForNumber(e);
				if(ds.linecodeManager.m_gTopicManager.GetTopicValue(endingTopic, false)) {
					selectedEnding = e;
					Debug.Log(endingTopic);
				}
			}
			
			// Final location: dialogue stops, the screen fades, two epilogue pages play, then the
			// credits load with showCredits set.
			ds.endGame = true;
			ds.enabled = false;
			
			fadeTotal.fadeDir = 1;
			yield return new WaitForSeconds(3);
			
			yield return StartCoroutine(DoEpilogue(selectedEnding));
	
			Credits.showCredits = true;
			TitleSequenceManager.showTitles = false;
			SceneManager.LoadScene("CREDITS");
		}
	}
	
	/// <summary>
	/// Shows two pages for the ending. Page text comes from key "ENDING_" + letter + page, so
	/// ending 2 page 1 uses "ENDING_B1". The image comes from epilogues[sEnding -
	/// 1].backgrounds[page - 1], so each epilogue needs two backgrounds.
	/// </summary>
	public IEnumerator DoEpilogue(int sEnding) {
		fadeTotal.fadeDir = -1;
		ds.SetDialogSystemVisible(false, true, true);
		backgroundFade.fadeDir = 1;
		
		UIBlackFade.fadeSpeed = 1;
		UIBlackFade.FadeIn();
		
		epilogueCanvas.gameObject.SetActive(true);
		epilogueText.enabled = false;
		epilogueImageShadow.enabled = false;
	
		string enumString = String.Empty;
		int timeForEpilogue = 14;
	
		for(int i = 1; i < 3; i++)
		{
			backgroundFade.fadePlane.material.mainTexture = null;
			
			enumString = "ENDING_" + GetCharForNumber(sEnding) + i;
			epilogueText.text = TextManager.GetInstance().GetText(enumString);
			
			epilogueImage.texture = epilogues[sEnding - 1].backgrounds[i - 1];
	
			// Three seconds on the bare image before the shadow and text fade in.
			yield return new WaitForSeconds(3);
			StartCoroutine(FadeIn(epilogueImageShadow));
			StartCoroutine(FadeInText(epilogueText));
			
			epilogueImageShadow.enabled = true;
			epilogueText.enabled = true;
	
			float elapsedTime = 0;
			// Each page stays up to 14 seconds, or less if the accelerate input skips it.
			while(elapsedTime < timeForEpilogue) {
				if(linkToWoaInput.TriggeredAccelerate()) {
					break;
				}
	
				elapsedTime += Time.deltaTime;
				yield return null;
			}
			
			// Fades to black for 2 seconds, hides the text, then fades in for the next page.
			UIBlackFade.fadeSpeed = 1;
			UIBlackFade.FadeOut();
	
			yield return new WaitForSeconds(2);
			epilogueImageShadow.enabled = false;
			epilogueText.enabled = false;
			
			UIBlackFade.FadeIn();
		}
	}
	
	/// <summary>
	/// Raises alpha from 0 at 2 per second, so the fade takes about half a second. Red, green and
	/// blue are reread each frame, so only the alpha is changed.
	/// </summary>
	public IEnumerator FadeIn (Graphic uiComponent) {
	    float alpha = 0;
	    int fadeSpeed = 2;
	 
	    Color color = uiComponent.color;
	    color.a = alpha;
	    uiComponent.color = color;
	 
	    while(alpha < 1) {
	        alpha += fadeSpeed * Time.deltaTime;
	        color = uiComponent.color;
	        color.a = alpha;
	        uiComponent.color = color;
	        yield return null;
	    }
	}
	
	public IEnumerator FadeInText (TMPro.TextMeshProUGUI uiComponent) {
	    float alpha = 0;
	    int fadeSpeed = 2;
	 
	    Color color = uiComponent.color;
	    color.a = alpha;
	    uiComponent.color = color;
	 
	    while(alpha < 1.0f) {
	        alpha += fadeSpeed * Time.deltaTime;
	        color = uiComponent.color;
	        color.a = alpha;
	        uiComponent.color = color;
	        yield return null;
	    }
	}

	/// <summary>
	/// Index 0 is the debug slot and 1 to 16 map to A to P: 4 gives "D". Values outside 0 to 16
	/// throw IndexOutOfRangeException.
	/// </summary>
	public string GetCharForNumber(int i) {
		string[] charNames = new string[] {
			"DEBUG",
			"A",
			"B",
			"C",
			"D",
			"E",
			"F",
			"G",
			"H",
			"I",
			"J",
			"K",
			"L",
			"M",
			"N",
			"O",
			"P"
		};
		
		return charNames[i];
	}

	/// <summary>
	/// Stops all emitters when this object is destroyed, for example when the scene reloads.
	/// </summary>
	public void OnDestroy() {
		StopAllMusic();
	}

	public void StopAllMusic() {
		radioEmitter.Stop();
		playRadio = false;

		cutsceneBG.Stop();

		playAmbience = false;
		ambienceCoast.Stop();
		ambienceVillage.Stop();
		ambienceRomeDay.Stop();
		ambienceRomeNight.Stop();
	}

	/// <summary>
	/// Unlike StopAllMusic, this leaves the ambience playing.
	/// </summary>
	public void StopMusic() {
		radioEmitter.Stop();
		playRadio = false;

		cutsceneBG.Stop();
	}

	/// <summary>
	/// With endTrack true, as from Update and debug key M, it always runs. With false it runs only
	/// once, because changedMusic is set. It plays the station-change sound, waits for it to end,
	/// then picks news with probability playNewsPercent or else the next song.
	/// </summary>
	public IEnumerator ChangeMusic(bool endTrack) {
		if( !changedMusic || endTrack ) {
			if(!endTrack)
				changedMusic = true;
			
			// Cleared during the station-change sound so Update does not start another change
			// while the emitter is between events.
			playRadio = false;
			radioEmitter.Stop();
			radioEmitter.Event = musicChangeStationSoundEvent;
			radioEmitter.Lookup();
			radioEmitter.Play();

			while(radioEmitter.IsPlaying()) {
				yield return null;
			}

			radioEmitter.Stop();

			bool playNews = false;
			if(UnityEngine.Random.value < playNewsPercent) {
				playNews = true;

				if(currentNews == -1) {
					// The first bulletin is random from indices 0 to 2, since integer Range
					// excludes its upper bound. Later bulletins cycle through all four.
					currentNews = UnityEngine.Random.Range(0, radioNewsEvents.Length - 1);
				}
				else {
					currentNews = (currentNews + 1) % radioNewsEvents.Length;
				}
			}
			else {
				currentMusic = (currentMusic + 1) % musicSoundEvents.Length;
			}

			if(playNews)
			{
				radioEmitter.Event = radioNewsEvents[currentNews];
				radioEmitter.Lookup();
				radioEmitter.Play();

				// Setting a starting seek for variation
				int randomStart = UnityEngine.Random.Range(0, 15000);
				radioEmitter.SetTimelinePosition(randomStart);
			}
			else
			{
				radioEmitter.Event = musicSoundEvents[currentMusic];
				radioEmitter.Lookup();
				radioEmitter.Play();

				// Setting a starting seek for variation
				int randomStart = UnityEngine.Random.Range(0, 40000);
				radioEmitter.SetTimelinePosition(randomStart);
			}

			// Set again so Update starts the next change when this event ends.
			playRadio = true;
		}
	}

	/// <summary>
	/// Schedules both scans every distancePOITimeCheck seconds, with the first run after the same
	/// delay.
	/// </summary>
	public void Main() {
		InvokeRepeating("AddDialoguePOI", distancePOITimeCheck, distancePOITimeCheck);
		InvokeRepeating("AddDialogueStop", distancePOITimeCheck, distancePOITimeCheck);
	}

	private float debugCutsceneTime = Single.PositiveInfinity;

	/// <summary>
	/// Size, in road blocks, of the window before a point or stop in which its topic is set. Half
	/// of it marks the later window where the topic is cleared.
	/// </summary>
	private int distancePOIDialogue = 10;

	private float distancePOITimeCheck = 0.2f;

	/// <summary>
	/// Set by the first ChangeMusic(false), which blocks later calls with false.
	/// </summary>
	private bool changedMusic;
}
