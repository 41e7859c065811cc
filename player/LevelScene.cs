/*
 * Builds the LEVEL scene in code and reports what it produced. Build creates the mission manager,
 * the generators, the palette, the player's car, the camera and the HUD, wiring them together
 * through fields. It then makes the fades, epilogue UI and challenge cars, and hands the HUD to
 * Dialogue and Pause. The static mm, pm and hudScale it stores are what Facts and StoryFacts read
 * later. Facts returns nothing until the road has blocks. After that it describes road, terrain,
 * decorations, traffic, car, camera and palette, then adds PauseFacts and StoryFacts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

namespace Player
{
	/// <summary>
	/// LEVEL: the mission manager first (its Awake sets the road's seed and start location before
	/// RoadGenerator's Awake lays the road), the road, decoration and foam generators with their
	/// prefabs, the palette, the player's car ("PlayerCar Test"), the camera on its pivot, the HUD
	/// with the dialogue, and the fades. The environment variable LEVEL_SCENE (a SCENES name, e.g.
	/// Tutorial_s7) stands for the mission manager's inspector scene, which only a development
	/// build keeps.
	/// </summary>
	[Scene("LEVEL", 2)]
	public static partial class LevelScene
	{
		/// <summary>
		/// Shared with Sounds and StoryFacts, which read and write the mission manager through this
		/// field. Build therefore sets it before anything that needs it.
		/// </summary>
		static MissionManager mm;
		static PaletteManager pm;
		/// <summary>
		/// Kept only so Facts can report the HUD canvas's x scale.
		/// </summary>
		static FOVscale hudScale;
		/// <summary>The sea and ground meshes the road generator made, found once a level.</summary>
		static List<GameObject> terrain;

		public static void Build()
		{
			// Cleared so the next Facts call looks the terrain up again in the newly built level
			// instead of reusing the previous level's objects.
			terrain = null;
			mm = Kit.Obj("MISSION MANAGER").AddComponent<MissionManager>();
			GameObject generators = Kit.Obj("ROAD GENERATOR");
			RoadGenerator rg = generators.AddComponent<RoadGenerator>();
			DecorationsGenerator dg = generators.AddComponent<DecorationsGenerator>();
			FoamGenerator foam = generators.AddComponent<FoamGenerator>();
			pm = Kit.Obj("PALETTE MANAGER").AddComponent<PaletteManager>();
			// Must run before the road generator's materials are set below. Those read
			// pm.locationsColors[0] and pm.mainMaterials[1], the terrain material.
			Palette();
			car player = Prefabs.Car("PlayerCar Test").GetComponent<car>();
			// The x of 0.25 is also used by every ChallengeCar, so all cars start on one line and
			// differ only in z.
			player.transform.position = new Vector3(0.25f, 0, 0);
			player.rg = rg;

			NewCameraFollow follow = Camera(player);
			Canvas hud = Kit.UI("HUD").AddComponent<Canvas>();
			hudScale = hud.gameObject.AddComponent<FOVscale>();
			hudScale.mainCameraFollow = follow;
			// Matches the camera's initial field of view of 20, which is also the first value of
			// its intro curve.
			hudScale.startFov = 20;

			rg.mm = mm;
			rg.playerCar = player;
			rg.decorationsGen = dg;
			rg.foamGen = foam;
			rg.roadStraightness = new[] { 0.8f, 0.5f, 0.3f, 0.6f };
			rg.seaMat = pm.locationsColors[0].seaMaterial;
			rg.groundMat = pm.mainMaterials[1];
			RoadPrefabs(rg);
			Kit.Placeholders(rg);
			dg.mm = mm;
			dg.foamGen = foam;
			// Both keys hold 0.55, so the density is the same along the whole curve.
			dg.decorationDensity = new AnimationCurve(new Keyframe(0, 0.55f), new Keyframe(1, 0.55f));
			dg.decorationRows = 2;
			// The << operator binds tighter than |, so the mask has exactly the ground and sea
			// layer bits set.
			dg.activeLayers = 1 << LayerMask.NameToLayer("ground") | 1 << LayerMask.NameToLayer("sea");
			DecorationPrefabs(dg);
			foam.foamMaterial = Mat("foam", Color.white);

			pm.decGen = dg;
			pm.roadGen = rg;
			pm.distanceBased = true;
			pm.sun = Kit.Obj("Sun").AddComponent<Light>();
			// Bloom sits on the main camera and starts disabled; Facts reports whether it is on.
			pm.bloom = follow.gameObject.AddComponent<FastBloom>();
			pm.bloom.enabled = false;
			GameObject gui = Kit.Obj("GUI Camera");
			gui.AddComponent<Camera>().depth = 1;
			// Adds two VHS effects, one without and one with fisheye, both off. Facts counts the
			// enabled ones, so its VHS figure runs from 0 to 2.
			foreach (bool fisheye in new[] { false, true })
			{
				postVHSPro vhs = gui.AddComponent<postVHSPro>();
				vhs.fisheyeOn = fisheye;
				vhs.enabled = false;
			}
			gui.AddComponent<Grayscale>().enabled = false;
			pm.guiCamera = gui;
			Kit.Placeholders(pm);

			mm.rg = rg;
			mm.pm = pm;
			mm.levelsSeeds = new[] { 1978, 1979, 1980, 1981, 1982, 1983 };
			mm.tutorialSeed = 1977;
			string scene = Environment.GetEnvironmentVariable("LEVEL_SCENE");
			SCENES named;
			// TryParse returns false for a null or empty variable, leaving the inspector's scene
			// without a log. The parse is case-sensitive. A numeric string parses to that enum
			// value even when no SCENES member has it.
			if (Enum.TryParse(scene, out named))
				mm.scene = named;
			else if (!string.IsNullOrEmpty(scene))
				Debug.LogError("LEVEL_SCENE " + scene + " is no scene name; the inspector's scene stays");
			// All three fade planes hang off the camera; the speeds 1.5, 0.3 and 0.5 are passed to
			// FadeInOut as they are.
			mm.blackFade = Fade("BlackFade", follow.transform, 1.5f);
			mm.backgroundFade = Fade("BackgroundFade", follow.transform, 0.3f);
			mm.fadeTotal = Fade("FadeTotal", follow.transform, 0.5f);
			// Makes one blank postcard for each location index from 0 to 6, named through
			// LOCATIONS_string, which therefore needs at least seven entries.
			mm.backgrounds = Enumerable.Range(0, 7).Select(i => Texture("postcard" + DecorationsGenerator.LOCATIONS_string[i])).ToArray();
			// Each ending gets two named backgrounds; for example, ending 0 gets epilogue0a and
			// epilogue0b.
			mm.epilogues = Enumerable.Range(0, MissionManager.ENDINGS_NUM).Select(i => new epilogue { backgrounds = new[] { Texture("epilogue" + i + "a"), Texture("epilogue" + i + "b") } }).ToArray();
			Image black = Kit.UI("UIBlackFade", hud.transform).AddComponent<Image>();
			black.color = Color.black;
			mm.UIBlackFade = black.gameObject.AddComponent<UIFadeInOut>();
			mm.epilogueCanvas = Kit.UI("Epilogue", hud.transform).AddComponent<Canvas>();
			mm.epilogueImage = Kit.UI("epilogueImage", mm.epilogueCanvas.transform).AddComponent<RawImage>();
			mm.epilogueImageShadow = Kit.UI("epilogueImageShadow", mm.epilogueCanvas.transform).AddComponent<RawImage>();
			mm.epilogueText = Kit.Text("epilogueText", mm.epilogueCanvas.transform);
			mm.epilogueCanvas.gameObject.SetActive(false);
			mm.collisionsChallenge.maxCollisions = 3;
			// ChallengeCar reads mm.rg, so these calls must stay after mm.rg is set above. The
			// terrorist's speed is also copied from rg.aiCar, which must be assigned by then.
			mm.duelChallenge.rival = ChallengeCar("Rival", -0.6f, true).GetComponent<car>();
			mm.timeTrialChallenge.maxTime = 240;
			mm.tailCarChallenge.terrorist = ChallengeCar("Terrorist", 3, false).GetComponent<Traffic>();
			mm.tailCarChallenge.terrorist.carSystem.trafficCar = true;
			// The tailed car drives at the road's pace from where MissionManager puts and paints it
			// (not respawned as traffic); its lead grows while the car waits at the leg's hitchhiker.
			mm.tailCarChallenge.terrorist.percentsPerSecond = rg.aiCar.percentsPerSecond;
			mm.tailCarChallenge.terrorist.spawned = false;
			mm.tailCarChallenge.maxIndexDistance = 45;
			mm.tailCarChallenge.maxDistanceAbs = 15;
			mm.policeChallenge.police = ChallengeCar("Police", -1.5f, true).GetComponent<car>();
			// Racers i = 0 to 2 stand at z -0.6, -1.2 and -1.8, and none of them autostarts.
			mm.raceChallenge.racers = Enumerable.Range(0, 3).Select(i => ChallengeCar("Racer" + i, -0.6f * (i + 1), false).GetComponent<car>()).ToArray();
			// Creates five lights, all inactive. StoryFacts lists the indices of the active ones,
			// for example "lights on 0 1 2".
			mm.raceChallenge.raceLights = Enumerable.Range(0, 5).Select(i => Inactive(Kit.Obj("raceLight" + i))).ToArray();
			mm.raceChallenge.raceEnd = Inactive(Kit.Obj("RaceEnd"));
			// A trigger collider lets cars pass through while still raising the trigger events
			// that CheckRaceEnd can use.
			mm.raceChallenge.raceEnd.AddComponent<BoxCollider>().isTrigger = true;
			mm.raceChallenge.raceEnd.AddComponent<CheckRaceEnd>();
			mm.raceChallenge.raceStart = Inactive(Kit.Obj("RaceStart"));
			Dialogue(hud.transform, player);
			Pause(hud.transform, follow);
			// Runs last, after every mm field above has been assigned.
			Kit.Placeholders(mm);
		}

		/// <summary>
		/// Returns its argument so it can be used inline, as in the Select calls and field
		/// assignments in Build.
		/// </summary>
		static GameObject Inactive(GameObject g)
		{
			g.SetActive(false);
			return g;
		}

		/// <summary>A challenge's ai car waiting inactive on the road's start; racers do not start before the lights.</summary>
		static GameObject ChallengeCar(string name, float z, bool autostart)
		{
			GameObject g = Prefabs.Car(name);
			g.transform.position = new Vector3(0.25f, 0, z);
			car c = g.GetComponent<car>();
			c.aiCar = true;
			c.autostart = autostart;
			c.rg = mm.rg;
			return Inactive(g);
		}

		static Material Mat(string name, Color color)
		{
			Material m = new Material(new Shader(name));
			m.color = color;
			return m;
		}

		static Texture2D Texture(string name)
		{
			// An 8×8 texture with no pixels set, so only its name tells these textures apart.
			Texture2D t = new Texture2D(8, 8);
			t.name = name;
			return t;
		}

		/// <summary>A plane in front of the camera whose alpha the fade drives.</summary>
		static FadeInOut Fade(string name, Transform camera, float speed)
		{
			GameObject plane = Kit.Obj(name, camera);
			// Local z of 1 puts the plane one unit ahead of the camera, beyond the default near
			// clip distance of 0.3.
			plane.transform.localPosition = new Vector3(0, 0, 1);
			FadeInOut fade = plane.AddComponent<FadeInOut>();
			fade.fadePlane = plane.AddComponent<MeshRenderer>();
			// Each fade plane gets its own new black material, so changing one plane's material
			// does not touch the others.
			fade.fadePlane.sharedMaterial = Mat(name, Color.black);
			fade.fadeSpeed = speed;
			return fade;
		}

		/// <summary>
		/// The pivot follows the car; the camera sits high behind it with a narrow field of view
		/// that the intro curve closes in and accelerating widens.
		/// </summary>
		static NewCameraFollow Camera(car player)
		{
			GameObject pivot = Kit.Obj("CameraPivot");
			pivot.transform.position = player.transform.position;
			GameObject cam = Kit.Obj("Main Camera", pivot.transform);
			cam.tag = "MainCamera";
			// An offset of 18 up and 18 back with a 45° downward pitch aims the camera straight at
			// the pivot, since tan 45° = 18/18. The pivot is then about 25.5 units away, inside
			// the far clip of 40.
			cam.transform.localPosition = new Vector3(0, 18, -18);
			cam.transform.localRotation = Quaternion.Euler(45, 0, 0);
			UnityEngine.Camera camera = cam.AddComponent<UnityEngine.Camera>();
			camera.fieldOfView = 20;
			camera.farClipPlane = 40;
			NewCameraFollow follow = cam.AddComponent<NewCameraFollow>();
			follow.playerCar = player;
			follow.cameraPivot = pivot.transform;
			follow.animateFOV = true;
			follow.introFOV = true;
			// The intro runs from 20, the starting field of view, down to 8, which is where
			// fovCurve begins, so the two curves meet at the same value.
			follow.introCurve = AnimationCurve.Linear(0, 20, 1, 8);
			follow.timeFOVintro = 2;
			follow.fovCurve = AnimationCurve.Linear(0, 8, 1, 11);
			return follow;
		}

		/// <summary>
		/// Four, four and two names, matching the counts Palette takes from baseColors.
		/// </summary>
		static readonly string[] mainNames = { "asphalt", "terrain", "rock", "buildings" }, secondaryNames = { "foliage", "glass", "sand", "sky" }, alternateNames = { "wallA", "wallB" };
		/// <summary>
		/// Ten colours, split in Palette as 4 main, 4 secondary and 2 alternate, in the same order
		/// as the name arrays.
		/// </summary>
		static readonly Color[] baseColors =
		{
			new Color(0.35f, 0.35f, 0.38f), new Color(0.55f, 0.6f, 0.35f), new Color(0.5f, 0.45f, 0.4f), new Color(0.85f, 0.75f, 0.6f),
			new Color(0.2f, 0.45f, 0.2f), new Color(0.6f, 0.8f, 0.9f), new Color(0.9f, 0.85f, 0.6f), new Color(0.55f, 0.75f, 0.95f),
			new Color(0.8f, 0.4f, 0.3f), new Color(0.9f, 0.8f, 0.5f)
		};
		/// <summary>Each location's light over the base colours, Rome to Viareggio.</summary>
		static readonly Color[] tints =
		{
			new Color(1f, 0.95f, 0.85f), new Color(0.85f, 0.95f, 1f), new Color(0.8f, 1f, 0.9f), new Color(0.9f, 0.85f, 0.9f), new Color(1f, 0.8f, 0.6f), new Color(1f, 0.9f, 1f)
		};

		/// <summary>
		/// The shared materials the road and decorations are drawn with, and the colours each
		/// location gives them; the palette blends them from start to end location.
		/// </summary>
		static void Palette()
		{
			// All materials start white; the colours each location gives them are kept in
			// locationsColors.
			pm.mainMaterials = mainNames.Select(n => Mat(n, Color.white)).ToArray();
			pm.secondaryMaterials = secondaryNames.Select(n => Mat(n, Color.white)).ToArray();
			pm.alternateMaterials = alternateNames.Select(n => Mat(n, Color.white)).ToArray();
			// Colour products are per channel: asphalt (0.35, 0.35, 0.38) under the first tint (1,
			// 0.95, 0.85) becomes (0.35, 0.3325, 0.323). The index l becomes the LOCATIONS value,
			// so tints must follow that enum's order.
			pm.locationsColors = tints.Select((tint, l) => new LOCATIONSCOLORS
			{
				locationName = (LOCATIONS)l,
				mainColors = baseColors.Take(4).Select(c => c * tint).ToArray(),
				secondaryColors = baseColors.Skip(4).Take(4).Select(c => c * tint).ToArray(),
				alternateColors = baseColors.Skip(8).Select(c => c * tint).ToArray(),
				seaMaterial = Mat("sea" + DecorationsGenerator.LOCATIONS_string[l], new Color(0.1f, 0.35f, 0.6f) * tint)
			}).ToArray();
			// Each level's end angle is the next level's start, so the sun carries on without a
			// jump: (50, -30) to (35, 20) to (20, 60) to (8, 100).
			pm.sunAnglesPerLevel = new[]
			{
				new SUNANGLES { startSunAngle = new Vector3(50, -30, 0), endSunAngle = new Vector3(35, 20, 0) },
				new SUNANGLES { startSunAngle = new Vector3(35, 20, 0), endSunAngle = new Vector3(20, 60, 0) },
				new SUNANGLES { startSunAngle = new Vector3(20, 60, 0), endSunAngle = new Vector3(8, 100, 0) }
			};
			pm.transparentMaterial = Mat("transparent", Color.white);
			pm.carLightsMaterial = Mat("carLights", new Color(1f, 0.9f, 0.6f));
			pm.carStopsMaterial = Mat("carStops", Color.red);
			pm.carStopsColor = Color.red;
			pm.carWindowsMaterial = Mat("carWindows", Color.grey);
			pm.carWindowsColor = new Color(1f, 0.85f, 0.5f);
			pm.nightWindowTexture = Texture("nightWindows");
			pm.nightShadowColor = new Color(0.1f, 0.1f, 0.25f);
			pm.dayShadowColor = new Color(0.45f, 0.45f, 0.5f);
			pm.nightSunColor = new Color(0.2f, 0.2f, 0.45f);
		}

		/// <summary>
		/// GetComponentsInChildren includes the decoration's own transform, so a decoration itself
		/// named foam also counts. The result reads like "2 of 5 in the water foamed".
		/// </summary>
		static string Foamed(List<GameObject> inWater)
		{
			return inWater.Count(d => d.GetComponentsInChildren<Transform>().Any(t => t.name == "foam")) + " of " + inWater.Count + " in the water foamed";
		}

		/// <summary>
		/// Invariant culture keeps "." as the decimal sign on every system locale. Values get at
		/// most two decimals with trailing zeros dropped, so 2 prints 2 and 0.456 prints 0.46.
		/// </summary>
		static string F(float f) { return f.ToString("0.##", CultureInfo.InvariantCulture); }
		static string F(Vector3 v) { return "(" + F(v.x) + ", " + F(v.y) + ", " + F(v.z) + ")"; }
		static string F(Color c) { return "(" + F(c.r) + ", " + F(c.g) + ", " + F(c.b) + ")"; }

		/// <summary>What the level's code built and does, one fact a line.</summary>
		public static IEnumerable<string> Facts()
		{
			List<string> facts = new List<string>();
			// Before the road is laid, Facts returns an empty list instead of reading generator
			// state that does not exist yet.
			if (!mm || !mm.rg || mm.rg.mainRoadBlocks.Length == 0)
				return facts;
			RoadGenerator rg = mm.rg;
			DecorationsGenerator dg = rg.decorationsGen;
			facts.Add("level: " + MissionManager.startLocation + " to " + dg.endLocation + " (fork to " + dg.secondaryLocation + "), scene " + MissionManager.selectedScene + ", challenge " + MissionManager.challenge + ", seed " + rg.seed);
			RoadBlock fork = rg.mainRoadBlocks.FirstOrDefault(b => b && b.isFork);
			// Blocks are grouped by name up to the first underscore, with (Clone) removed, so
			// curve_1(Clone) and curve_2(Clone) count as "2 curve". A negative x scale on the fork
			// block reports the fork as going left.
			facts.Add("road: " + rg.mainRoadBlocks.Length + " blocks (" + string.Join(", ", rg.mainRoadBlocks.Where(b => b).GroupBy(b => b.name.Replace("(Clone)", "").Split('_')[0]).Select(g => g.Count() + " " + g.Key)) + ")"
				+ (fork ? ", fork at " + fork.blockIndex + " to the " + (fork.transform.localScale.x > 0 ? "right" : "left") + ", branch " + rg.forkRoadBlocks.Length + " blocks" : ", no fork"));
			// An empty stopTopic prints as (done), and a block that is no longer a stop adds "
			// passed".
			facts.Add("stops: " + string.Join(", ", mm.stopBlocks.Where(b => b).Select(b => (b.stopTopic == "" ? "(done)" : b.stopTopic) + " at " + b.blockIndex + (b.isStop ? "" : " passed"))));
			// Counts only the direct, active children of each block. Pieces are matched by name
			// prefix, so a child named rockB counts as rock.
			List<Transform> pieces = rg.mainRoadBlocks.Concat(rg.forkRoadBlocks).Where(b => b).SelectMany(b => b.transform.Cast<Transform>()).Where(t => t.gameObject.activeSelf).ToList();
			facts.Add("pieces: " + string.Join(", ", new[] { "rock", "sand", "bridge", "foam" }.Select(p => pieces.Count(t => t.name.StartsWith(p)) + " " + p)));
			// GameObject.Find returns only active objects; any not found are dropped, and the list
			// is kept until Build clears it.
			if (terrain == null)
				terrain = new[] { "SEA", "GROUND", "GROUND_LEFT", "GROUND_RIGHT" }.Select(GameObject.Find).Where(t => t).ToList();
			foreach (GameObject t in terrain)
			{
				Mesh m = t.GetComponent<MeshFilter>().sharedMesh;
				// The triangles array holds three indices per triangle, so 600 entries print as
				// 200 triangles.
				facts.Add("terrain " + t.name + ": " + m.vertexCount + " points, " + m.triangles.Length / 3 + " triangles, height " + F(t.transform.position.y));
			}
			// The pools lookup gives the group each prefab name (without (Clone)) is counted
			// under, and groups are sorted by that key. Water decorations must carry a Decoration
			// component.
			facts.Add("decorations: " + string.Join(", ", dg.placedDecorations.Where(d => d).GroupBy(d => pools[d.name.Replace("(Clone)", "")]).OrderBy(g => g.Key).Select(g => g.Count() + " " + g.Key))
				+ "; " + mm.pointsOfInterest.Count + " points of interest ahead; " + Foamed(dg.placedDecorations.Where(d => d && d.GetComponent<Decoration>().terrainType == TERRAINTYPES.isWater).ToList()));
			Traffic[][] lanes = { rg.aiCars1a, rg.aiCars1b, rg.aiCars2a, rg.aiCars2b };
			string[] laneNames = { "main right", "main left", "fork right", "fork left" };
			facts.Add("traffic: " + string.Join(", ", lanes.Select((l, i) =>
			{
				// The count includes every non-null car in the lane, but the range covers active
				// cars only. A lane with no active cars prints just its count.
				List<float> at = l.Where(t => t && t.isActiveAndEnabled).Select(t => t.currentPathPercent).ToList();
				return l.Count(t => t) + " " + laneNames[i] + (at.Count > 0 ? " at " + F(at.Min()) + ".." + F(at.Max()) : "");
			})));
			car c = rg.playerCar;
			facts.Add("car: " + c.selectedCar + ", speed " + F(c.currentSpeed) + " (" + F(c.minSpeed) + ".." + F(c.topSpeed) + "), block " + c.currentRBIndex + (c.onBranch ? " on the branch" : " on the main road")
				+ (c.stoppedAtBlock ? ", stopped at " + c.stoppedAtBlock.stopTopic : "") + ", collisions " + mm.collisionsCounter + (mm.endingDone ? ", leg over" : ""));
			// Camera.main can be null. In that case the camera line is skipped and the palette
			// line below prints the background as (0, 0, 0).
			UnityEngine.Camera cam = UnityEngine.Camera.main;
			if (cam)
				facts.Add("camera: at " + F(cam.transform.position) + ", field of view " + F(cam.fieldOfView) + ", HUD scale " + hudScale.transform.localScale.x.ToString("0.####", CultureInfo.InvariantCulture));
			facts.Add("palette: " + string.Join(", ", pm.mainMaterials.Concat(pm.secondaryMaterials).Select(m => m.name + " " + F(m.color))) + "; background " + F(cam ? cam.backgroundColor : Color.clear));
			facts.Add("modes: " + (PaletteManager.isNightTime ? "night" : "day") + (PaletteManager.blackWhiteMode ? ", black and white" : "") + (PaletteManager._1978Mode ? ", 1978" : "")
				+ ", sun " + F(pm.sun.color) + " at " + F(pm.sun.transform.eulerAngles) + ", ambient " + F(RenderSettings.ambientLight) + ", bloom " + (pm.bloom.enabled ? "on" : "off")
				+ ", grayscale " + (pm.guiCamera.GetComponent<Grayscale>().enabled ? "on" : "off") + ", VHS " + pm.guiCamera.GetComponents<postVHSPro>().Count(v => v.enabled));
			// Pause and story facts come last, in that order. StoryFacts is an iterator, so its
			// lines are computed here, when AddRange enumerates it.
			facts.AddRange(PauseFacts());
			facts.AddRange(StoryFacts());
			return facts;
		}
	}
}
