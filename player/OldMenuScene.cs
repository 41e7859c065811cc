/*
 * Builds the older menu scene and describes it for the facts output. Build makes the camera, event
 * system and canvas first, then one MainMenu object that also holds Options. The Options fields
 * point at the Kuwahara effect on the camera, the sensitivity slider and the delete button. The
 * attract mode, labels, car row and fade card follow, gathered into the menu's attract,
 * leaderboard and car-selection item arrays. Build stores the menu and attract mode in static
 * fields, and Facts reads them afterwards.
 */
using System.Collections.Generic;
using LanleLia.Save;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
	/// <summary>
	/// The older menu: MainMenu with its attract mode, leaderboards and car selection (a SelectCar
	/// row of the shared car prefab), the Options (mouse sensitivity slider, delete saves, M mutes,
	/// the Kuwahara filter on the camera), the attract movie and the FadeInOut card.
	/// </summary>
	[Scene("OLDMENU", 10)]
	public static class OldMenuScene
	{
		/// <summary>
		/// Both fields are set by Build; Facts reads the fade card, the attract movie and the car
		/// row through them.
		/// </summary>
		static MainMenu menu;
		static AttractMode attract;

		public static void Build()
		{
			GameObject camera = Kit.Obj("Main Camera");
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			Kit.Obj("EventSystem").AddComponent<EventSystem>();
			Transform canvas = Kit.UI("Canvas").transform;
			canvas.gameObject.AddComponent<Canvas>();

			menu = Kit.Obj("MainMenu").AddComponent<MainMenu>();
			Options options = menu.gameObject.AddComponent<Options>();
			menu.options = options;
			options.kuwahara = camera.AddComponent<Colorful.Kuwahara>();
			options.sensitivitySlider = Kit.Slider("MouseSensitivity", canvas, 0.1f, 2.1f, 1f);
			options.deleteButton = Kit.Button("DeleteSaves", canvas, options.OnClick);

			attract = Kit.Obj("AttractMode").AddComponent<AttractMode>();
			Kit.Placeholders(attract);
			menu.startText = Label("PressStart", canvas, "PRESS ACCELERATE TO START");
			// The attract items pair the attract-mode object with the press-start text.
			menu.attarctModeItems = new[] { attract.gameObject, menu.startText.gameObject };

			menu.leaderboard = Label("Leaderboard", canvas, "");
			menu.leaderBoardsItems = new[] { menu.leaderboard.gameObject };

			GameObject defaultCar = Kit.Prefab(Prefabs.Car());
			menu.selectCar = Kit.Obj("Cars").AddComponent<SelectCar>();
			menu.selectCar.defaultCar = defaultCar.GetComponent<car>();
			GameObject dialogueBox = Kit.UI("DialogueBox", canvas);
			menu.dialogueTutorial = Label("DialogueTutorial", dialogueBox.transform, "");
			menu.selectText = Label("ChooseCar", canvas, "CHOOSE YOUR CAR");
			Button tutorial = Kit.Button("Tutorial", canvas, menu.LoadTutorialClick);
			tutorial.GetComponentInChildren<TMPro.TextMeshProUGUI>().text = "TUTORIAL";
			menu.carSelectionItems = new[] { menu.selectCar.gameObject, dialogueBox, menu.selectText.gameObject, tutorial.gameObject };

			menu.loadingText = Label("Loading", canvas, "");
			GameObject card = Kit.Obj("FadeCard", camera.transform);
			// The fade card is a mesh renderer on a child of the camera, with a material made from
			// a shader named fade. FadeInOut gets that same renderer as its plane, and Facts
			// reports whether it is enabled.
			card.AddComponent<MeshRenderer>().sharedMaterial = new Material(new Shader("fade"));
			menu.fadeCard = card.AddComponent<FadeInOut>();
			menu.fadeCard.fadePlane = card.GetComponent<Renderer>();
		}

		static Text Label(string name, Transform parent, string text)
		{
			Text t = Kit.UI(name, parent).AddComponent<Text>();
			t.text = text;
			return t;
		}

		/// <summary>The fade card, the attract movie, the car shown and its paint, the options and the scene the menu asked for.</summary>
		public static IEnumerable<string> Facts()
		{
			FadeInOut fade = menu.fadeCard;
			yield return "fade card: alpha " + fade.alpha.ToString("0.00") + (fade.fadePlane.enabled ? ", shown" : ", hidden");
			yield return "attract movie: " + (attract.movTexture.isPlaying ? "playing" : "stopped") + (attract.movTexture.loop ? ", looping" : "");
			SelectCar cars = menu.selectCar;
			// A car is reported only when at least one is unlocked and the row is active in the
			// hierarchy. The colour is the colorsIndex entry for the current selection, followed
			// by the first material's colour.
			if (cars.unlockedCars.Count > 0 && cars.gameObject.activeInHierarchy)
			{
				car shown = cars.unlockedCars[cars.currentSelection];
				Color paint = shown.carCollider.GetComponent<Renderer>().materials[0].color;
				yield return "car: " + shown.selectedCar + ", colour " + cars.colorsIndex[cars.currentSelection] + " " + paint;
			}
			yield return "mouse sensitivity: " + SaveMap.GetFloat("MouseSensitivity", 1).ToString("0.00");
			yield return "audio: " + (AudioListener.pause ? "muted" : "on");
			// Counts all saved ints, floats, strings and bools as one total.
			yield return "saved values: " + (SaveMap.ints.Count + SaveMap.floats.Count + SaveMap.strings.Count + SaveMap.bools.Count);
			yield return "scene asked for: " + MissionManager.selectedScene;
		}
	}
}
