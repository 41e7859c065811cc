using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using LanleLia.Save;
using LanleLia.Text;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
	/// <summary>
	/// Plays Unity's part: creates the start-up objects, loads scenes through the builders, runs
	/// the frames and turns typed commands into the player's input. Every command is echoed with
	/// what changed on the screen.
	/// </summary>
	public class Host
	{
		readonly TextWriter output;
		public bool Quit { get { return Engine.quitRequested; } }

		public Host(TextWriter output, bool development)
		{
			this.output = output;
			Engine.Reset();
			Engine.developmentBuild = development;
			Engine.log = (kind, message) =>
			{
				if (kind == "log" || kind == "warning") Console.Error.WriteLine(kind + ": " + message);
				else output.WriteLine(kind + ": " + message);
			};
			Engine.sceneNames = Scenes.Names.ToList();
			Engine.sceneBuilder = Scenes.Build;
		}

		/// <summary>
		/// The start-up scene: persistent objects, the save with the settings and the unlocked
		/// encyclopedia entries it holds, the language, then the first scene. Without the start-up
		/// the scene starts on its own, as Play on an open scene in Unity's editor.
		/// </summary>
		public void Start(string scene, bool startUp = true)
		{
			if (startUp)
			{
				Engine.Build(StartUp.Create);
				GameObject.Find("LanleLiaManager").GetComponent<SaveManager>().Load();
				GameClass.LoadParameters();
				GameObject.Find("Wheelspedia").GetComponent<Wheelspedia>().LoadUnlockedEntries();
				TextManager.GetInstance().FindLanguage();
			}
			Engine.LoadScene(scene);
			Engine.Step();
			output.WriteLine("started " + scene + (Engine.developmentBuild ? " (development build)" : ""));
			foreach (string l in Screen()) output.WriteLine(l);
		}

		/// <summary>Runs one command line and prints what changed.</summary>
		public void Execute(string line)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) return;
			output.WriteLine("> " + line);
			List<string> before = Screen();
			string[] parts = line.Split(new[] { ' ' }, 2);
			string verb = parts[0], arg = parts.Length > 1 ? parts[1].Trim() : "";
			try
			{
				if (!Run(verb, arg)) return;
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
			{
				output.WriteLine("bad command: " + e.Message);
				return;
			}
			List<string> after = Screen();
			foreach (string gone in before.Except(after)) output.WriteLine("gone " + gone);
			foreach (string now in after.Except(before)) output.WriteLine(now);
			if (Quit) output.WriteLine("quit");
		}

		bool Run(string verb, string arg)
		{
			switch (verb)
			{
				case "frames": Frames(int.Parse(arg)); return true;
				case "wait": Frames((int)Math.Ceiling(float.Parse(arg, CultureInfo.InvariantCulture) / Engine.frameStep)); return true;
				case "key":
					KeyCode k = Key(arg);
					Input.Press(k);
					Frames(1);
					Input.Release(k);
					return true;
				case "hold": Hold(arg, true); Frames(1); return true;
				case "release": Hold(arg, false); Frames(1); return true;
				case "button":
					Rewired.ReInput.players.GetPlayer(0).Press(arg);
					Input.PressButton(arg);
					Frames(1);
					Rewired.ReInput.players.GetPlayer(0).Release(arg);
					return true;
				case "axis":
					// The value follows the last space: an axis name may hold spaces ("Mouse X").
					int cut = arg.LastIndexOf(' ');
					string axis = arg.Substring(0, cut);
					float v = float.Parse(arg.Substring(cut + 1), CultureInfo.InvariantCulture);
					Rewired.ReInput.players.GetPlayer(0).SetAxis(axis, v);
					Input.SetAxis(axis, v);
					Frames(1);
					return true;
				case "click": Click(arg); Frames(1); return true;
				case "select":
					GameObject target = Named(arg);
					if (target == null || EventSystem.current == null) { output.WriteLine("nothing to select named " + arg); return false; }
					EventSystem.current.SetSelectedGameObject(target);
					Frames(1);
					return true;
				case "move": Move(arg); Frames(1); return true;
				case "cancel": Cancel(); Frames(1); return true;
				case "gui": UnityEngine.GUI.Press(arg); Frames(1); return true;
				case "field": UnityEngine.GUI.Type(arg); Frames(1); return true;
				case "load": UnityEngine.SceneManagement.SceneManager.LoadScene(arg); Frames(1); return true;
				case "show": foreach (string l in Screen()) output.WriteLine(l); return false;
				case "quit": Application.Quit(); return true;
				default: output.WriteLine("unknown command: " + verb); return false;
			}
		}

		void Frames(int n)
		{
			string scene = Engine.ActiveScene;
			for (int i = 0; i < n && !Quit; i++) Engine.Step();
			// A scene the game loaded starts in the next frame, before any input reaches it (as Start does).
			if (Engine.ActiveScene != scene && !Quit) Engine.Step();
		}

		static KeyCode Key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name, true); }

		/// <summary>A key by its KeyCode name, else the pad's action of that name, goes down or up.</summary>
		static void Hold(string name, bool down)
		{
			KeyCode k;
			Rewired.Player pad = Rewired.ReInput.players.GetPlayer(0);
			if (!Enum.TryParse(name, true, out k)) { if (down) pad.Press(name); else pad.Release(name); }
			else if (down) Input.Press(k);
			else Input.Release(k);
		}

		/// <summary>An active object by name or path, the selected one when the name is empty.</summary>
		static GameObject Named(string name)
		{
			if (name.Length == 0) return EventSystem.current == null ? null : EventSystem.current.currentSelectedGameObject;
			return GameObject.Find(name);
		}

		/// <summary>A click or submit on a button or toggle: what its onClick list holds runs.</summary>
		void Click(string name)
		{
			GameObject g = Named(name);
			if (g == null) { output.WriteLine("nothing to click named " + name); return; }
			Button b = g.GetComponent<Button>();
			Toggle t = g.GetComponent<Toggle>();
			if (b != null) Deliver(b.Press);
			else if (t != null) Deliver(t.Press);
			else output.WriteLine(g.name + " is not a button");
		}

		/// <summary>A move on the selected row: its event trigger, then navigation to the next row up or down.</summary>
		void Move(string dir)
		{
			MoveDirection d = (MoveDirection)Enum.Parse(typeof(MoveDirection), dir, true);
			GameObject g = Named("");
			if (g == null) { output.WriteLine("nothing selected"); return; }
			Triggers t = g.GetComponent<Triggers>();
			if (t != null && t.move != null) Deliver(() => t.move(new AxisEventData(EventSystem.current) { moveDir = d }));
			if (d != MoveDirection.Up && d != MoveDirection.Down || EventSystem.current.currentSelectedGameObject != g) return;
			Transform parent = g.transform.parent;
			if (parent == null) return;
			List<GameObject> rows = parent.Cast<Transform>().Select(x => x.gameObject)
				.Where(x => x == g || x.activeInHierarchy && x.GetComponent<Selectable>() != null && x.GetComponent<Selectable>().IsInteractable()).ToList();
			int i = rows.IndexOf(g) + (d == MoveDirection.Down ? 1 : -1);
			if (i >= 0 && i < rows.Count) EventSystem.current.SetSelectedGameObject(rows[i]);
		}

		/// <summary>An event handed to the game's code: an exception in it is logged and the host goes on, as Unity's event system does.</summary>
		static void Deliver(Action handler)
		{
			try { handler(); }
			catch (Exception e) { Debug.LogException(e); }
		}

		void Cancel()
		{
			GameObject g = Named("");
			Triggers t = g == null ? null : g.GetComponent<Triggers>();
			if (t != null && t.cancel != null) Deliver(t.cancel);
			else output.WriteLine("nothing takes cancel");
		}

		/// <summary>The screen as text: scene, selection, every visible text and IMGUI control, and the scene's own facts.</summary>
		public List<string> Screen()
		{
			List<string> lines = new List<string> { "scene: " + Engine.ActiveScene };
			GameObject selected = Named("");
			if (selected != null) lines.Add("selected: " + selected.name);
			foreach (GameObject g in Engine.SceneObjects().Where(o => (o.GetComponent<TMP_Text>() != null || o.GetComponent<UnityEngine.UI.Text>() != null || o.GetComponent<TextMesh>() != null) && o.activeInHierarchy && Visible(o.transform)))
			{
				foreach (TMP_Text t in g.GetComponents<TMP_Text>())
					if (t.enabled && t.color.a > 0.01f) AddText(lines, g, t.text);
				foreach (UnityEngine.UI.Text t in g.GetComponents<UnityEngine.UI.Text>())
					if (t.enabled && t.color.a > 0.01f) AddText(lines, g, t.text);
				foreach (TextMesh t in g.GetComponents<TextMesh>()) AddText(lines, g, t.text);
			}
			lines.AddRange(UnityEngine.GUI.Drawn.Select(d => "gui " + OneLine(d)));
			lines.AddRange(Scenes.Facts(Engine.ActiveScene));
			return lines;
		}

		static void AddText(List<string> lines, GameObject g, string text)
		{
			if (!string.IsNullOrWhiteSpace(text)) lines.Add("text " + g.name + ": " + OneLine(text));
		}

		static string OneLine(string text) { return text.Trim().Replace("\r", "").Replace("\n", " / "); }

		/// <summary>Hidden under a transparent canvas group or a disabled canvas.</summary>
		static bool Visible(Transform t)
		{
			for (; t != null; t = t.parent)
			{
				CanvasGroup cg = t.GetComponent<CanvasGroup>();
				if (cg != null && cg.alpha <= 0.01f) return false;
				Canvas c = t.GetComponent<Canvas>();
				if (c != null && !c.enabled) return false;
			}
			return true;
		}
	}
}
