using UnityEngine;

namespace Player
{
	/// <summary>
	/// The wiki lookup: the `example` script's OnGUI (text field, locale button, "load data", "load
	/// first paragraph", "clear log" and the log label) over WikiLoader and its GetURL, which reach
	/// the encyclopedia's API (stubs/WikiServer through HTTP_PROXY).
	/// </summary>
	[Scene("WIKI", 11)]
	public static class WikiScene
	{
		public static void Build()
		{
			Kit.Obj("WikiLoader").AddComponent<WikiLoader>();
			Kit.Obj("example").AddComponent<example>();
		}

		public static System.Collections.Generic.IEnumerable<string> Facts()
		{
			yield return "wiki loader busy: " + WikiLoader.instance.IsBusy;
		}
	}
}
