/// <summary>
/// Hears which linecodes the dialogue plays; not written yet.
/// </summary>
public static class MovieEventHandlerClass
{
	public static void LineCodePlayed(string linecode)
	{
	}
}
