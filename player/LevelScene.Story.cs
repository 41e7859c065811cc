/*
 * Wires up the level's FMOD sounds and reports story state that no on-screen text shows. Sounds
 * copies the length table into RuntimeManager.eventLengths and creates emitters under a SOUNDS
 * object. It hands those emitters to the mission manager, its challenges and the dialogue system,
 * then assigns each known event a bus. It writes into fields of the shared mm, so mm must already
 * be built when it runs. StoryFacts reads the same mm and yields one line per aspect, and
 * LevelScene.Facts appends these at its end.
 */
using System.Collections.Generic;
using System.Linq;
using FMODUnity;
using UnityEngine;

namespace Player
{
	public static partial class LevelScene
	{
		/// <summary>The expressions the dialogue's lines name; each character has a blank sprite for each.</summary>
		static readonly string[] expressions = { "idle", "happy", "sad", "angry" };

		/// <summary>Seconds a sound lasts where the code waits for it to end: songs, news, the station change and the one-shots. Loops are left out.</summary>
		static readonly Dictionary<string, float> lengths = new Dictionary<string, float>
		{
			{ "event:/Radio/radio_01", 150 }, { "event:/Radio/radio_02", 160 }, { "event:/Radio/radio_03", 170 },
			{ "event:/Radio/radio_04", 150 }, { "event:/Radio/radio_05", 160 }, { "event:/Radio/radio_06", 170 },
			{ "event:/Radio/radio_news_01", 60 }, { "event:/Radio/radio_news_02", 60 }, { "event:/Radio/radio_news_03", 60 }, { "event:/Radio/radio_news_04", 60 },
			{ "event:/Radio/radio_change_station", 1.5f }, { "event:/Car/door", 1 }, { "event:/Car/breaks", 1 },
			{ "event:/Race/light", 0.5f }, { "event:/Race/start", 1 }, { "event:/Dialogue/change", 0.1f },
			{ "event:/Dialogue/typePlayer", 0.05f }, { "event:/Dialogue/typeNPC", 0.05f }
		};

		/// <summary>The level's sounds: radio, ambiences, cutscene music, the challenges', the dialogue's and the player's car's.</summary>
		static void Sounds(car player, dialogueSystem ds)
		{
			foreach (KeyValuePair<string, float> l in lengths)
				RuntimeManager.eventLengths[l.Key] = l.Value;
			// Every emitter below is parented to this object. The bus loop at the end finds them
			// again through it, so that loop has to run after they are all created.
			Transform sounds = Kit.Obj("SOUNDS").transform;
			mm.radioEmitter = MainMenuScene.Emitter("event:/Radio/radio", sounds);
			mm.ambienceCoast = MainMenuScene.Emitter("event:/Ambience/coast", sounds);
			mm.ambienceVillage = MainMenuScene.Emitter("event:/Ambience/village", sounds);
			mm.ambienceRomeDay = MainMenuScene.Emitter("event:/Ambience/romeDay", sounds);
			mm.ambienceRomeNight = MainMenuScene.Emitter("event:/Ambience/romeNight", sounds);
			mm.cutsceneBG = MainMenuScene.Emitter("event:/Music/cutscene", sounds);
			mm.policeChallenge.sirenSound = MainMenuScene.Emitter("event:/Police/siren", sounds);
			mm.raceChallenge.lightsSound = MainMenuScene.Emitter("event:/Race/light", sounds);
			mm.raceChallenge.startSound = MainMenuScene.Emitter("event:/Race/start", sounds);
			ds.changeDialogueSound = MainMenuScene.Emitter("event:/Dialogue/change", sounds);
			ds.typePlayerSound = MainMenuScene.Emitter("event:/Dialogue/typePlayer", sounds);
			ds.typeNPCSound = MainMenuScene.Emitter("event:/Dialogue/typeNPC", sounds);
			// The brake and door emitters live on the player's car, not under SOUNDS. They reach
			// the bus loop only because both events are keys of lengths.
			player.breaksSound.Event = "event:/Car/breaks";
			// In the routing below, event:/Radio/radio_03 matches the radio_0 prefix and goes to
			// the music bus. event:/Radio/radio_news_01 and the radio emitter's own
			// event:/Radio/radio do not match, so they go to world SFX. An event met twice, such
			// as event:/Race/light, gets the same bus both times.
			player.doorSound.Event = "event:/Car/door";
			// The FMOD project's routing: the songs and the music through the music bus, the level's other sounds through world SFX.
			foreach (string e in lengths.Keys.Concat(sounds.GetComponentsInChildren<StudioEventEmitter>().Select(s => s.Event)))
				RuntimeManager.eventBuses[e] = e.StartsWith("event:/Radio/radio_0") || e.StartsWith("event:/Music") ? "bus:/MUSIC" : "bus:/SFX/WORLD";
		}

		/// <summary>
		/// Gives the sprite name, or none, followed by a state. An inactive object reads hidden
		/// whatever its colour. An active one reads talking only when tinted exactly white, and
		/// quiet for any other tint.
		/// </summary>
		static string Portrait(UnityEngine.UI.Image portrait)
		{
			return (portrait.sprite ? portrait.sprite.name : "none") + (!portrait.gameObject.activeSelf ? " hidden" : portrait.color == Color.white ? " talking" : " quiet");
		}

		/// <summary>What the story holds that no text shows: dialogue scene and timer, topics set, lines played, portraits, challenge, sounds, ending.</summary>
		static IEnumerable<string> StoryFacts()
		{
			dialogueSystem ds = mm.ds;
			// The timer bar is the selection graphic's width, printed through F with at most two
			// decimals. ", printing" is added only while the dialogue is still printing.
			yield return "dialogue: scene " + ds.linecodeManager.GetCurrentScene() + ", timer bar " + F(ds.selectionGFX.sizeDelta.x) + (ds.IsStillPrinting() ? ", printing" : "");
			// Null slots in SetTopics are dropped, so an empty topic list prints "topics: " with
			// nothing after it.
			yield return "topics: " + string.Join(" ", mm.tm.SetTopics.Where(t => t != null));
			List<string> played = MovieEventHandlerClass.played;
			// Last() is reached only when the count is above zero, since it throws on an empty
			// list.
			yield return "lines played: " + played.Count + (played.Count > 0 ? ", last " + played.Last() : "");
			yield return "portraits: " + Portrait(ds.expressionsManager.driverPortrait) + ", " + Portrait(ds.expressionsManager.passengerPortrait) + (ds.expressionsManager.spriteExited ? " out of the car" : "");
			// Indexed by MissionManager.challenge, so that value must lie in 0..9. Slots 0, 1 and
			// 6 are empty and add nothing. Every entry is built before indexing, so each
			// challenge's objects (rival, terrorist, police, race lights) are read whatever
			// challenge is running.
			string[] details =
			{
				"", "", "collisions " + mm.collisionsCounter + " of " + mm.collisionsChallenge.maxCollisions, "rival at block " + mm.duelChallenge.rival.currentRBIndex,
				"time " + F(mm.timeTrialChallenge.elapsedTime) + " of " + F(mm.timeTrialChallenge.maxTime), "terrorist " + (mm.tailCarChallenge.terroristLost ? "lost" : "at block " + mm.tailCarChallenge.terrorist.carSystem.currentRBIndex),
				"", "police at block " + mm.policeChallenge.police.currentRBIndex + (mm.policeChallenge.arrested ? ", arrested" : ""),
				"lights on " + string.Join(" ", Enumerable.Range(0, mm.raceChallenge.raceLights.Length).Where(i => mm.raceChallenge.raceLights[i].activeSelf)) + (mm.raceChallenge.checkRaceEnd && mm.raceChallenge.checkRaceEnd.raceFinished ? ", finished, " + (mm.raceChallenge.checkRaceEnd.playerWon ? "player first" : "player beaten") : ""),
				"hospital " + (mm.ospitalChallenge.hospitalStop && mm.ospitalChallenge.hospitalStop.isStop ? "is a stop" : "no stop")
			};
			// For challenge 2 with one collision and a win in hand, this reads "challenge 2:
			// winning, collisions 1 of 3".
			yield return "challenge " + MissionManager.challenge + ": " + (mm.challengeWin ? "winning" : "losing") + (details[MissionManager.challenge] != "" ? ", " + details[MissionManager.challenge] : "");
			// Emitters are gathered from the whole scene, not only SOUNDS, and sorted by event
			// path so the line keeps a stable order between calls.
			yield return "sounds playing: " + string.Join(", ", Object.FindObjectsOfType<StudioEventEmitter>().Where(e => e.IsPlaying()).Select(e => e.Event).OrderBy(e => e));
			yield return "buses: " + string.Join(", ", new[] { "MUSIC", "SFX", "SFX/WORLD" }.Select(b =>
			{
				float level;
				FMOD.Studio.Bus bus;
				RuntimeManager.StudioSystem.getBus("bus:/" + b, out bus);
				bus.getFaderLevel(out level);
				return b.ToLower() + " " + F(level);
			}));
			// The ending letter comes from GetCharForNumber only when selectedEnding is above 0;
			// zero or less prints none.
			yield return "story: next car " + (CARS)SelectCar.selectedCar + ", ending " + (MissionManager.selectedEnding > 0 ? mm.GetCharForNumber(MissionManager.selectedEnding) : "none") + (Credits.showCredits ? ", credits" : "") + (TitleSequenceManager.showTitles ? ", titles" : "");
		}
	}
}
