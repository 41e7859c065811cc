/*
 * Builds a scene that holds the small components, then reports what they did. Build creates each
 * object and wires it up, and it keeps the components Facts reads later in static fields, so Facts
 * works only after Build has run. A slider sets the speed of a parked car whose shadow follows it,
 * and two buttons fade the title in and out. One button is made with Kit.Button and a TextMeshPro
 * label; the other is assembled by hand with a legacy Text label, and each has a ButtonSelector.
 * Facts reads back the rendered state and, through reflection, the private fields the selectors
 * filled in.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
	/// <summary>
	/// The small components: a line typed on two text meshes (kept through scene loads by
	/// DontDestroy), a movie quad, a flickering logo, a turning wheel, a car shadow scrolling with
	/// the car's speed (a slider), a title that fades, and two buttons with ButtonSelector whose
	/// first label copies the button's tint.
	/// </summary>
	[Scene("COMPONENTS", 15)]
	public static class ComponentsScene
	{
		static quadPlay quad;
		static AnimText logo;
		static rotateGFX wheel;
		static shadowAnimation shadow;
		static UIFadeInOut title;
		static UICopyColor label;
		static ButtonSelector[] selectors;

		public static void Build()
		{
			Kit.Obj("EventSystem").AddComponent<EventSystem>();
			Transform canvas = Kit.UI("Canvas").transform;
			canvas.gameObject.AddComponent<Canvas>();

			Typing typing = Kit.Obj("Typewriter").AddComponent<Typing>();
			typing.gameObject.AddComponent<DontDestroy>();
			typing.text = "Rome, summer 1978";
			// Typing reveals Time.time times speed letters, so the 17 characters here are all
			// shown 3.4 seconds after the game starts.
			typing.speed = 5f;
			typing.tm1 = Kit.Obj("TypedText", typing.transform).AddComponent<TextMesh>();
			typing.tm2 = Kit.Obj("TypedShadow", typing.transform).AddComponent<TextMesh>();

			GameObject screen = Kit.Obj("Quad");
			// The renderer's material carries a MovieTexture named intro, which Facts later reads
			// back through the renderer.
			screen.AddComponent<MeshRenderer>().sharedMaterial = new Material(new Shader("movie")) { mainTexture = new MovieTexture { name = "intro" } };
			quad = screen.AddComponent<quadPlay>();
			Kit.Placeholders(quad);

			logo = Kit.UI("Logo", canvas).AddComponent<AnimText>();
			logo.logo = logo.gameObject.AddComponent<Image>();
			// Three sprites, logo0 to logo2, are made in code; Facts reports whichever one the
			// logo's Image shows.
			logo.spritesSR = new[] { "logo0", "logo1", "logo2" }.Select(n => new Sprite { name = n }).ToArray();
			wheel = Kit.Obj("Wheel").AddComponent<rotateGFX>();

			car parked = Kit.Obj("Car").AddComponent<car>();
			// Disabled so Unity calls neither its Start nor its Update, and currentSpeed changes
			// only through the slider below.
			parked.enabled = false;
			GameObject shadowImage = Kit.UI("CarShadow", canvas);
			shadowImage.AddComponent<Image>().material = new Material(new Shader("shadow"));
			shadow = shadowImage.AddComponent<shadowAnimation>();
			shadow.car = parked;
			// The slider runs from 0 to 0.1 and starts at 0; each change is written to the parked
			// car, which the shadow reads through shadow.car.
			Kit.Slider("Speed", canvas, 0f, 0.1f, 0f).onValueChanged.AddListener(v => parked.currentSpeed = v);

			Text titleText = Kit.UI("Title", canvas).AddComponent<Text>();
			titleText.text = "THE COAST ROAD";
			title = titleText.gameObject.AddComponent<UIFadeInOut>();

			Button fadeIn = Kit.Button("FadeIn", canvas, title.FadeIn);
			TextMeshProUGUI fadeInText = fadeIn.GetComponentInChildren<TextMeshProUGUI>();
			fadeInText.text = "FADE IN";
			Kit.UI("Layout", fadeIn.transform).AddComponent<HorizontalLayoutGroup>().padding.left = 8;
			// The label gets its own CanvasRenderer, which is the one Facts reads for the copied
			// tint.
			fadeInText.gameObject.AddComponent<CanvasRenderer>();
			label = fadeInText.gameObject.AddComponent<UICopyColor>();
			// The colour is copied from the button's target graphic, whose tint follows the
			// button's state.
			label.copyFrom = fadeIn.targetGraphic.canvasRenderer;

			GameObject fadeOut = Kit.UI("FadeOut", canvas);
			Button fadeOutButton = fadeOut.AddComponent<Button>();
			fadeOutButton.targetGraphic = fadeOut.AddComponent<Image>();
			fadeOutButton.onClick.AddListener(title.FadeOut);
			Kit.UI("FadeOutText", fadeOut.transform).AddComponent<Text>().text = "FADE OUT";
			// One selector on each button; this order is the order of their rows in Facts.
			selectors = new[] { fadeIn.gameObject.AddComponent<ButtonSelector>(), fadeOut.AddComponent<ButtonSelector>() };
		}

		/// <summary>
		/// Reads a non-public instance field by name. If the type declares no such field, GetField
		/// returns null and GetValue throws NullReferenceException.
		/// </summary>
		static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		/// <summary>What each component did: the movie, the logo's sprite, the wheel's turn, the shadow's offset, the fade, the copied tint and what the selectors found.</summary>
		public static IEnumerable<string> Facts()
		{
			MovieTexture movie = (MovieTexture)quad.GetComponent<Renderer>().material.mainTexture;
			yield return "quad movie: " + movie.name + (movie.isPlaying ? " playing" : " stopped") + (movie.loop ? ", looping" : "");
			yield return "logo sprite: " + (logo.logo.sprite == null ? "none" : logo.logo.sprite.name);
			// eulerAngles.y lies between 0 and 360 and is printed with no decimals.
			yield return "wheel: " + wheel.transform.eulerAngles.y.ToString("0") + " degrees";
			yield return "car speed " + shadow.car.currentSpeed.ToString("0.00") + ", shadow offset " + shadow.currentOffset.ToString("0.00");
			yield return "title alpha " + title.alpha.ToString("0.00");
			yield return "FadeIn label tint: " + label.GetComponent<CanvasRenderer>().GetColor();
			foreach (ButtonSelector s in selectors)
			{
				// The uiText field is read only when the text field holds null.
				Component text = (Component)Field(s, "text") ?? (Component)Field(s, "uiText");
				HorizontalLayoutGroup layout = (HorizontalLayoutGroup)Field(s, "horizontalLayoutGroup");
				// A selector whose label was not found gets no row; otherwise its layout shows as
				// none, or as the padding stored in startingPadding.
				if (text != null)
					yield return "ButtonSelector " + s.name + ": label " + text.name + " (" + text.GetType().Name + "), layout " + (layout == null ? "none" : "padding " + Field(s, "startingPadding"));
			}
		}
	}
}
