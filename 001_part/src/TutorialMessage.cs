/// <summary>
/// The tutorial's on-screen message; not written yet.
/// </summary>
public static class TutorialMessage
{
	public static void OnRelease()
	{
	}
}
