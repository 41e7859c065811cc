using System.Collections.Generic;

/// <summary>
/// Hears which linecodes the dialogue plays and keeps them in the order they were played; the
/// empty side of a one-sided exchange plays nothing.
/// </summary>
public static class MovieEventHandlerClass
{
	public static readonly List<string> played = new List<string>();

	public static void LineCodePlayed(string linecode)
	{
		if (!string.IsNullOrEmpty(linecode))
			played.Add(linecode);
	}
}
