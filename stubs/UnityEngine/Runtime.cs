// Stand-in for the Unity engine (UnityEngine): time, legacy input, application, debug, screen and settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return Engine.time; } }
		public static float deltaTime { get { return Engine.deltaTime; } }
		public static float unscaledTime { get { return Engine.unscaledTime; } }
		public static float unscaledDeltaTime { get { return Engine.unscaledDeltaTime; } }
		public static float timeSinceLevelLoad { get { return Engine.time - Engine.levelLoadTime; } }
		public static int frameCount { get { return Engine.frameCount; } }
		public static int captureFramerate;
		public static float timeScale
		{
			get { return Engine.timeScale; }
			set { if (value < 0) throw new ArgumentException("Time.timeScale cannot be negative"); Engine.timeScale = value; }
		}
	}

	/// <summary>The legacy input manager: key, button, axis and mouse state the host sets.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly HashSet<string> buttonsDown = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Vector3 mousePosition;

		/// <summary>Host: the key goes down now (GetKeyDown this frame).</summary>
		public static void Press(KeyCode k) { if (held.Add(k)) down.Add(k); }
		/// <summary>Host: the key goes up now (GetKeyUp this frame).</summary>
		public static void Release(KeyCode k) { if (held.Remove(k)) up.Add(k); }
		/// <summary>Host: a legacy button pressed for this frame.</summary>
		public static void PressButton(string name) { buttonsDown.Add(name); }
		/// <summary>Host: a legacy axis value, kept until set again.</summary>
		public static void SetAxis(string name, float value) { axes[name] = value; }

		internal static void EndFrame() { down.Clear(); up.Clear(); buttonsDown.Clear(); }
		internal static void ResetAll() { held.Clear(); EndFrame(); axes.Clear(); mousePosition = Vector3.zero; }

		static KeyCode Parse(string name)
		{
			name = name.Trim();
			if (name.Length == 1 && char.IsDigit(name[0])) return KeyCode.Alpha0 + (name[0] - '0');
			string n = name.Replace(" ", "");
			if (n == "left") return KeyCode.LeftArrow;
			if (n == "right") return KeyCode.RightArrow;
			if (n == "up") return KeyCode.UpArrow;
			if (n == "down") return KeyCode.DownArrow;
			if (n == "enter") return KeyCode.Return;
			return (KeyCode)Enum.Parse(typeof(KeyCode), n, true);
		}

		public static bool GetKey(KeyCode k) { return held.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
		public static bool GetKeyUp(KeyCode k) { return up.Contains(k); }
		public static bool GetKey(string k) { return GetKey(Parse(k)); }
		public static bool GetKeyDown(string k) { return GetKeyDown(Parse(k)); }
		public static bool GetKeyUp(string k) { return GetKeyUp(Parse(k)); }
		public static bool GetMouseButton(int b) { return GetKey(KeyCode.Mouse0 + b); }
		public static bool GetMouseButtonDown(int b) { return GetKeyDown(KeyCode.Mouse0 + b); }
		public static bool GetMouseButtonUp(int b) { return GetKeyUp(KeyCode.Mouse0 + b); }
		public static bool GetButtonDown(string name) { return buttonsDown.Contains(name); }
		public static bool GetButton(string name) { return buttonsDown.Contains(name); }
		public static bool anyKeyDown { get { return down.Count > 0; } }

		/// <summary>An axis the host set, else the keys the default input manager binds to it.</summary>
		public static float GetAxis(string name)
		{
			float v;
			if (axes.TryGetValue(name, out v)) return v;
			// Keys give -1, 0 or 1 at once here, with no sensitivity or gravity smoothing, unlike
			// Unity's GetAxis, which eases toward the value.
			if (name == "Horizontal") return (GetKey(KeyCode.RightArrow) || GetKey(KeyCode.D) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) || GetKey(KeyCode.A) ? 1 : 0);
			if (name == "Vertical") return (GetKey(KeyCode.UpArrow) || GetKey(KeyCode.W) ? 1 : 0) - (GetKey(KeyCode.DownArrow) || GetKey(KeyCode.S) ? 1 : 0);
			return 0;
		}
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
		Quote = 39, Comma = 44, Minus = 45, Period = 46, Slash = 47,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		Semicolon = 59, Equals = 61, LeftBracket = 91, Backslash = 92, RightBracket = 93, BackQuote = 96,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127,
		Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9, KeypadPeriod, KeypadDivide, KeypadMultiply, KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
		Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
		JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5, JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
	}

	public static class Application
	{
		/// <summary>
		/// isEditor is always false and isPlaying always true here; in Unity both depend on whether
		/// the Editor runs the game.
		/// </summary>
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static string version = "1.0";

		/// <summary>The folder named by GAME_DATA_DIR, else one under the user's home.</summary>
		public static string persistentDataPath
		{
			get
			{
				// Unity builds this path from the company and product names and reads no
				// environment variable; this getter also creates the folder on every read.
				string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
				if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "game");
				Directory.CreateDirectory(dir);
				return dir;
			}
		}

		public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }

		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
		public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }

		public static void Quit() { Engine.quitRequested = true; }

		public static void CaptureScreenshot(string filename) { CaptureScreenshot(filename, 1); }

		/// <summary>Writes the screen, scaled by superSize, as a real PNG; the renderer is not rebuilt, so its pixels are blank.</summary>
		public static void CaptureScreenshot(string filename, int superSize)
		{
			int s = Math.Max(1, superSize);
			Texture2D shot = new Texture2D(Screen.width * s, Screen.height * s, TextureFormat.RGB24, false);
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filename)));
			File.WriteAllBytes(filename, shot.EncodeToPNG());
		}
	}

	public static class Debug
	{
		public static bool isDebugBuild { get { return Engine.developmentBuild; } }
		public static void Log(object message) { Engine.log("log", message + ""); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogError(object message) { Engine.log("error", message + ""); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception e) { Engine.LogException(e); }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
	}

	/// <summary>Kept in a file in the persistent data folder, so a value lasts from one run to the next as in Unity; the game keeps only a take counter here.</summary>
	public static class PlayerPrefs
	{
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs"); } }
		static Dictionary<string, int> Read() { return File.Exists(FilePath) ? File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>(); }
		static void Write(Dictionary<string, int> values) { File.WriteAllLines(FilePath, values.Select(p => p.Key + "=" + p.Value)); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return Read().TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { Dictionary<string, int> values = Read(); values[key] = value; Write(values); }
		public static void DeleteAll() { Write(new Dictionary<string, int>()); }
		/// <summary>
		/// Empty here because every SetInt already rewrites the file, while Unity's PlayerPrefs
		/// writes to disk on Save or on quit.
		/// </summary>
		public static void Save() { }
	}

	public static class SystemInfo
	{
		/// <summary>
		/// A fixed string here, unlike Unity, which reports the graphics card's vendor.
		/// </summary>
		public static string graphicsDeviceVendor { get { return "Stand-in"; } }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static bool fullScreen = true;
		public static Resolution[] resolutions = new[]
		{
			new Resolution { width = 1280, height = 720, refreshRate = 60 },
			new Resolution { width = 1600, height = 900, refreshRate = 60 },
			new Resolution { width = 1920, height = 1080, refreshRate = 60 }
		};
		/// <summary>
		/// Gives the window size, whereas Unity reports the desktop's resolution when the player
		/// runs in a window.
		/// </summary>
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
		public static void SetResolution(int w, int h, bool full)
		{
			// Takes effect at once here, while Unity applies a resolution change only when the
			// current frame ends; sizes of zero or less keep the old size.
			if (w > 0 && h > 0) { width = w; height = h; }
			fullScreen = full;
		}
	}

	public enum CursorLockMode { None, Locked, Confined }

	public static class Cursor
	{
		public static bool visible = true;
		public static CursorLockMode lockState;
	}

	public static class QualitySettings
	{
		static int level = 2;
		public static int vSyncCount = 1;
		public static string[] names = { "Low", "Medium", "High" };
		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index) { SetQualityLevel(index, true); }
		/// <summary>
		/// applyExpensiveChanges is ignored here; only the level is kept.
		/// </summary>
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = Mathf.Clamp(index, 0, names.Length - 1); }
	}

	public static class RenderSettings
	{
		public static Color ambientLight = Color.grey;
		public static bool fog;
		public static Color fogColor = Color.grey;
	}

	/// <summary>A text file of the project, handed to a component by reference.</summary>
	public class TextAsset : Object
	{
		readonly string content;
		public TextAsset(string text) { content = text; }
		public string text { get { return content; } }
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(content); } }
		public override string ToString() { return content; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal string sceneName;
		public string name { get { return sceneName; } }
		public int buildIndex { get { return Engine.sceneNames.IndexOf(sceneName); } }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene { sceneName = Engine.activeScene }; }
		public static void LoadScene(string name) { Engine.RequestLoad(name, null); }
		public static void LoadScene(int index) { LoadScene(Engine.sceneNames[index]); }
		public static AsyncOperation LoadSceneAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.RequestLoad(name, op);
			return op;
		}
		public static AsyncOperation LoadSceneAsync(int index) { return LoadSceneAsync(Engine.sceneNames[index]); }
	}
}
