/*
 * Builds a level procedurally in Awake. It seeds Unity's random generator, picks per-location
 * settings, then chains road-block prefabs end to end into a main road and, optionally, a branch
 * that starts at the fork block. Each new block is placed at the "m0" transform of the block
 * before it, and every block's middle points are gathered into roadMPoints or forkRoadMPoints.
 * Those point arrays drive the rest: CreateMesh shapes sea and ground outlines along them,
 * decorations receive them, and CreateSplines offsets them into lane waypoints for the AI cars
 * spawned by SetAllTraffic. Roads must therefore exist before terrain, splines or traffic are
 * built.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class RoadGenerator : MonoBehaviour
{
	[HideInInspector]
	public LEVEL LevelSelect;
	public LOCATIONS startLocation;
	/// <summary>
	/// Awake indexes this by MissionManager.challenge; that entry's stops are prefabs spread evenly
	/// along the main road by CreateRoad.
	/// </summary>
	public CHALLENGESTOPS[] challengeStops = new CHALLENGESTOPS[10];
	public GameObject straight_road;
	public GameObject fork_road;
	public GameObject[] deg30_road;
	public GameObject[] deg60_road;
	public GameObject[] deg90_road;
	/// <summary>
	/// Block count of the main road; Awake also derives the background mesh size (twice this), the
	/// branch length and the traffic lead scale from it.
	/// </summary>
	public int primary_road_length = 200;
	/// <summary>
	/// Indexed by (int)LevelSelect: a block is forced straight when a random value falls below the
	/// entry, before any other rule can turn it.
	/// </summary>
	public float[] roadStraightness = new float[3]
	{
		0.8f,
		0.5f,
		0.3f
	};
	/// <summary>
	/// Fraction of the main road where the fork block goes. With 200 blocks and 0.8 the fork is the
	/// first index above 160, and the branch gets roughly the remaining 40 blocks.
	/// </summary>
	public float forkPosition = 0.8f;
	/// <summary>
	/// Middle points of all main-road blocks, stored last block first and each block's points in
	/// forward order, so index 0 lies at the far end of the road.
	/// </summary>
	public Transform[] roadMPoints;
	public RoadBlock[] mainRoadBlocks;
	public Transform[] forkRoadMPoints;
	public RoadBlock[] forkRoadBlocks;
	public Vector3[] meshVertices;
	public Vector2[] meshVertices2D;
	public Material seaMat;
	public Material groundMat;
	public Texture2D forkTexture;
	public Texture2D forkTextureR;
	public LayerMask roadLayerMask;
	public LayerMask groundLayerMask;
	public LayerMask seaLayerMask;
	/// <summary>
	/// Chooses between a sea mesh plus a ground mesh and two ground meshes in TerrainCreator.
	/// </summary>
	private bool coastalRoad = true;
	[HideInInspector]
	public float waterStart = 0f;
	[HideInInspector]
	public float waterEnd = 1f;
	private bool forkedRoad = true;
	private bool rightFork = true;
	/// <summary>
	/// The sign selects the world x side for the sea mesh and for the shoreline's push away from
	/// the road; groundDirection selects the ground mesh's side.
	/// </summary>
	private int waterDirection = -1;
	private int groundDirection = 1;
	private int backgroundMeshesWidth = 200;
	private int backgroundMeshesHeight = 200;
	public float coastStart = 0.2f;
	public float coastEnd = 0.2f;
	/// <summary>
	/// Set once the fork block is placed, which limits each road to one fork; a rejected main road
	/// clears it.
	/// </summary>
	private bool branchAdded;
	[HideInInspector]
	public int secondary_road_length = 20;
	/// <summary>
	/// The "branch" child of the fork block; its "m0" gives the branch road's start pose.
	/// </summary>
	private GameObject secondary_road_start;
	private float waterHeight = 0f;
	private GameObject[] thisChallengeStops;
	public DecorationsGenerator decorationsGen;
	public FoamGenerator foamGen;
	public int seed = 0;
	public bool noDecorations;
	public int maxTrafficNumber = 10;
	public Traffic aiCar;
	[HideInInspector]
	public Transform[] splineSystem1a;
	public Traffic[] aiCars1a;
	[HideInInspector]
	public Transform[] splineSystem1b;
	public Traffic[] aiCars1b;
	[HideInInspector]
	public Transform[] splineSystem2a;
	public Traffic[] aiCars2a;
	[HideInInspector]
	public Transform[] splineSystem2b;
	public Traffic[] aiCars2b;
	private bool splinesCreated;
	public car playerCar;
	public MissionManager mm;
	public int shoreThickness = 5;
	public Material shoreMaterial;
	[HideInInspector]
	public bool tutorial;
	/// <summary>
	/// Twenty pre-rolled values that GetTrafficPosition cycles through.
	/// </summary>
	private float[] randomValues;
	private int currentRandomValue;
	/// <summary>
	/// Static, so the counter keeps growing across every DoTraffic call and gives each spawned car
	/// a distinct name suffix.
	/// </summary>
	public static int carNumber;
	/// <summary>
	/// World units by which the shoreline is pushed sideways off the road outside the water range.
	/// </summary>
	private float landProportion = 12f;

	public void Awake()
	{
		// A seed of zero means a random layout; any other value reproduces the same roads and
		// decorations.
		if (seed == 0)
		{
			seed = UnityEngine.Random.Range(1, 999999999);
		}
		else
		{
			Debug.Log("assigning seed");
		}
		// Seeding before the first Random call makes every later roll, including road retries,
		// follow the seed.
		UnityEngine.Random.seed = seed;
		decorationsGen.seed = seed;
		if (Application.isEditor)
		{
			for (int i = 0; i < challengeStops.Length; i++)
			{
				for (int j = 0; j < challengeStops[i].stops.Length; j++)
				{
					if (challengeStops[i].stops[j] == null)
					{
						Debug.LogError("A CHALLENGE STOP IS MISSING");
					}
				}
			}
		}
		// The tutorial case needs both Rome and scene 7; the remaining location checks are
		// separate ifs, and only one can match a given startLocation.
		if (startLocation == LOCATIONS.Rome_l0 && MissionManager.selectedScene == 7)
		{
			coastalRoad = false;
			forkedRoad = false;
			rightFork = false;
			waterHeight = -0.3f;
			waterDirection = -1;
			waterStart = 1f;
			waterEnd = 1f;
			groundDirection = 1;
			LevelSelect = LEVEL.Tutorial;
			decorationsGen.startLocation = LOCATIONS.Rome_l0;
			decorationsGen.endLocation = LOCATIONS.Rome_l0;
			decorationsGen.secondaryLocation = LOCATIONS.Rome_l0;
			decorationsGen.skipUnique = true;
			primary_road_length = 120;
			maxTrafficNumber = 1;
			tutorial = true;
		}
		else if (startLocation == LOCATIONS.Rome_l0)
		{
			coastalRoad = true;
			forkedRoad = true;
			rightFork = true;
			waterHeight = -0.305f;
			waterDirection = -1;
			waterStart = 0.3f;
			waterEnd = 1f;
			groundDirection = 1;
			LevelSelect = LEVEL.One;
			decorationsGen.startLocation = LOCATIONS.Rome_l0;
			decorationsGen.endLocation = LOCATIONS.Civitavecchia_l1;
			decorationsGen.secondaryLocation = LOCATIONS.Bracciano_l2;
		}
		if (startLocation == LOCATIONS.Civitavecchia_l1)
		{
			coastalRoad = true;
			forkedRoad = true;
			rightFork = true;
			waterHeight = -0.3f;
			waterDirection = -1;
			waterStart = 0f;
			waterEnd = 0.3f;
			groundDirection = 1;
			LevelSelect = LEVEL.Two;
			decorationsGen.startLocation = LOCATIONS.Civitavecchia_l1;
			decorationsGen.endLocation = LOCATIONS.Piombino_l3;
			decorationsGen.secondaryLocation = LOCATIONS.Siena_l4;
		}
		if (startLocation == LOCATIONS.Bracciano_l2)
		{
			coastalRoad = true;
			forkedRoad = true;
			rightFork = false;
			waterHeight = -0.01f;
			waterDirection = 1;
			waterStart = 0.1f;
			waterEnd = 0.7f;
			groundDirection = -1;
			LevelSelect = LEVEL.Two;
			decorationsGen.startLocation = LOCATIONS.Bracciano_l2;
			decorationsGen.endLocation = LOCATIONS.Siena_l4;
			decorationsGen.secondaryLocation = LOCATIONS.Piombino_l3;
		}
		if (startLocation == LOCATIONS.Piombino_l3)
		{
			coastalRoad = true;
			forkedRoad = false;
			rightFork = true;
			waterHeight = -1.5f;
			waterDirection = -1;
			waterStart = 0f;
			waterEnd = 0.81f;
			groundDirection = 1;
			LevelSelect = LEVEL.Three;
			decorationsGen.startLocation = LOCATIONS.Piombino_l3;
			decorationsGen.endLocation = LOCATIONS.Viareggio_l5;
			decorationsGen.secondaryLocation = LOCATIONS.Viareggio_l5;
		}
		if (startLocation == LOCATIONS.Siena_l4)
		{
			coastalRoad = false;
			forkedRoad = false;
			rightFork = false;
			waterHeight = 0f;
			waterDirection = -1;
			waterStart = 1f;
			waterEnd = 1f;
			groundDirection = 1;
			LevelSelect = LEVEL.Three;
			decorationsGen.startLocation = LOCATIONS.Siena_l4;
			decorationsGen.endLocation = LOCATIONS.Viareggio_l5;
			decorationsGen.secondaryLocation = LOCATIONS.Viareggio_l5;
		}
		// thisChallengeStops refers to the serialized array, so the challenge 9 swap below also
		// changes challengeStops[9].stops[1] itself.
		thisChallengeStops = challengeStops[MissionManager.challenge].stops;
		if (MissionManager.challenge == 9)
		{
			if (mm.ds.linecodeManager.m_gTopicManager.GetTopicValue("helpSiena", false))
			{
				thisChallengeStops[1] = straight_road;
			}
		}
		// CreateRoad calls AddRockFoam with waterHeight, so the foam generator gets its height
		// before any road is built.
		foamGen.waterHeight = waterHeight;
		decorationsGen.GenerateDecArrays();
		// Each failed attempt destroys its blocks and draws fresh random numbers, so the loop
		// keeps trying new layouts until one is accepted.
		while (!this.TryCreatingMainRoad())
		{
			Debug.Log("RoadGenerator MAIN Fail! Reloading level");
		}
		if (!noDecorations)
		{
			backgroundMeshesWidth = primary_road_length * 2;
			backgroundMeshesHeight = primary_road_length * 2;
			this.TerrainCreator();
			StartCoroutine(decorationsGen.AddDecorations(roadMPoints, true, roadMPoints.Length, waterStart, waterEnd, waterDirection));
		}
		if (forkedRoad)
		{
			// Example: 200 - 200 * 0.8 gives about 40 blocks for the branch.
			secondary_road_length = (int)(primary_road_length - primary_road_length * forkPosition);
			RoadBlock branchStartBlock = secondary_road_start.GetComponent<RoadBlock>();
			// For a left fork, the yaw of the branch block's middle points is mirrored before its
			// m0 pose is read.
			if (!rightFork)
			{
				Transform[] middlePoints = branchStartBlock.middlePoints;
				for (int i = middlePoints.Length - 1; i > -1; i--)
				{
					Vector3 localEulerAngles = middlePoints[i].localEulerAngles;
					localEulerAngles.y = 0f - localEulerAngles.y;
					middlePoints[i].localEulerAngles = localEulerAngles;
				}
			}
			Vector3 branchStartPosition = secondary_road_start.transform.Find("m0").gameObject.transform.position;
			Quaternion branchStartRotation = secondary_road_start.transform.Find("m0").gameObject.transform.rotation;
			while (!this.TryCreatingForkRoad(branchStartPosition, branchStartRotation))
			{
				Debug.Log("RoadGenerator BRANCH Fail! Reloading level");
			}
		}
		if (!noDecorations)
		{
			// These decoration tables are drawn after both roads, so they depend on the seed and
			// on how many road attempts were needed.
			decorationsGen.randomValues = new float[decorationsGen.randomNUMS];
			for (int k = 0; k < decorationsGen.randomNUMS; k++)
			{
				// Random.value can be 1, and rounding to four decimals can also give 1, so 1 is
				// replaced with 0.999 to keep each value strictly below 1.
				decorationsGen.randomValues[k] = Mathf.Round(UnityEngine.Random.value * 10000f) / 10000f;
				if (decorationsGen.randomValues[k] == 1f)
				{
					decorationsGen.randomValues[k] = 0.999f;
				}
			}
			decorationsGen.randomPercentages = new float[decorationsGen.randomNUMS];
			for (int l = 0; l < decorationsGen.randomNUMS; l++)
			{
				decorationsGen.randomPercentages[l] = Mathf.Round(UnityEngine.Random.value * 10000f) / 10000f;
				if (decorationsGen.randomPercentages[l] == 1f)
				{
					decorationsGen.randomPercentages[l] = 0.999f;
				}
			}
			if (forkedRoad)
			{
				StartCoroutine(decorationsGen.AddDecorations(forkRoadMPoints, false, roadMPoints.Length, waterStart, waterEnd, waterDirection));
			}
		}
		GameObject trafficParent = new GameObject("TRAFFIC");
		// Challenge 8 spawns no traffic; the empty TRAFFIC object is still created.
		if (MissionManager.challenge != 8)
		{
			StartCoroutine(SetAllTraffic(trafficParent.transform));
		}
		// These range checks run after generation has already used the values, so they only log.
		if (forkPosition > 1f || !(forkPosition >= 0f))
		{
			Debug.LogError("Fork position needs to be between 0 and 1");
		}
		if (coastStart > 1f || !(coastStart >= 0f))
		{
			Debug.LogError("coastStart needs to be between 0 and 1");
		}
		if (coastEnd > 1f || !(coastEnd >= 0f))
		{
			Debug.LogError("coastEnd needs to be between 0 and 1");
		}
		randomValues = new float[20];
		for (int m = 0; m < 20; m++)
		{
			randomValues[m] = UnityEngine.Random.value;
			// Same rule as the decoration tables: every value is kept strictly below 1.
			if (randomValues[m] == 1f)
			{
				randomValues[m] = 0.999f;
			}
		}
	}

	/// <summary>
	/// Rejects the road when its last block ends outside x in [-250, 250]; a NaN position fails
	/// too, because the second test is negated. A reject destroys the shared parent of all blocks,
	/// clears branchAdded so the next attempt can fork again, and resets the mission's stop list,
	/// which CreateRoad filled through addStop.
	/// </summary>
	public virtual bool TryCreatingMainRoad()
	{
		mainRoadBlocks = CreateRoad(Vector3.zero, Quaternion.identity, false, primary_road_length, mainRoadBlocks);
		int result;
		if (mainRoadBlocks[mainRoadBlocks.Length - 1].transform.position.x < -250f || !(mainRoadBlocks[mainRoadBlocks.Length - 1].transform.position.x <= 250f))
		{
			UnityEngine.Object.Destroy(mainRoadBlocks[0].transform.parent.gameObject);
			branchAdded = false;
			mm.stopBlocks = new List<RoadBlock>();
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}

	/// <summary>
	/// Accepts a right fork only when the branch ends at an x no smaller than the main road's end,
	/// and a left fork only when it ends strictly left of it. A rejected branch's blocks are
	/// destroyed.
	/// </summary>
	public virtual bool TryCreatingForkRoad(Vector3 branchStartPosition, Quaternion branchStartRotation)
	{
		forkRoadBlocks = CreateRoad(branchStartPosition, branchStartRotation, true, secondary_road_length, forkRoadBlocks);
		int result;
		if (rightFork == forkRoadBlocks[forkRoadBlocks.Length - 1].transform.position.x < mainRoadBlocks[mainRoadBlocks.Length - 1].transform.position.x)
		{
			UnityEngine.Object.Destroy(forkRoadBlocks[0].transform.parent.gameObject);
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result != 0;
	}

	/// <summary>
	/// Spawns one car per frame. With a fork, branch cars wait until the player car has a current
	/// block and that block is on the branch. splinesCreated is set only after every car has
	/// spawned.
	/// </summary>
	public virtual IEnumerator SetAllTraffic(Transform trafficParent)
	{
		this.splineSystem1a = (Transform[])CreateSplines("RightLane_MainRoad", true, false).ToBuiltin(typeof(Transform));
		this.splineSystem1b = (Transform[])CreateSplines("LeftLane_MainRoad", false, false).ToBuiltin(typeof(Transform));
		int rightTraffic = maxTrafficNumber;
		int leftTraffic = maxTrafficNumber;
		// The tutorial fills only the left main-road lane.
		if (tutorial)
		{
			rightTraffic = 0;
		}
		aiCars1a = new Traffic[rightTraffic];
		aiCars1b = new Traffic[leftTraffic];
		for (int i = 0; i < rightTraffic; i++)
		{
			yield return null;
			aiCars1a[i] = DoTraffic(splineSystem1a, 1, primary_road_length, aiCars1a, trafficParent);
		}
		for (int i = 0; i < leftTraffic; i++)
		{
			yield return null;
			aiCars1b[i] = DoTraffic(splineSystem1b, -1, primary_road_length, aiCars1b, trafficParent);
		}
		if (forkedRoad)
		{
			splineSystem2a = (Transform[])CreateSplines("RightLane_ForkRoad", true, true).ToBuiltin(typeof(Transform));
			splineSystem2b = (Transform[])CreateSplines("LeftLane_ForkRoad", false, true).ToBuiltin(typeof(Transform));
			aiCars2a = new Traffic[maxTrafficNumber];
			aiCars2b = new Traffic[maxTrafficNumber];
			while (!playerCar.currentRoadBlock)
			{
				yield return null;
			}
			while (!playerCar.currentRoadBlock.isBranch)
			{
				yield return null;
			}
			// The float comparison rounds fractional counts up: 10 * 30 / 200 = 1.5 allows i = 0
			// and 1, so two cars go in each lane.
			for (int i = 0; i < (float)maxTrafficNumber * secondary_road_length / primary_road_length; i++)
			{
				yield return null;
				aiCars2a[i] = DoTraffic(splineSystem2a, 1, secondary_road_length, aiCars2a, trafficParent);
				aiCars2b[i] = DoTraffic(splineSystem2b, -1, secondary_road_length, aiCars2b, trafficParent);
			}
		}
		splinesCreated = true;
	}

	/// <summary>
	/// Instantiates the car at (0, 0, -10). The car gets the lane's waypoints, the sign of its
	/// travel direction, the road length, this generator and the lane's car array. That array is
	/// passed while SetAllTraffic is still filling it, so later cars appear in it as they spawn.
	/// </summary>
	public virtual Traffic DoTraffic(Transform[] trafficArray, int direction, int road_length, Traffic[] localTraffic, Transform trafficParent)
	{
		GameObject carObject = UnityEngine.Object.Instantiate(aiCar.gameObject, new Vector3(0f, 0f, -10f), Quaternion.identity);
		Traffic traffic = carObject.GetComponent<Traffic>();
		int number = carNumber;
		carNumber = number + 1;
		traffic.name = traffic.name + string.Empty + number;
		traffic.waypointArray = trafficArray;
		traffic.direction = direction;
		traffic.roadLength = road_length;
		traffic.rg = this;
		traffic.localTraffic = localTraffic;
		traffic.transform.parent = trafficParent;
		return traffic;
	}

	/// <summary>
	/// Returns the player's block index divided by road_length, or 0 when the player has no current
	/// block. When not precise it adds a lead of 4% to 10% of the main road, expressed in this
	/// road's units. Example: with a primary length of 200 and road_length 40 the lead lies between
	/// 0.2 and 0.5.
	/// </summary>
	public virtual float GetTrafficPosition(bool precise, int road_length)
	{
		float position = 0f;
		float blockIndex = 0f;
		if (playerCar.currentRoadBlock != null)
		{
			blockIndex = playerCar.currentRoadBlock.blockIndex;
		}
		position = blockIndex / road_length;
		if (!precise)
		{
			float minLead = 0.04f * primary_road_length / road_length;
			float maxLead = 0.1f * primary_road_length / road_length;
			float lead = minLead + randomValues[currentRandomValue] * (maxLead - minLead);
			// The cursor wraps after 20 calls, so the lead values repeat.
			currentRandomValue = ++currentRandomValue % 20;
			position += lead;
		}
		return position;
	}

	/// <summary>
	/// Outlines a polygon made of a far corner, one vertex per main-road middle point, and a near
	/// corner. It triangulates the outline in the x/z plane and adds a renderer and a collider. The
	/// sign of meshWidth decides which side of the road the polygon covers.
	/// </summary>
	public virtual void CreateMesh(int meshHeight, int meshWidth, float meshYPosition, string meshName, Material meshMat, int meshLayer, bool water)
	{
		coastalRoad = false;
		UnityScript.Lang.Array outline = new UnityScript.Lang.Array();
		float easeLength = 0.02f;
		outline.Push(roadMPoints[0].position + new Vector3(meshWidth, 0f, meshHeight));
		for (int i = 0; i < roadMPoints.Length; i++)
		{
			Vector3 vertex = default(Vector3);
			// t runs from 1 at the far end (index 0) down to 1/N at the road start.
			float t = (float)(roadMPoints.Length - i) / roadMPoints.Length;
			if (t >= waterStart)
			{
				if (t <= waterEnd)
				{
					vertex = roadMPoints[i].position;
				}
				else if (water && startLocation != LOCATIONS.Bracciano_l2)
				{
					vertex = roadMPoints[i].position;
				}
				else
				{
					float push = 1f;
					if (!(t - waterEnd >= easeLength))
					{
						// A fifth-power ease over 2% of the road: t - waterEnd = 0.01 gives 0.5^5
						// = 0.03125, an offset of 12 * 0.03125 = 0.375 units.
						push = Mathf.Pow((t - waterEnd) / easeLength, 5f);
					}
					vertex = roadMPoints[i].position + landProportion * waterDirection * push * Vector3.right;
				}
			}
			else
			{
				float push = 1f;
				if (!(waterStart - t >= easeLength))
				{
					// Before waterStart the same push eases in with a cube instead.
					push = Mathf.Pow((waterStart - t) / easeLength, 3f);
				}
				vertex = roadMPoints[i].position + landProportion * waterDirection * push * Vector3.right;
			}
			outline.Push(vertex);
		}
		outline.Push(roadMPoints[roadMPoints.Length - 1].position + new Vector3(meshWidth, 0f, -meshHeight));
		meshVertices = outline.ToBuiltin(typeof(Vector3)) as Vector3[];
		meshVertices2D = new Vector2[meshVertices.Length];
		for (int j = 0; j < meshVertices.Length; j++)
		{
			meshVertices2D[j].x = meshVertices[j].x;
			meshVertices2D[j].y = meshVertices[j].z;
		}
		Mesh mesh = new Mesh();
		GameObject meshObject = new GameObject(meshName);
		MeshFilter meshFilter = meshObject.AddComponent<MeshFilter>();
		meshFilter.mesh = mesh;
		Triangulator triangulator = meshObject.AddComponent<Triangulator>();
		triangulator.initTriangulator(meshVertices2D);
		int[] triangles = triangulator.Triangulate();
		// Vertex positions are world positions; the object itself only gets its height changed
		// below.
		mesh.vertices = meshVertices;
		mesh.triangles = triangles;
		mesh.RecalculateNormals();
		mesh.RecalculateBounds();
		Vector2[] uvs = new Vector2[mesh.vertices.Length];
		Bounds bounds = mesh.bounds;
		// Multiplying u by size.x/size.z divides both axes by size.z, so the texture keeps the
		// same scale in x and z.
		float aspect = bounds.size.x / bounds.size.z;
		for (int k = 0; k < uvs.Length; k++)
		{
			float u = (mesh.vertices[k].x + Mathf.Abs(meshWidth)) / bounds.size.x;
			Vector2 uv = new Vector2(u, mesh.vertices[k].z / bounds.size.z);
			uv.x = uv.x * aspect;
			uvs[k] = uv;
		}
		mesh.uv = uvs;
		meshObject.AddComponent<MeshRenderer>();
		Renderer meshRenderer = meshObject.GetComponent<Renderer>();
		meshRenderer.material = meshMat;
		meshRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
		// Added after the mesh is assigned, so the collider takes the mesh from the MeshFilter.
		meshObject.AddComponent<MeshCollider>();
		meshObject.layer = meshLayer;
		Vector3 position = meshObject.transform.position;
		position.y = meshYPosition;
		meshObject.transform.position = position;
		if (water)
		{
			MirrorReflection mirrorReflection = meshObject.AddComponent<MirrorReflection>();
			int reflectLayers = (int)mirrorReflection.m_ReflectLayers;
			// If the layer name is undefined, NameToLayer returns -1, and the 0x1F mask turns that
			// into layer 31.
			reflectLayers &= ~(1 << (LayerMask.NameToLayer("noReflections") & 0x1F));
			mirrorReflection.m_ReflectLayers = (LayerMask)reflectLayers;
			// Reflections are turned off at night and at quality levels 0 and 1.
			if (PaletteManager.isNightTime || GameClass.quality == 0 || GameClass.quality == 1)
			{
				mirrorReflection.enabled = false;
			}
		}
	}

	/// <summary>
	/// Places road_length blocks, each at the previous block's "m0". It returns them in placement
	/// order, sets blockIndex and isBranch on each, and refreshes roadMPoints or forkRoadMPoints
	/// after every block. The roadBlocks argument is replaced, not filled.
	/// </summary>
	public virtual RoadBlock[] CreateRoad(Vector3 startPosition, Quaternion startRotation, bool branch, int road_length, RoadBlock[] roadBlocks)
	{
		int nextStop = 0;
		int heading = 0;
		GameObject roadParent = null;
		GameObject prefab = null;
		GameObject block = null;
		GameObject m0 = null;
		UnityScript.Lang.Array middlePointList = new UnityScript.Lang.Array();
		roadBlocks = new RoadBlock[road_length];
		string roadName = "NEW_ROAD";
		if (branch)
		{
			roadName = "NEW_ROAD_BRANCH";
		}
		roadParent = new GameObject(roadName);
		roadParent.transform.rotation = startRotation;
		roadParent.transform.position = startPosition;
		roadParent.transform.localScale = Vector3.one;
		for (int i = 0; i < road_length; i++)
		{
			// A random turn in 30-degree steps from -90 to 90.
			int turn = UnityEngine.Random.Range(-3, 4) * 30;
			// A block is also forced straight within the last mm.endingRoadBlocs blocks, for the
			// first two blocks, and on the main road just around the fork. With 200 blocks at 0.8,
			// that fork window covers i = 157 to 161.
			if (UnityEngine.Random.value < roadStraightness[(int)LevelSelect] || i > road_length - 1 - mm.endingRoadBlocs || i < 2 || (!(i <= road_length * forkPosition - 4f) && !(i >= road_length * forkPosition + 2f) && !branch))
			{
				turn = 0;
			}
			bool forkHere = false;
			if (!(i <= road_length * forkPosition) && forkedRoad && !branchAdded)
			{
				turn = 0;
				forkHere = true;
			}
			// Stops are spaced evenly. With 200 blocks and three stops they sit near 50, 100 and
			// 150; turns are suppressed within 2 blocks of each, and the stop is placed at the
			// first index past its position.
			float stopPosition = (float)road_length / (1 + thisChallengeStops.Length) * (nextStop + 1);
			if (!(i <= stopPosition - 2f) && !(i >= stopPosition + 2f))
			{
				turn = 0;
			}
			bool stopHere = false;
			if (!(i <= stopPosition) && nextStop < thisChallengeStops.Length && !branch && !forkHere)
			{
				turn = 0;
				stopHere = true;
			}
			// The total heading is kept within ±60. On overflow the turn is reversed: 30 on
			// the main road, 60 on a branch. For example, a heading of 60 plus 30 becomes 60 - 30
			// = 30.
			heading += turn;
			if (heading > 60 || heading < -60)
			{
				heading -= turn;
				turn = ((!branch) ? ((int)(-1f * Mathf.Sign(turn) * 30f)) : ((int)(-1f * Mathf.Sign(turn) * 60f)));
				heading += turn;
			}
			// A left turn reuses the right-turn prefab and mirrors it below.
			bool mirrored = false;
			if (turn < 0)
			{
				mirrored = true;
				turn = -1 * turn;
			}
			if (turn == 0)
			{
				prefab = straight_road;
				if (forkHere)
				{
					prefab = fork_road;
					branchAdded = true;
					if (!rightFork)
					{
						mirrored = true;
					}
				}
				if (stopHere)
				{
					prefab = thisChallengeStops[nextStop];
					nextStop++;
				}
			}
			if (turn == 30)
			{
				// Random.Range with ints excludes its upper bound, so only variants below
				// (int)LevelSelect can be picked.
				prefab = deg30_road[UnityEngine.Random.Range(0, (int)LevelSelect)];
			}
			if (turn == 60)
			{
				prefab = deg60_road[UnityEngine.Random.Range(0, (int)LevelSelect)];
			}
			if (turn == 90)
			{
				prefab = deg90_road[UnityEngine.Random.Range(0, (int)LevelSelect)];
			}
			// The first block is always a straight block at the start pose, whatever prefab was
			// chosen.
			if (m0 == null)
			{
				prefab = straight_road;
				block = UnityEngine.Object.Instantiate(prefab, startPosition, startRotation);
			}
			else
			{
				block = UnityEngine.Object.Instantiate(prefab, m0.transform.position, m0.transform.rotation);
				m0 = null;
			}
			RoadBlock roadBlock = block.GetComponent<RoadBlock>();
			if (forkHere)
			{
				// A mirrored fork would show its sign text reversed, so each text is flipped back
				// and its anchor swapped.
				if (!rightFork)
				{
					Vector3 topScale = roadBlock.topSignText.transform.localScale;
					topScale.x = -topScale.x;
					roadBlock.topSignText.transform.localScale = topScale;
					roadBlock.topSignText.anchor = TextAnchor.UpperRight;
					Vector3 bottomScale = roadBlock.bottomSignText.transform.localScale;
					bottomScale.x = -bottomScale.x;
					roadBlock.bottomSignText.transform.localScale = bottomScale;
					roadBlock.bottomSignText.anchor = TextAnchor.UpperLeft;
				}
				roadBlock.topSignText.text = DecorationsGenerator.LOCATIONS_string[(int)decorationsGen.endLocation];
				roadBlock.bottomSignText.text = DecorationsGenerator.LOCATIONS_string[(int)decorationsGen.secondaryLocation];
			}
			if (stopHere)
			{
				mm.addStop(roadBlock);
			}
			block.transform.parent = roadParent.transform;
			m0 = block.transform.Find("m0").gameObject;
			if (mirrored)
			{
				Vector3 blockScale = block.transform.localScale;
				blockScale.x = -1f * blockScale.x;
				block.transform.localScale = blockScale;
				Vector3 m0Angles = m0.transform.localEulerAngles;
				m0Angles.y = 0f - m0Angles.y;
				m0.transform.localEulerAngles = m0Angles;
			}
			// Each location hides a different mix of rock, sand and bridge scenery. Mirroring
			// swaps which side's object is hidden.
			if (startLocation == LOCATIONS.Rome_l0)
			{
				roadBlock.rightRock.gameObject.SetActive(false);
				roadBlock.leftRock.gameObject.SetActive(false);
				if (mirrored)
				{
					roadBlock.leftSand.gameObject.SetActive(false);
				}
				else
				{
					roadBlock.rightSand.gameObject.SetActive(false);
				}
			}
			if (startLocation == LOCATIONS.Civitavecchia_l1)
			{
				roadBlock.rightRock.gameObject.SetActive(false);
				roadBlock.leftRock.gameObject.SetActive(false);
				if (mirrored)
				{
					roadBlock.leftSand.gameObject.SetActive(false);
				}
				else
				{
					roadBlock.rightSand.gameObject.SetActive(false);
				}
			}
			if (startLocation == LOCATIONS.Bracciano_l2)
			{
				roadBlock.bridge.gameObject.SetActive(false);
				roadBlock.rightSand.gameObject.SetActive(false);
				roadBlock.leftSand.gameObject.SetActive(false);
				if (mirrored)
				{
					roadBlock.rightRock.gameObject.SetActive(false);
				}
				else
				{
					roadBlock.leftRock.gameObject.SetActive(false);
				}
			}
			if (startLocation == LOCATIONS.Piombino_l3)
			{
				roadBlock.rightSand.gameObject.SetActive(false);
				roadBlock.leftSand.gameObject.SetActive(false);
				roadBlock.bridge.gameObject.SetActive(false);
				if (mirrored)
				{
					roadBlock.leftRock.gameObject.SetActive(false);
				}
				else
				{
					roadBlock.rightRock.gameObject.SetActive(false);
				}
			}
			if (startLocation == LOCATIONS.Siena_l4)
			{
				roadBlock.rightSand.gameObject.SetActive(false);
				roadBlock.leftSand.gameObject.SetActive(false);
				roadBlock.bridge.gameObject.SetActive(false);
				roadBlock.rightRock.gameObject.SetActive(false);
				roadBlock.leftRock.gameObject.SetActive(false);
			}
			roadBlocks[i] = roadBlock;
			roadBlock.blockIndex = i;
			roadBlock.isBranch = branch;
			Transform[] leftPoints = roadBlock.leftPoints;
			Transform[] middlePoints = roadBlock.middlePoints;
			Transform[] rightPoints = roadBlock.rightPoints;
			// Going backwards and unshifting keeps each block's points in forward order, while
			// later blocks go ahead of earlier ones in the list.
			for (int j = middlePoints.Length - 1; j > -1; j--)
			{
				if (mirrored)
				{
					// The first middle point of a mirrored block keeps its yaw.
					if (j != 0)
					{
						Vector3 middleAngles = middlePoints[j].localEulerAngles;
						middleAngles.y = 0f - middleAngles.y;
						middlePoints[j].localEulerAngles = middleAngles;
					}
					Vector3 leftAngles = leftPoints[j].localEulerAngles;
					leftAngles.y = 0f - leftAngles.y;
					leftPoints[j].localEulerAngles = leftAngles;
					Vector3 rightAngles = rightPoints[j].localEulerAngles;
					rightAngles.y = 0f - rightAngles.y;
					rightPoints[j].localEulerAngles = rightAngles;
				}
				middlePointList.Unshift(middlePoints[j]);
			}
			if (!branch)
			{
				roadMPoints = middlePointList.ToBuiltin(typeof(Transform)) as Transform[];
			}
			else
			{
				forkRoadMPoints = middlePointList.ToBuiltin(typeof(Transform)) as Transform[];
			}
			if (forkHere)
			{
				// The branch start inherits the fork's index.
				secondary_road_start = block.transform.Find("branch").gameObject;
				secondary_road_start.GetComponent<RoadBlock>().blockIndex = i;
			}
			// Foam is added only when the water is at -0.1 or lower. For example, Rome's -0.305
			// gets foam and Bracciano's -0.01 does not.
			if (!(waterHeight > -0.1f))
			{
				if (roadBlock.rightRock.gameObject.activeSelf)
				{
					foamGen.AddRockFoam(roadBlock.gameObject, roadBlock.rightFoam, waterHeight);
				}
				if (roadBlock.leftRock.gameObject.activeSelf)
				{
					foamGen.AddRockFoam(roadBlock.gameObject, roadBlock.leftFoam, waterHeight);
				}
			}
		}
		return roadBlocks;
	}

	/// <summary>
	/// Makes one node per middle point, offset 0.25 to the right or left of it. Nodes run from the
	/// road start towards the end, and index 0 is skipped. TransformDirection applies rotation
	/// only, so mirrored blocks do not swap lanes.
	/// </summary>
	public virtual UnityScript.Lang.Array CreateSplines(string splineName, bool isRightLane, bool isFork)
	{
		GameObject splineParent = new GameObject(splineName);
		float laneOffset = 0.25f;
		if (!isRightLane)
		{
			laneOffset = 0f - laneOffset;
		}
		UnityScript.Lang.Array nodes = new UnityScript.Lang.Array();
		Transform[] points = (Transform[])roadMPoints.Clone();
		if (isFork)
		{
			points = (Transform[])forkRoadMPoints.Clone();
		}
		for (int i = points.Length - 1; i > 0; i--)
		{
			GameObject node = new GameObject(i + "_node");
			node.transform.position = points[i].position + points[i].TransformDirection(laneOffset, 0f, 0f);
			node.transform.parent = splineParent.transform;
			nodes.Push(node.transform);
		}
		return nodes;
	}

	/// <summary>
	/// A coastal level gets sea at waterHeight on layer 10 and ground just below zero on layer 8.
	/// An inland level gets ground on both sides.
	/// </summary>
	public virtual void TerrainCreator()
	{
		if (coastalRoad)
		{
			CreateMesh(backgroundMeshesHeight, waterDirection * backgroundMeshesWidth, waterHeight, "SEA", seaMat, 10, true);
			CreateMesh(backgroundMeshesHeight, groundDirection * backgroundMeshesWidth, -0.02f, "GROUND", groundMat, 8, false);
		}
		else
		{
			CreateMesh(backgroundMeshesHeight, waterDirection * backgroundMeshesWidth, -0.02f, "GROUND_LEFT", groundMat, 8, false);
			CreateMesh(backgroundMeshesHeight, groundDirection * backgroundMeshesWidth, -0.02f, "GROUND_RIGHT", groundMat, 8, false);
		}
	}
}
