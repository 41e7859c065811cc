// Stand-in for the Rewired input plug-in (Rewired): players, actions, axes, controllers and joystick
// vibration, all fed by the host. An action is held from its press to its release: GetButtonDown is
// true on the press's frame, GetButton until the release, GetButtonUp on the release's frame.
using System.Collections.Generic;
using UnityEngine;

namespace Rewired
{
	public enum ControllerType { Keyboard, Mouse, Joystick, Custom }

	public class Controller
	{
		public ControllerType type;
		internal int lastButtonFrame = -1;
		public Controller(ControllerType type) { this.type = type; }
		public bool GetAnyButtonDown() { return lastButtonFrame == Time.frameCount; }
	}

	public class Joystick : Controller
	{
		public bool supportsVibration = true;
		public float leftMotor, rightMotor;
		public Joystick() : base(ControllerType.Joystick) { }
		public void SetVibration(float left, float right) { leftMotor = left; rightMotor = right; }
		public void StopVibration() { leftMotor = rightMotor = 0f; }
	}

	public class Player
	{
		public readonly int id;
		public readonly ControllerHelper controllers = new ControllerHelper();
		readonly Dictionary<string, int> pressFrame = new Dictionary<string, int>(), releaseFrame = new Dictionary<string, int>();
		readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public Player(int id) { this.id = id; }

		/// <summary>Host: the action is pressed in the next frame, on the pad, and held until released.</summary>
		public void Press(string action)
		{
			pressFrame[action] = Time.frameCount + 1;
			controllers.Use(controllers.Joysticks[0], Time.frameCount + 1);
		}

		/// <summary>Host: a held action is released in the next frame.</summary>
		public void Release(string action) { releaseFrame[action] = Time.frameCount + 1; }

		bool Held(string action, int frame)
		{
			int p, r;
			return pressFrame.TryGetValue(action, out p) && p <= frame && !(releaseFrame.TryGetValue(action, out r) && r > p && r <= frame);
		}

		/// <summary>Host: an axis value from the pad, kept until set again.</summary>
		public void SetAxis(string action, float value)
		{
			axes[action] = value;
			controllers.Use(controllers.Joysticks[0], -1);
		}

		public bool GetButtonDown(string action) { int f; return pressFrame.TryGetValue(action, out f) && f == Time.frameCount; }
		public bool GetButton(string action) { return Held(action, Time.frameCount); }
		public bool GetButtonUp(string action) { return Held(action, Time.frameCount - 1) && !Held(action, Time.frameCount); }
		public float GetAxis(string action) { float v; return axes.TryGetValue(action, out v) ? v : 0f; }
		public Vector2 GetAxis2D(string x, string y) { return new Vector2(GetAxis(x), GetAxis(y)); }

		public class ControllerHelper
		{
			readonly List<Joystick> joysticks = new List<Joystick> { new Joystick() };
			Controller lastActive;

			public IList<Joystick> Joysticks { get { return joysticks; } }
			public int joystickCount { get { return joysticks.Count; } }
			public Controller GetLastActiveController() { return lastActive; }
			internal void Use(Controller c, int frame) { lastActive = c; c.lastButtonFrame = frame; }
		}
	}

	public static class ReInput
	{
		static readonly PlayerHelper helper = new PlayerHelper();
		public static PlayerHelper players { get { return helper; } }

		public class PlayerHelper
		{
			readonly Dictionary<int, Player> all = new Dictionary<int, Player>();
			public Player GetPlayer(int id)
			{
				Player p;
				if (!all.TryGetValue(id, out p)) all[id] = p = new Player(id);
				return p;
			}
			/// <summary>Fresh players, for a new start.</summary>
			public void Reset() { all.Clear(); }
		}
	}
}
