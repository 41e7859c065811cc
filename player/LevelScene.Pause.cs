using System;
using System.Collections.Generic;
using Colorful;
using FMODUnity;
using LanleLia.Save;
using LanleLia.Text;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
	public static partial class LevelScene
	{
		static pauseMenu pause;

		/// <summary>
		/// What the level holds beside the drive: the development build's MBMDebug (first, so a
		/// scene started on its own has its managers before the pause menu looks for them) with
		/// the start-up objects as its prefabs, the event system, the pause menu (its option rows
		/// and the exit confirmation, named apart for OnCancelButton and MoveMenu), the FPS counter
		/// the mission manager shows, and the movie capture over the two cameras.
		/// </summary>
		static void Pause(Transform hud, NewCameraFollow follow)
		{
			MBMDebug debug = Kit.Obj("MBMDebug").AddComponent<MBMDebug>();
			debug.MBM = Kit.Prefab(StartUp.Manager());
			Wheelspedia w = StartUp.CreateWheelspedia();
			debug.whelspedia = Kit.Prefab(w.gameObject);
			debug.whelspediaPopup = Kit.Prefab(w.popup);

			GameObject root = Kit.UI("PauseMenu");
			root.AddComponent<Canvas>();
			pauseMenu p = pause = root.AddComponent<pauseMenu>();
			p.gameUI = Kit.Obj("EventSystem").AddComponent<EventSystem>();
			p.ds = mm.ds;
			p.fovScale = hudScale;
			p.kuwahara = follow.gameObject.AddComponent<Kuwahara>();
			p.kuwahara.enabled = false;
			p.pausePanel = Kit.UI("PausePanel", root.transform);
			p.optionCanvas = Kit.UI("Pause_Options", p.pausePanel.transform).AddComponent<CanvasGroup>();
			p.resumeButton = PauseRow("Pause_Resume", p.optionCanvas, p.Pause);
			p.musicText = PauseOption("Pause_Music", out p.musicValueText);
			p.sfxText = PauseOption("Pause_SFX", out p.sfxValueText);
			p.textSizeText = PauseOption("Pause_TextSize", out p.textSizeValueText);
			p.textSpeedText = PauseOption("Pause_TextSpeed", out p.textSpeedValueText);
			p.overscanText = PauseOption("Pause_Overscan", out p.overscanValueText);
			p.vibrationText = PauseOption("Pause_Vibration", out p.vibrationValueText);
			Label(PauseRow("Pause_Wheelspedia", p.optionCanvas, p.OpenWheelspedia)).text = "Wheelspedia";
			Label(PauseRow("Pause_Reset", p.optionCanvas, p.ResetGame)).text = "Reset";
			p.quitButton = PauseRow("Pause_Quit", p.optionCanvas, p.ShowConfirmExit);
			p.confirmExitCanvas = Kit.UI("Pause_ConfirmExit", p.pausePanel.transform).AddComponent<CanvasGroup>();
			p.confirmExitText = Kit.Text("Pause_ConfirmExitText", p.confirmExitCanvas.transform);
			p.noButton = PauseRow("Pause_No", p.confirmExitCanvas, p.ShowOptions);
			p.noText = Label(p.noButton);
			p.yesText = Label(PauseRow("Pause_Yes", p.confirmExitCanvas, p.Quit));
			p.scenicHintCanvas = Kit.UI("ScenicHint", root.transform).AddComponent<CanvasGroup>();
			p.Sound_changeSelection = MainMenuScene.Emitter("event:/Menu/ChangeSelection", root.transform);
			p.Sound_confirm = MainMenuScene.Emitter("event:/Menu/Confirm", root.transform);

			GameObject fps = Kit.UI("FPSCounter", hud);
			fps.AddComponent<FPScounter>().fpsText = fps.AddComponent<Text>();
			fps.SetActive(false);
			mm.FPSCounter = fps;

			MovieCapture capture = Kit.Obj("MovieCapture").AddComponent<MovieCapture>();
			capture.scaleFactor = 2;
			capture.cameras = new[] { follow.GetComponent<UnityEngine.Camera>(), pm.guiCamera.GetComponent<UnityEngine.Camera>() };
		}

		static TextMeshProUGUI Label(Button row) { return row.transform.GetChild(0).GetComponent<TextMeshProUGUI>(); }

		/// <summary>A row of a pause canvas: its click plays the confirm sound first; its event trigger moves and cancels on the pause menu.</summary>
		static Button PauseRow(string name, CanvasGroup canvas, Action onClick)
		{
			pauseMenu p = pause;
			Button b = Kit.Button(name, canvas.transform);
			if (onClick != null)
			{
				b.onClick.AddListener(p.Sound_ConfirmButton);
				b.onClick.AddListener(() => onClick());
			}
			string canvasName = canvas.name;
			Kit.On(b.gameObject, e => p.MoveMenu(e), () => p.OnCancelButton(canvasName));
			return b;
		}

		/// <summary>An option row: its label (the row is the label's parent, as MoveMenu matches it) and its value beside it.</summary>
		static TextMeshProUGUI PauseOption(string name, out TextMeshProUGUI value)
		{
			Button row = PauseRow(name, pause.optionCanvas, null);
			value = Kit.Text(name + "Value", row.transform);
			return Label(row);
		}

		static string Bus(string name, string path)
		{
			FMOD.Studio.Bus b;
			bool paused;
			RuntimeManager.StudioSystem.getBus(path, out b);
			b.getPaused(out paused);
			return name + " " + MainMenuScene.Level(path) + (paused ? " paused" : "");
		}

		static string Saved(string key) { return SaveMap.ints.ContainsKey(key) ? SaveMap.ints[key].ToString() : "unset"; }

		/// <summary>The pause, the settings it saved and, in a development build, what the shortcuts changed.</summary>
		static IEnumerable<string> PauseFacts()
		{
			if (!pause) yield break;
			yield return "pause: " + (pauseMenu.paused ? "paused" : "running") + ", time scale " + F(Time.timeScale) + ", buses " + Bus("music", "bus:/MUSIC") + ", " + Bus("sfx", "bus:/SFX")
				+ ", " + Bus("world", "bus:/SFX/WORLD") + ", dialogue " + (mm.ds.optionTOP.transform.parent.gameObject.activeSelf ? "shown" : "hidden") + ", HUD factor " + hudScale.factor.ToString("0.#####")
				+ ", car " + (mm.rg.playerCar.enabled ? "on" : "off") + ", radio " + mm.radioEmitter.Event + (mm.radioEmitter.IsPlaying() ? " at " + mm.radioEmitter.timelinePosition + " ms" : " stopped");
			yield return "saved: music " + Saved("MusicVolume") + ", sfx " + Saved("SFXVolume") + ", big text " + Saved("bigText") + ", text speed " + Saved("TextSpeed")
				+ ", overscan " + Saved("Overscan") + ", vibration " + Saved("Vibration");
			if (Debug.isDebugBuild)
				yield return "development: language " + TextManager.GetInstance().currLang + ", dialogue debug " + (mm.ds.dialogueDebug ? "on" : "off") + ", debug dialogue " + (MissionManager.debugDialogue ? "on" : "off")
					+ ", topics " + string.Join(" ", mm.tm.GetAllSetTopics());
		}
	}
}
