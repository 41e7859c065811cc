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

	public GameObject currentCar;

	/// <summary>
	/// Shows the model of selectedCar, a child named after it, and takes its collider. The
	/// player's car takes the car and colour chosen in the menu; a spawned traffic car takes a
	/// random car and colour each time it is set up.
	/// </summary>
	public void CarSetup()
	{
		if (!trafficCar && !aiCar && SelectCar.selectedCar >= 0)
			selectedCar = (CARS)SelectCar.selectedCar;
		bool randomTraffic = trafficCar && !selectingCar && trafficScript != null && trafficScript.spawned;
		if (randomTraffic)
			selectedCar = (CARS)Random.Range(0, (int)CARS.Police);

		foreach (Transform model in transform)
		{
			bool isSelected = model.name == selectedCar.ToString();
			if (System.Enum.IsDefined(typeof(CARS), model.name))
				model.gameObject.SetActive(isSelected);
			if (isSelected)
			{
				currentCar = model.gameObject;
				carCollider = model.GetComponent<BoxCollider>();
			}
		}

		if (randomTraffic)
			SetColor(Random.Range(0, carsProperties[(int)selectedCar].carColors.Length));
		else if (!trafficCar && !aiCar)
			SetColor(SelectCar.colorIndex);
	}

	/// <summary>
	/// Paints the car's alternate materials in colour colorIndex of its car properties.
	/// </summary>
	public void SetColor(int colorIndex)
	{
		CARPROPERTIES properties = carsProperties[(int)selectedCar];
		if (properties.carColors.Length == 0)
			return;
		Material[] materials = carCollider.GetComponent<Renderer>().materials;
		for (int i = 0; i < properties.alternateMaterialIndex.Length; i++)
			materials[properties.alternateMaterialIndex[i]].color = properties.carColors[colorIndex % properties.carColors.Length];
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
