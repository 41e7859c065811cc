/*
 * Shows the pad and the game's input layer as text lines, with buttons that act on them. Build
 * must run first. It stores LanleLiaManager's ControllerManager and WoAInput in static fields, and
 * Facts reads those fields each time the screen is printed, so the scene needs the object made at
 * start-up. A button press changes what the next Facts call reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanleLia.Controller;
using LanleLia.Save;
using UnityEngine;

namespace Player
{
	/// <summary>
	/// The pad: LanleLiaManager's ControllerManager over the Rewired stand-in and WoAInput on top
	/// of it, shown as the buttons held, sticks, triggers, the game's actions and the motor levels.
	/// Buttons start and stop a rumble and flip the Vibration setting, as the pause menu does, and
	/// unplug the pad.
	/// </summary>
	[Scene("INPUT", 14)]
	public static class InputScene
	{
		static ControllerManager pad;
		static WoAInput input;

		public static void Build()
		{
			GameObject manager = GameObject.Find("LanleLiaManager");
			pad = manager.GetComponent<ControllerManager>();
			input = manager.GetComponent<WoAInput>();
			// The rumble curve falls in a straight line from 1 at time 0 to 0 at time 1.
			AnimationCurve rumble = AnimationCurve.Linear(0f, 1f, 1f, 0f);
			Transform canvas = Kit.UI("Canvas").transform;
			canvas.gameObject.AddComponent<Canvas>();
			Kit.Button("Vibrate", canvas, () => pad.DoVibrate(rumble, 0.5f, 0.1f));
			Kit.Button("StopVibration", canvas, pad.StopVibration);
			// One minus the stored value swaps 0 and 1. Facts shows 0 as on, so one click turns
			// vibration off and the next turns it back on.
			Kit.Button("Vibration", canvas, () => SaveMap.SetInt("Vibration", 1 - SaveMap.GetInt("Vibration")));
			// With the joystick list empty, the vibration line drops out of Facts, which yields it
			// once per joystick.
			Kit.Button("Unplug", canvas, () => pad.player.controllers.Joysticks.Clear());
		}

		/// <summary>
		/// Each value gets two decimals: (0.5, -1) prints as (0.50, -1.00).
		/// </summary>
		static string Pair(Vector2 v) { return "(" + v.x.ToString("0.00") + ", " + v.y.ToString("0.00") + ")"; }

		public static IEnumerable<string> Facts()
		{
			// Built on every call, so the held list follows the buttons' state in the current
			// frame. A button is listed only while its check returns true.
			Dictionary<string, Func<bool>> buttons = new Dictionary<string, Func<bool>>
			{
				{ "Cross", pad.PressedCrossButton }, { "Circle", pad.PressedCircleButton }, { "Triangle", pad.PressedTriangleButton },
				{ "Square", pad.PressedSquareButton }, { "LeftShoulder", pad.PressedLeftShoulder }, { "RightShoulder", pad.PressedRightShoulder },
				{ "LeftStick", pad.PressedLeftStick }, { "RightStick", pad.PressedRightStick }, { "UpArrow", pad.PressedUpArrow },
				{ "DownArrow", pad.PressedDownArrow }, { "LeftArrow", pad.PressedLeftArrow }, { "RightArrow", pad.PressedRightArrow },
				{ "Pause", pad.PressedPauseButton }
			};
			yield return "pad: connected " + pad.PadIsConnected() + ", any button " + pad.AnyButtonTriggered() + ", held: " + string.Join(" ", buttons.Where(b => b.Value()).Select(b => b.Key));
			yield return "sticks: left " + Pair(pad.LeftStick()) + ", right " + Pair(pad.RightStick()) + ", triggers " + pad.LeftTrigger().ToString("0.00") + " " + pad.RightTrigger().ToString("0.00");
			yield return "actions: accelerate " + (input.PressedAccelerate() ? "held" : "up") + (input.TriggeredAccelerate() ? " (pressed now)" : "") + (input.ReleasedAccelerate() ? " (released now)" : "")
				+ ", selection " + input.GetSelection().ToString("0.00") + ", scenic " + input.GetScenicModeButton() + " " + Pair(new Vector2(input.GetScenicModeXAxis(), input.GetScenicModeYAxis()));
			foreach (Rewired.Joystick j in pad.player.controllers.Joysticks)
				yield return "vibration: " + (SaveMap.GetInt("Vibration") == 0 ? "on" : "off") + ", motors " + j.leftMotor.ToString("0.00") + " " + j.rightMotor.ToString("0.00");
		}
	}
}
