/*
 * Plain serializable classes that group each challenge's Inspector settings and runtime fields,
 * such as rivals, time limits, colors and sound emitters, so that other components can hold them
 * as fields. They contain no logic. The only code is CHALLENGE8's constructor, which seeds its
 * position counter.
 */
using System;
using UnityEngine;

[Serializable]
public class epilogue
{
	public Texture2D[] backgrounds;
}

[Serializable]
public class CHALLENGE1
{
}

[Serializable]
public class CHALLENGE2
{
	public int maxCollisions;
}

[Serializable]
public class CHALLENGE3
{
	public car rival;
}

[Serializable]
public class CHALLENGE4
{
	public float maxTime;

	public float elapsedTime;
}

[Serializable]
public class CHALLENGE5
{
	public Traffic terrorist;

	public bool terroristLost;

	public int maxIndexDistance;

	public int maxDistanceAbs;

	public Color carColor;
}

[Serializable]
public class CHALLENGE6
{
}

[Serializable]
public class CHALLENGE7
{
	public car police;

	public bool arrested;

	public bool arrestDone;

	public FMODUnity.StudioEventEmitter sirenSound;
}

[Serializable]
public class CHALLENGE8
{
	public car[] racers;

	public GameObject raceEnd;

	public CheckRaceEnd checkRaceEnd;

	public GameObject raceStart;

	public int currentPosition;

	public GameObject[] raceLights;

	public FMODUnity.StudioEventEmitter lightsSound;

	public FMODUnity.StudioEventEmitter startSound;

	public CHALLENGE8()
	{
		// Every new instance starts at 4, but Unity's serializer can replace this with a value
		// saved in the Inspector.
		currentPosition = 4;
	}
}

[Serializable]
public class CHALLENGE9
{
	/// <summary>
	/// The field is still serialized but is hidden from the Inspector, so it can only be set from
	/// code.
	/// </summary>
	[HideInInspector]
	public RoadBlock hospitalStop;

	public Color carColor;
}
