/*
 * Puts three image effects on one camera tagged MainCamera and lets buttons and sliders drive
 * them. Each effect gets a button that toggles its enabled flag; sliders set SuperFilter's
 * contrast and black-and-white values and DOFBlur's coverage. Build records the blit counter and
 * frame count at load, so Facts can show how many blits have happened since then. Facts reads what
 * the effects put into their materials: the first two through a private mMaterial field,
 * KuwaharaFixed through its Material property.
 */
using System.Collections.Generic;
using System.Reflection;
using Colorful;
using OptFX;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Player
{
	/// <summary>
	/// The camera effects: SuperFilter, DOFBlur and KuwaharaFixed on one camera, each with a blank
	/// shader. Sliders set the inspector values the effects pass to their materials; a button turns
	/// each effect on or off.
	/// </summary>
	[Scene("EFFECTS", 12)]
	public static class EffectsScene
	{
		static SuperFilter filter;
		static DOFBlur blur;
		static KuwaharaFixed kuwahara;
		static int blitsAtLoad, frameAtLoad;

		public static void Build()
		{
			GameObject camera = Kit.Obj("Main Camera");
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			filter = camera.AddComponent<SuperFilter>();
			blur = camera.AddComponent<DOFBlur>();
			kuwahara = camera.AddComponent<KuwaharaFixed>();
			Kit.Obj("EventSystem").AddComponent<EventSystem>();
			Transform canvas = Kit.UI("Canvas").transform;
			canvas.gameObject.AddComponent<Canvas>();
			foreach (Behaviour effect in new Behaviour[] { filter, blur, kuwahara })
			{
				Kit.Placeholders(effect);
				// Since C# 5, each foreach pass has its own effect variable, so each button
				// toggles only its own effect.
				Kit.Button(effect.GetType().Name, canvas, () => effect.enabled = !effect.enabled);
			}
			// Contrast runs from 0 to 2 and starts at 1; BlackWhite and Coverage run from 0 to 1
			// and start at 0 and 1.
			Kit.Slider("Contrast", canvas, 0f, 2f, 1f).onValueChanged.AddListener(v => filter.mContrast = v);
			Kit.Slider("BlackWhite", canvas, 0f, 1f, 0f).onValueChanged.AddListener(v => filter.mBlackWhite = v);
			Kit.Slider("Coverage", canvas, 0f, 1f, 1f).onValueChanged.AddListener(v => blur.mCoverage = v);
			// Facts subtracts these, so a scene whose blits went from 10 at load to 70 after 60
			// frames reports 60 blits in 60 frames.
			blitsAtLoad = Graphics.blits;
			frameAtLoad = Time.frameCount;
		}

		static Material Own(MonoBehaviour effect)
		{
			// If the effect has no mMaterial field, GetField returns null and GetValue throws.
			return (Material)effect.GetType().GetField("mMaterial", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(effect);
		}

		static string Head(Behaviour effect, Material m)
		{
			// A null material ends the head with "no material", and the caller then appends
			// nothing.
			return effect.GetType().Name + (effect.enabled ? " on" : " off") + (m == null ? ": no material" : ": ");
		}

		static string Pair(Vector4 v) { return "(" + v.x.ToString("0.000") + ", " + v.y.ToString("0.000") + ")"; }

		/// <summary>The values each effect's material holds, and the blits made since the scene was loaded.</summary>
		public static IEnumerable<string> Facts()
		{
			Material m = Own(filter);
			yield return Head(filter, m) + (m == null ? "" : "_Contrast " + m.GetFloat("_Contrast").ToString("0.00") + ", _Brightness " + m.GetFloat("_Brightness").ToString("0.00")
				+ ", _ChromaticShift " + m.GetFloat("_ChromaticShift").ToString("0.00") + ", _ColorShift " + m.GetVector("_ColorShift")
				+ ", BlackWhite " + (m.IsKeywordEnabled("BlackWhite") ? "on" : "off") + " (_BlackWhite " + m.GetFloat("_BlackWhite").ToString("0.00") + ")");
			m = Own(blur);
			yield return Head(blur, m) + (m == null ? "" : "_Coverage " + Pair(m.GetVector("_Coverage")) + ", _Fade " + Pair(m.GetVector("_Fade")));
			Vector4 size = kuwahara.Material.GetVector("_PSize");
			// _PSize holds reciprocals, so it is printed as 1 over the rounded inverse; an x of
			// 0.0025 prints as 1/400.
			yield return Head(kuwahara, kuwahara.Material) + "_PSize (1/" + Mathf.Round(1 / size.x) + ", 1/" + Mathf.Round(1 / size.y) + ")";
			yield return "blits: " + (Graphics.blits - blitsAtLoad) + " in " + (Time.frameCount - frameAtLoad) + " frames";
		}
	}
}
