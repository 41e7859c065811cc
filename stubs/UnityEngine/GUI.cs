// Stand-in for the Unity engine (UnityEngine): immediate-mode GUI (OnGUI) and WWW web requests.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>
	/// OnGUI's controls. Nothing is drawn: the host presses a button by its label and types into the
	/// text fields, and reads back the labels and buttons drawn in the last frame.
	/// </summary>
	public static class GUI
	{
		static readonly List<string> drawn = new List<string>(), lastDrawn = new List<string>();
		static string pressedLabel, typedText;

		public static Color color = Color.white;
		public static int depth;

		/// <summary>Host: the button with this label is pressed in the next OnGUI.</summary>
		public static void Press(string label) { pressedLabel = label; }
		/// <summary>Host: this text is typed into the text fields in the next OnGUI.</summary>
		public static void Type(string text) { typedText = text; }
		/// <summary>What the last OnGUI drew, one control a line.</summary>
		public static IList<string> Drawn { get { return lastDrawn; } }

		internal static void BeginFrame() { drawn.Clear(); }
		internal static void EndFrame()
		{
			lastDrawn.Clear();
			lastDrawn.AddRange(drawn);
			pressedLabel = null;
			typedText = null;
		}

		public static bool Button(Rect r, string text)
		{
			drawn.Add("button: " + text);
			if (pressedLabel != text) return false;
			pressedLabel = null;
			return true;
		}

		public static void Label(Rect r, string text) { drawn.Add("label: " + text); }

		public static string TextField(Rect r, string text)
		{
			if (typedText != null) text = typedText;
			drawn.Add("field: " + text);
			return text;
		}
	}

	/// <summary>
	/// A real HTTP GET through HttpClient, which honours HTTP_PROXY. The host's frames do not follow
	/// the clock, so the request is finished the first time the game asks about it (at most the
	/// client's 10 s timeout).
	/// </summary>
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<HttpResponseMessage> request;
		readonly string requestUrl;
		string body = "", failure;
		bool finished;

		public WWW(string url)
		{
			requestUrl = url;
			try { request = client.GetAsync(url); }
			catch (Exception e) { failure = e.Message; finished = true; }
		}

		void Complete()
		{
			if (finished) return;
			finished = true;
			try
			{
				HttpResponseMessage response = request.Result;
				body = response.Content.ReadAsStringAsync().Result;
				if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e) { failure = (e.InnerException ?? e).Message; }
		}

		public bool isDone { get { Complete(); return finished; } }
		public override bool keepWaiting { get { return !isDone; } }
		public string url { get { return requestUrl; } }
		public string text { get { Complete(); return body; } }
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(text); } }
		public string error { get { Complete(); return failure; } }
		public float progress { get { return isDone ? 1f : 0f; } }
		public void Dispose() { }

		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }
	}
}
