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
	/// Set when a game starts from the main menu, cleared when the player accelerates; read by
	/// Credits for its trophy.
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
	public FMODUnity.StudioEventEmitter doorSound;

	/// <summary>
	/// World units a second for one unit of speed: at 100 the car covers a straight block a second.
	/// </summary>
	private const float unitsPerSpeed = 0.01f;
	/// <summary>
	/// Speed units gained or lost a second.
	/// </summary>
	private const float acceleration = 25f;
	/// <summary>
	/// The right lane, where the traffic splines lay it too; the left lane is as far the other way.
	/// </summary>
	private const float laneOffset = 0.25f;
	/// <summary>
	/// How close ahead a car going the same way in the same lane holds this one back.
	/// </summary>
	private const float followDistance = 0.8f;

	private WoAInput input;
	/// <summary>
	/// The road being followed (the main road, or the fork's after the branch) and the block whose
	/// start the car drives to.
	/// </summary>
	private RoadBlock[] route;
	private int routeIndex;
	private bool takeBranch;
	/// <summary>
	/// Where the car drives across the road: the right lane, or the left one while the player
	/// steers left to overtake.
	/// </summary>
	private float lane = laneOffset;
	private System.Collections.Generic.List<Traffic> touching = new System.Collections.Generic.List<Traffic>();

	/// <summary>
	/// A car on the road (the player's or an ai car) sets off from the main road's first block.
	/// </summary>
	void Start()
	{
		input = GameObject.Find("LanleLiaManager").GetComponent<WoAInput>();
		if (!trafficCar && rg != null)
		{
			route = rg.mainRoadBlocks;
			routeIndex = 1;
			currentRoadBlock = route[0];
			currentRBIndex = 0;
		}
	}

	/// <summary>
	/// Speed rises toward topSpeed while accelerating (always for an ai car) and falls back toward
	/// minSpeed otherwise, braking hard to it while a car going the same way is close ahead in the
	/// lane; a car that may not start yet stands. The player's car brakes as it nears a stop block
	/// (at most a hundred speed units a unit of way left) and stands while stopped at one.
	/// </summary>
	void Update()
	{
		// Traffic moves a traffic car along its lane; its block is where that puts it on its road,
		// as RoadGenerator.GetTrafficPosition maps a block to a share of the road's length.
		if (trafficCar && trafficScript != null && trafficScript.roadLength > 0)
			currentRBIndex = Mathf.RoundToInt(trafficScript.currentPathPercent * trafficScript.roadLength);
		if (trafficCar || route == null)
			return;
		bool player = rg.playerCar == this;
		bool accelerating = aiCar || !disabledCarInput && input.PressedAccelerate();
		// Letting the car go by itself the whole game earns NOT GAME; the player's own accelerate loses it.
		if (player && accelerating && !aiCar)
			notGameAchievement = false;
		float wanted = !autostart ? 0 : accelerating ? topSpeed : minSpeed;
		float change = acceleration;
		RoadBlock stop = player ? Ahead(false) : null;
		if (stop != null)
		{
			wanted = Mathf.Min(wanted, Mathf.Max(minSpeed, Vector3.Distance(transform.position, stop.middlePoints[0].position) / unitsPerSpeed));
			change = acceleration * 4;
		}
		if (TrafficAhead())
		{
			wanted = Mathf.Min(wanted, minSpeed);
			change = acceleration * 4;
		}
		if (stoppedAtBlock != null)
			wanted = currentSpeed = 0;
		currentSpeed = Mathf.MoveTowards(currentSpeed, wanted, change * Time.deltaTime);
		float wantedLane = laneOffset;
		if (player)
		{
			wantedLane = Steer();
			CountCollisions();
		}
		lane = Mathf.MoveTowards(lane, wantedLane, Time.deltaTime);
		Drive(currentSpeed * unitsPerSpeed * Time.deltaTime, player);
	}

	/// <summary>
	/// The first fork (or stop) block among the one driven to and the two after it.
	/// </summary>
	private RoadBlock Ahead(bool fork)
	{
		for (int i = routeIndex; i < route.Length && i < routeIndex + 3; i++)
			if (fork ? route[i].isFork : route[i].isStop)
				return route[i];
		return null;
	}

	/// <summary>
	/// Steering left moves the player's car to the left lane to overtake, for as long as it is
	/// held. Steering toward the fork's side (the side its mirrored scale shows) near the fork
	/// takes the branch there; steering the other way keeps to the main road.
	/// </summary>
	private float Steer()
	{
		float steering = input.GetSteering();
		RoadBlock fork = Ahead(true);
		if (steering != 0 && fork != null)
			takeBranch = Mathf.Sign(steering) == Mathf.Sign(fork.transform.localScale.x);
		return steering < 0 ? -laneOffset : laneOffset;
	}

	/// <summary>
	/// The traffic cars spawned so far on both roads, both lanes.
	/// </summary>
	private System.Collections.Generic.IEnumerable<Traffic> AllTraffic()
	{
		foreach (Traffic[] cars in new Traffic[][] { rg.aiCars1a, rg.aiCars1b, rg.aiCars2a, rg.aiCars2b })
			foreach (Traffic other in cars)
				if (other != null && other.gameObject.activeInHierarchy)
					yield return other;
	}

	private bool TrafficAhead()
	{
		foreach (Traffic other in AllTraffic())
		{
			Vector3 way = other.transform.position - transform.position;
			float ahead = Vector3.Dot(way, transform.forward);
			if (other.direction == 1 && ahead > 0 && ahead < followDistance && Mathf.Abs(Vector3.Dot(way, transform.right)) < laneOffset)
				return true;
		}
		return false;
	}

	/// <summary>
	/// Touching a traffic car counts one collision, once per touch, and stops the car dead.
	/// </summary>
	private void CountCollisions()
	{
		foreach (Traffic other in AllTraffic())
		{
			bool touches = carCollider.bounds.Intersects(other.carSystem.carCollider.bounds);
			if (touches && !touching.Contains(other))
			{
				touching.Add(other);
				rg.mm.collisionsCounter++;
				currentSpeed = 0;
			}
			else if (!touches)
				touching.Remove(other);
		}
	}

	/// <summary>
	/// Moves the car distance along its lane, block start to block start, turning it toward
	/// where it goes at turnSpeedFactor times 90 degrees a second.
	/// </summary>
	private void Drive(float distance, bool player)
	{
		while (distance > 0 && routeIndex < route.Length && stoppedAtBlock == null)
		{
			Transform point = route[routeIndex].middlePoints[0];
			Vector3 way = point.position + point.TransformDirection(lane, 0, 0) - transform.position;
			if (way.magnitude > distance)
			{
				transform.position += way.normalized * distance;
				transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(way), turnSpeedFactor * 90 * Time.deltaTime);
				return;
			}
			transform.position += way;
			distance -= way.magnitude;
			Arrive(player);
		}
	}

	/// <summary>
	/// The car enters the block whose start it reached. At the fork, when steered to it, the car
	/// goes on along the branch to the fork's road; the player's car stops at a stop block.
	/// </summary>
	private void Arrive(bool player)
	{
		RoadBlock block = route[routeIndex++];
		currentRoadBlock = block;
		currentRBIndex = block.blockIndex;
		if (block.isFork && takeBranch)
		{
			currentRoadBlock = block.transform.Find("branch").GetComponent<RoadBlock>();
			onBranch = true;
			route = rg.forkRoadBlocks;
			routeIndex = 0;
		}
		if (player && block.isStop)
		{
			stoppedAtBlock = block;
			currentSpeed = 0;
			breaksSound.Play();
		}
	}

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
				carCollider = model.GetComponent<BoxCollider>();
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

	/// <summary>
	/// Top, minimum and current speed shrink together to nothing over time seconds, so the car
	/// comes to rest as the screen fades.
	/// </summary>
	public IEnumerator StopForCutscene(float time)
	{
		float top = topSpeed, min = minSpeed, current = currentSpeed;
		for (float t = time; t > 0; t -= Time.deltaTime)
		{
			topSpeed = top * t / time;
			minSpeed = min * t / time;
			currentSpeed = current * t / time;
			yield return null;
		}
		topSpeed = minSpeed = currentSpeed = 0;
	}

	/// <summary>
	/// Once the car is at rest only its engine is left to hear: the brakes and the dust stop.
	/// </summary>
	public IEnumerator FocusEngine()
	{
		while (currentSpeed > 0)
			yield return null;
		breaksSound.Stop();
		dust.Stop();
	}

	/// <summary>
	/// A door slams as the car stops at a leg's end.
	/// </summary>
	public void PlayDoorSound()
	{
		doorSound.Play();
	}

	/// <summary>
	/// Every sound the car holds stops, before the scene changes.
	/// </summary>
	public void StopAllSounds()
	{
		foreach (FMODUnity.StudioEventEmitter sound in GetComponentsInChildren<FMODUnity.StudioEventEmitter>(true))
			sound.Stop();
	}
}
