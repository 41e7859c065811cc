/*
 * Holds a car component's tuning values and runtime state as public fields that Unity serializes,
 * with no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class fakeCar : MonoBehaviour 
{

	public bool aiCar;
	public bool trafficCar;

	public CARS selectedCar;

	/// <summary>
	/// Starts with thirteen slots, but data serialized in the Inspector can replace the array and
	/// its length.
	/// </summary>
	public CARPROPERTIES[] carsProperties = new CARPROPERTIES[13];


	public float topSpeed = 100;
	public float minSpeed = 10;

	public float accelTime = 1;
	public float decelTime = 1;

	public float topTurnSpeed = 100;

	public float grip = 1;
	public float correction = 1;

	/// <summary>
	/// Both direction vectors start as world forward, (0, 0, 1).
	/// </summary>
	public Vector3 realDirection = Vector3.forward;
	public Vector3 desiredDirection = Vector3.forward;

	public float currentSpeed;
	public float currentTurnSpeed;

	public ParticleSystem dust;
	public int dustAngle = 5;

	public Transform[] collisionPoints;
	public GameObject currentTrack;
	public RoadBlock currentRoadBlock;
	public Transform[] currentTrackPoints;

	public LayerMask roadLayerMask;

	public bool collisionNow;

	public bool increasingSpeed = false;


	public BoxCollider carCollider;

	public GameObject currentCar;
	public Light carLights;
}
