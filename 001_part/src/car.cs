using System.Collections;
using UnityEngine;

/// <summary>
/// A car on the generated road: the player's (under WoAInput), an ai car driving by itself, or a
/// traffic car that Traffic moves instead.
/// </summary>
[System.Serializable]
public class car : MonoBehaviour
{
	/// <summary>
	/// Set from the main menu and read by Credits for its trophy.
	/// </summary>
	[System.NonSerialized]
	public static bool notGameAchievement;

	public bool aiCar;
	public bool trafficCar;
	public bool autostart = true;
	public bool selectingCar;
	public bool disabledCarInput;

	public CARS selectedCar;

	public CARPROPERTIES[] carsProperties = new CARPROPERTIES[13];

	public float topSpeed = 100;
	public float minSpeed = 10;
	public float currentSpeed;
	public float turnSpeedFactor = 1;

	public int currentRBIndex;
	public RoadBlock currentRoadBlock;
	public RoadBlock stoppedAtBlock;
	public bool onBranch;

	public RoadGenerator rg;
	public Traffic trafficScript;
	public BoxCollider carCollider;
	public ParticleSystem dust;
	public FMODUnity.StudioEventEmitter breaksSound;

	public void CarSetup()
	{
	}

	public void SetColor(int colorIndex)
	{
	}

	public IEnumerator StopForCutscene(float time)
	{
		yield break;
	}

	public IEnumerator FocusEngine()
	{
		yield break;
	}

	public void PlayDoorSound()
	{
	}

	public void StopAllSounds()
	{
	}
}
