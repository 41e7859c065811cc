using UnityEngine;

/// <summary>
/// The tutorial's on-screen message, an object named TutorialMessage: the dialogue releases it
/// (hides it) once the passenger has spoken alone in game 2's collisions challenge.
/// </summary>
public static class TutorialMessage
{
	public static void OnRelease()
	{
		GameObject message = GameObject.Find("TutorialMessage");
		if (message != null)
			message.SetActive(false);
	}
}
