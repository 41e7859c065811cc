using UnityEngine;

/// <summary>
/// The title sequence CREDITS shows after the tutorial; not written yet.
/// </summary>
public class TitleSequenceManager : MonoBehaviour
{
	[System.NonSerialized]
	public static bool showTitles;
}
