/*
 * Spawns decoration prefabs beside a road given as an array of point transforms. GenerateDecArrays
 * must run first: it fills six candidate pools, sea and ground for the start, end and secondary
 * locations, each extended with the shared All entry. AddDecorations walks the points from last to
 * first and, for each row, uses the density curve to decide whether to call Decorate on each side.
 * Decorate raycasts to find ground or sea, picks a pool with PickDecorationArray and an entry with
 * PickDecorationIndex, then applies the series, unique-hold and overlap rules before spawning.
 * Draws come from Random while firstTime is true, then from randomValues and randomPercentages
 * through cursors that each draw advances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Array = UnityScript.Lang.Array;
using Random = UnityEngine.Random;

[Serializable]
public class DecorationsGenerator : MonoBehaviour
{

	/// <summary>
	/// Selects the location whose pools are used near the road's start; endLocation feeds the far
	/// end of the main road and secondaryLocation the far end of other roads.
	/// </summary>
	[HideInInspector] public LOCATIONS startLocation;
	[HideInInspector] public LOCATIONS endLocation;
        [HideInInspector] public LOCATIONS secondaryLocation;
	/// <summary>
	/// Seven slots by default, indexed by casting LOCATIONS values; the All_l6 slot supplies the
	/// shared decorations appended to every pool.
	/// </summary>
	public LOCATIONSDECORATIONS[] locations = new LOCATIONSDECORATIONS[7];
	public Decoration[] nightDecorations;

	/// <summary>
	/// Sampled at the point index divided by the point count; a row is decorated only when the draw
	/// exceeds the curve value, so a value of 0.3 gives roughly a 70% chance.
	/// </summary>
	public AnimationCurve decorationDensity;
	/// <summary>
	/// Rows per side; row i sits (1 + 2i) road widths from the point, e.g. 1, 3 and 5 widths for
	/// three rows.
	/// </summary>
	public int decorationRows = 1;
	public float roadWidth = 1.0f;
	public GameObject[] placedDecorations;

	public LayerMask activeLayers;

	public bool animateDecoration;
	public bool skipUnique;

	/// <summary>
	/// Candidate pools rebuilt by GenerateDecArrays; unique entries are removed from them once
	/// placed or held, so they shrink during a run.
	/// </summary>
	Array startSeaDecArr = new Array();
	Array end1SeaDecArr = new Array();
	Array end2SeaDecArr = new Array();
	Array startGroDecArr = new Array();
	Array end1GroDecArr = new Array();
	Array end2GroDecArr = new Array();
	/// <summary>
	/// Every decoration this component has spawned across all AddDecorations calls; its tail is
	/// used for overlap tests, and it is copied to placedDecorations at the end of each call.
	/// </summary>
	Array placedDecorationsArray = new Array();
	GameObject dParent;

	/// <summary>
	/// Series state for each side: how many more pieces are still to be drawn from the variants,
	/// and the row the series runs in.
	/// </summary>
	public int ongoingRSeries;
	public Decoration[] rSeriesDecorations;
	public int ongoingRSeriesRow;
	public int ongoingLSeries;
	public Decoration[] lSeriesDecorations;
	public int ongoingLSeriesRow;
	/// <summary>
	/// A unique decoration that overlapped something and waits to be placed at the next call on
	/// this side in the same row; while it is set, other rows on this side and row 0 on the
	/// opposite side spawn nothing.
	/// </summary>
	public Decoration uniqueHeldR;
	public int rowUniqueHeldR;
	public Decoration uniqueHeldL;
	public int rowUniqueHeldL;
	[HideInInspector]public int seed;
	public bool decorationDone;

	public MissionManager mm;
	public FoamGenerator foamGen;

	/// <summary>
	/// Precomputed draws used once firstTime is false; currentRandomValue and
	/// currentRandomPercentage are cursors advanced before each read and wrapped at randomNUMS, so
	/// 149 steps to 0 when randomNUMS is 150.
	/// </summary>
	public float[] randomValues;
	public float[] randomPercentages;
	public int currentRandomValue;
	public int currentRandomPercentage;
	public int randomNUMS = 150;
	/// <summary>
	/// Stays true until the first frame yielded in AddDecorations; until then draws come from
	/// UnityEngine.Random instead of the tables.
	/// </summary>
	public bool firstTime = true;

	/// <summary>
	/// Seven names, matching the default length of locations.
	/// </summary>
	[NonSerialized] public static string[] LOCATIONS_string = { "Rome", "Civitavecchia", "Bracciano", "Piombino", "Siena", "Viareggio", "All" };

	public virtual void Awake()
	{
	}

	/// <summary>
	/// Rebuilds the six pools from locations; ground pools get nightDecorations appended when
	/// PaletteManager reports night time, while sea pools never do.
	/// </summary>
	public virtual void GenerateDecArrays()
	{

		startSeaDecArr         = AssignDecorationsArray(locations[(int)startLocation].seaDecorations, false);
		end1SeaDecArr          = AssignDecorationsArray(locations[(int)endLocation].seaDecorations, false);
		end2SeaDecArr          = AssignDecorationsArray(locations[(int)secondaryLocation].seaDecorations, false);
		startGroDecArr         = AssignDecorationsArray(locations[(int)startLocation].groundDecorations, true);
		end1GroDecArr          = AssignDecorationsArray(locations[(int)endLocation].groundDecorations, true);
		end2GroDecArr          = AssignDecorationsArray(locations[(int)secondaryLocation].groundDecorations, true);

		if (PaletteManager.isNightTime)
		{
			startGroDecArr = startGroDecArr.Concat(nightDecorations);
			end1GroDecArr  = end1GroDecArr.Concat(nightDecorations);
			end2GroDecArr  = end2GroDecArr.Concat(nightDecorations);
		}
        }

        /// <summary>
        /// Appends the All slot's ground or sea decorations to the given list and returns the
        /// combined UnityScript Array.
        /// </summary>
        public virtual Array AssignDecorationsArray(Decoration[] DecArray, bool ground)
        {
                Array workingDecArray = DecArray;
		if (ground)
                        workingDecArray = workingDecArray.Concat(locations[(int)LOCATIONS.All_l6].groundDecorations);
                else
                        workingDecArray = workingDecArray.Concat(locations[(int)LOCATIONS.All_l6].seaDecorations);

                return workingDecArray;
        }

	/// <summary>
	/// Coroutine that decorates one road; non-main roads wait frame by frame until a main road run
	/// has set decorationDone, while a main road never waits.
	/// </summary>
	public virtual IEnumerator AddDecorations(Transform[] roadMPoints, bool mainRoad, int mainRoadLength, float waterStart, float waterEnd, int waterDirection)
	{
		while (mainRoad == false && decorationDone == false)
		{
                        yield return null;
                }

		// A new parent is created on every call, so each road's decorations are grouped under
		// their own DECORATIONS object.
		dParent = new GameObject("DECORATIONS");

		// Walks from the last point down to index 1, so index 0 is never decorated.
		for (int j = roadMPoints.Length - 1; j > 0; j--)
		{
			//Ignore last 3 points
			if (j > roadMPoints.Length - 4 && !mainRoad)
			{
				continue;
			}

			for (int i = 0; i < decorationRows; i++)
			{
				bool skipStopR = false;
				bool skipStopL = false;
				int skipRange = 2;
				// Challenge 8 keeps the last four points clear: the right side in every row and
				// the left side in row 0.
				if(MissionManager.challenge == 8 && j > roadMPoints.Length-5)
				{
					skipStopR = true;
					if(i==0) skipStopL = true;
				}

				// Checks neighbours from j-3 to j+1; a stop or fork block among them blocks the
				// side given by the sign of its x scale, with positive meaning right.
				for (int k = -skipRange - 1; k < skipRange; k++)
				{
					int newIndex = j + k;
					if (newIndex > -1 && newIndex < roadMPoints.Length)
					{
						RoadBlock roadBlockCheck = roadMPoints[j + k].transform.parent.GetComponent<RoadBlock>();
						if (roadBlockCheck.isStop || roadBlockCheck.isFork)
						{
							if (roadBlockCheck.transform.localScale.x > 0)
                                                                skipStopR = true;
                                                        else
                                                                skipStopL = true;
                                                }
					}
					//ignore points where entering water
					if (newIndex == Mathf.FloorToInt(roadMPoints.Length * (1-waterStart)) + 3 ||
						newIndex == Mathf.FloorToInt(roadMPoints.Length * (1-waterEnd)) - 6)
                                        {
						// Only points exactly at the water edges match: 100 points with waterStart
						// 0.3 and waterEnd 0.6 give indexes 73 and 34. A waterDirection of -1
						// clears the left side there, and any other value clears the right.
						if (waterDirection == -1)
							skipStopL = true;
						else
							skipStopR = true;
					}
				}


				// The cursor advances for every row, whichever random source is used.
				currentRandomValue = (currentRandomValue + 1) % randomNUMS;
                                bool densityGood = false;
                                if (firstTime)
                                        densityGood = Random.value > decorationDensity.Evaluate(j / (float)roadMPoints.Length);
                                else
                                        densityGood = randomValues[currentRandomValue] > decorationDensity.Evaluate(j / (float)roadMPoints.Length);
                                if (densityGood)
				{


					if (!skipStopR)
					{
						// Offsets are in the point's local x, so positive x is the point's right;
						// the left call passes 180 as the extra yaw.
						Vector3 randomPointR = roadMPoints[j].position + roadMPoints[j].TransformDirection(new Vector3((1 + 2 * i) * roadWidth, 0, 0));
						Decorate(randomPointR, roadMPoints[j], 0, j, mainRoadLength, mainRoad, true, i, roadMPoints);
					}
					if (!skipStopL)
					{
						Vector3 randomPointL = roadMPoints[j].position + roadMPoints[j].TransformDirection(new Vector3((-1 - 2 * i) * roadWidth, 0, 0));
						Decorate(randomPointL, roadMPoints[j], 180, j, mainRoadLength, mainRoad, false, i, roadMPoints);
					}
					// With animation on, yields one frame per decorated row except in the last ten
					// points; the first such yield also switches all later draws to the tables.
					if (j < roadMPoints.Length - 10 && animateDecoration)
					{
						firstTime = false;
						yield return null;
					}
				}
			}
		}

		// Only a main road run releases waiting non-main roads.
		if (mainRoad) decorationDone = true;
		placedDecorations = (GameObject[])placedDecorationsArray.ToBuiltin(typeof(GameObject));
	}

	/// <summary>
	/// Spawns at most one decoration near randomPoint. It returns without spawning when nothing on
	/// activeLayers is hit, the layer is neither ground nor sea, a unique is skipped or held, or
	/// the new object overlaps a recent one.
	/// </summary>
	public virtual void Decorate(Vector3 randomPoint, Transform point, int reverse, int index, int roadLength, bool mainRoad, bool right, int row, Transform[] roadMPoints)
	{
		Decoration chosenDecoration=null;

		RaycastHit hit = new RaycastHit();
		// Casts downward from 10 units above the point over 15 units, so hits from 10 above to 5
		// below count.
		Ray ray = new Ray(randomPoint + new Vector3(0, 10, 0), -transform.up);


		if (right)
			Debug.DrawLine(randomPoint + new Vector3(0, 1, 0), randomPoint, Color.red);
		else
			Debug.DrawLine(randomPoint + new Vector3(0, 1, 0), randomPoint, Color.green);

		if (Physics.Raycast(ray, out hit, 15, activeLayers.value))
		{
			if (hit.collider!=null)
			{
				randomPoint = hit.point;

				Array workingDecorationArray=null;
				Array workingDecorationArray2=null;

				if (LayerMask.LayerToName(hit.collider.gameObject.layer) == "ground")
				{

					workingDecorationArray = startGroDecArr;
					if (mainRoad)
						workingDecorationArray2 = end1GroDecArr;
					else
						workingDecorationArray2 = end2GroDecArr;
				}
				else if (LayerMask.LayerToName(hit.collider.gameObject.layer) == "sea")
				{
					workingDecorationArray = startSeaDecArr;
					if (mainRoad)
						workingDecorationArray2 = end1SeaDecArr;
					else
						workingDecorationArray2 = end2SeaDecArr;
				}
				else
				{
					return;
				}

				// True picks the start pool; false picks the end pool for this road type.
				bool startlocation = PickDecorationArray(workingDecorationArray, workingDecorationArray2, index, roadLength);

				int ind = 0;
				Array chosenDecorationArray=null;
				if (startlocation)
				{
					ind = PickDecorationIndex(workingDecorationArray, index, roadLength, right, startlocation, row);
					chosenDecorationArray = workingDecorationArray;
				}
				else
				{
					ind = PickDecorationIndex(workingDecorationArray2, index, roadLength, right, startlocation, row);
					chosenDecorationArray = workingDecorationArray2;
				}
				chosenDecoration = chosenDecorationArray[ind] as Decoration;
				// skipUnique drops unique picks entirely, before any series or hold logic runs.
				if (skipUnique && chosenDecoration.unique)
				{
					return;
				}

				bool removeChosen = true;

				if (right)
				{
					// A series-capable pick starts a series and is itself placed; the following
					// calls in the same row on this side replace the pick with a random variant
					// until the count reaches zero.
					if (ongoingRSeries == 0 && chosenDecoration.series > 0)
					{
						ongoingRSeries = chosenDecoration.series;
						rSeriesDecorations = chosenDecoration.serieVariant;
						ongoingRSeriesRow = row;
					}
					else if (ongoingRSeries > 0 && row == ongoingRSeriesRow)
					{
						currentRandomValue = (currentRandomValue + 1) % randomNUMS;
						if (firstTime)
                                                        chosenDecoration = rSeriesDecorations[Random.Range(0, rSeriesDecorations.Length)];
                                                else
							chosenDecoration = rSeriesDecorations[Mathf.FloorToInt(randomValues[currentRandomValue] * rSeriesDecorations.Length)];
						if (chosenDecoration.unique)
							Debug.LogError("Unique decorations cannot be part of a series!");

						ongoingRSeries--;
					}

					// A held unique takes priority in its own row; removeChosen is cleared because
					// the unique was already removed from its pool when it was held.
					if (uniqueHeldR != null)
					{
						if (row == rowUniqueHeldR)
						{
							chosenDecoration = uniqueHeldR;
							removeChosen = false;
							uniqueHeldR = null;
						}
						else
						{
							return;
						}
					}

					// Row 0 on this side also waits while the opposite side holds a unique.
					if (uniqueHeldL != null && row == 0)
                                        {
						return;
                                        }
				}
				else
				{
					// Mirrors the right-side series and hold logic with the sides swapped.
					if (ongoingLSeries == 0 && chosenDecoration.series > 0)
					{
						ongoingLSeries = chosenDecoration.series;
						lSeriesDecorations = chosenDecoration.serieVariant;
						ongoingLSeriesRow = row;
					}
					else if (ongoingLSeries > 0 && row == ongoingLSeriesRow)
					{
						currentRandomValue = (currentRandomValue + 1) % randomNUMS;
						if (firstTime)
							chosenDecoration = lSeriesDecorations[Random.Range(0, lSeriesDecorations.Length)];
						else
							chosenDecoration = lSeriesDecorations[Mathf.FloorToInt(randomValues[currentRandomValue] * lSeriesDecorations.Length)];
						if (chosenDecoration.unique)
							Debug.LogError("Unique decorations cannot be part of a series!");
						ongoingLSeries--;
					}

					if (uniqueHeldL != null)
					{
						if (row == rowUniqueHeldL)
						{
							chosenDecoration = uniqueHeldL;
							removeChosen = false;
							uniqueHeldL = null;
						}
						else
						{
							return;
						}
					}

					if (uniqueHeldR != null && row == 0)
                                        {
						return;
                                        }

				}


				// Uses a random yaw when the decoration allows it, otherwise its prefab rotation
				// turned by reverse; the result is applied relative to the point's rotation.
				Quaternion rot = new Quaternion();
        			if(chosenDecoration.randomRotation)
					if (firstTime)
	        			rot = Quaternion.Euler(0,Random.Range(0,360),0);
        				else
        				{
        					currentRandomValue = (currentRandomValue + 1) % randomNUMS;
        					rot = Quaternion.Euler(0,(randomValues[currentRandomValue]*360),0);
        				}
					else
					rot = chosenDecoration.transform.rotation * Quaternion.Euler(0,reverse,0);
				

				Vector3 spawnLocation = new Vector3();
				// Only row 0 is pushed outward by distanceFromRoadCenter along the point's right
				// axis, toward the side being decorated; outer rows spawn at the hit point.
				if (row == 0)
				{
					if (reverse == 0)
						spawnLocation = randomPoint + point.right * chosenDecoration.distanceFromRoadCenter;
					else
						spawnLocation = randomPoint - point.right * chosenDecoration.distanceFromRoadCenter;
	                        }
				else
				{
					if (reverse == 0)
						spawnLocation = randomPoint;
					else
                                                spawnLocation = randomPoint;
				}

				GameObject newDec = Instantiate(chosenDecoration.gameObject, spawnLocation, point.rotation * rot);

				Decoration newDecScript = newDec.GetComponent<Decoration>();
				newDecScript.assignedToRoadblock = roadMPoints[index].transform.parent.gameObject.GetComponent<RoadBlock>();

				// Checks only the last 10 × decorationRows placed decorations, comparing the box
				// colliders on each one's first decoration mesh; a pair missing a box collider is
				// logged and not tested.
				int loopLimit = Mathf.Min(10 * decorationRows, placedDecorationsArray.length);
				BoxCollider col1 = newDec.GetComponent<Decoration>().decorationMeshes[0].gameObject.GetComponent<Collider>() as BoxCollider;
				for (int i = 0; i < loopLimit; ++i)
				{
					int placedIndex = placedDecorationsArray.length - 1 - i;
					GameObject placed = placedDecorationsArray[placedIndex] as GameObject;
					BoxCollider col2 = placed.GetComponent<Decoration>().decorationMeshes[0].gameObject.GetComponent<Collider>() as BoxCollider;
					if (col1 != null && col2 != null)
					{
						// An overlapping plain decoration is discarded, while an overlapping
						// unique one is held for a retry on the same side and row and taken out of
						// its pool.
						if (col1.bounds.Intersects(col2.bounds))
						{
							if (!chosenDecoration.unique)
							{
								Destroy(newDec);
								return;
							}
							else
							{
								if (right)
								{
									uniqueHeldR = chosenDecoration;
									rowUniqueHeldR = row;
								}
								else
								{
									uniqueHeldL = chosenDecoration;
									rowUniqueHeldL = row;
								}

								if(removeChosen)
									chosenDecorationArray.RemoveAt(ind);
								Destroy(newDec);
								return;
							}
						}
					}
					else
						Debug.Log(newDec.name + " or " + placed.name + " decorations are missing a collider");
				}

				// A placed unique leaves its pool, so that pool cannot offer it again.
				if(chosenDecoration.unique)
				{
					if(removeChosen)
						chosenDecorationArray.RemoveAt(ind);
				}

				// Both branches give a factor from 1 - randomSize to 1 + randomSize; with
				// randomSize 0.2 and a table value of 0.25, the factor is 0.9.
				currentRandomValue = (currentRandomValue + 1) % randomNUMS;
				float scaleSize;
				if (firstTime)
					scaleSize = 1+Random.Range(-chosenDecoration.randomSize, chosenDecoration.randomSize);
				else
					scaleSize =  (1-chosenDecoration.randomSize) + (randomValues[currentRandomValue] * 2 * chosenDecoration.randomSize);
				newDec.transform.localScale = newDec.transform.localScale * scaleSize;

				// Jitters world x and z by up to 0.3 units each and keeps the height.
				if (newDecScript.avoidGrid)
				{
					float randomOffset = 0.3f;
					float rx;
					float rz;
					if (firstTime)
					{
                                                rx = Random.Range(-randomOffset, randomOffset);
                                                rz = Random.Range(-randomOffset, randomOffset);
                                        }
                                        else
                                        {
						currentRandomValue = (currentRandomValue + 1) % randomNUMS;
						rx = -randomOffset + (randomValues[currentRandomValue] * 2 * randomOffset);
						currentRandomValue = (currentRandomValue + 1) % randomNUMS;
                                                rz = -randomOffset + (randomValues[currentRandomValue] * 2 * randomOffset);
					}
					newDec.transform.position = new Vector3(
						newDec.transform.position.x + rx,
						newDec.transform.position.y,
						newDec.transform.position.z + rz);
				}


				newDec.transform.parent = dParent.transform;

				// Decorations with a point of interest are registered with the mission manager,
				// and water decorations get foam around their meshes.
				if (newDecScript.pointOfInterest != "")
				{
					mm.addPOI(newDecScript);
				}

				if (newDecScript.terrainType == TERRAINTYPES.isWater)
				{
					foamGen.AddFoam(newDecScript.decorationMeshes);
				}

				// Initialize receives 0 while firstTime is true, otherwise the next table value.
				float randomValue = 0f;
				if(!firstTime)
				{
					currentRandomValue = (currentRandomValue + 1) % randomNUMS;
					randomValue = randomValues[currentRandomValue];
				}
				newDecScript.Initialize(firstTime, randomValue);

				// Registered before the challenge 8 check, so hidden viareggioDeco objects still
				// take part in later overlap tests.
				placedDecorationsArray.Push(newDec);

				if (MissionManager.challenge == 8 && newDec.name.StartsWith("viareggioDeco"))
				{
					newDec.gameObject.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Returns true, meaning the start pool, when (roadLength - index) / roadLength is below a
	/// threshold drawn from 0.25 to 0.75. With roadLength 100, index 80 gives 0.2 and always the
	/// start pool, while index 10 gives 0.9 and always the end pool.
	/// </summary>
	public virtual bool PickDecorationArray(Array startDecorationsArray, Array endDecorationsArray, int distanceIndex, int roadLength)
	{
		bool startlocation = false;
		currentRandomValue = (currentRandomValue + 1) % randomNUMS;
		float change;
		if (firstTime)
			change = 0.5f + Random.Range(-0.25f, 0.25f);
		else
			change = 0.5f + (-0.25f + randomValues[currentRandomValue] * 0.5f);

		distanceIndex = roadLength - distanceIndex;
		if (distanceIndex * 1.0f / roadLength >= change)
			startlocation = false;
		else
			startlocation = true;

		return startlocation;
	}

	/// <summary>
	/// Draws up to 150 random indexes and returns the first one that passes the rarity roll, whose
	/// row range contains row inclusively and whose distanceFromStart range strictly contains the
	/// position. If none passes, the last drawn index is returned anyway, and a null entry returns
	/// 0 at once.
	/// </summary>
	public virtual int PickDecorationIndex(Array chosenDecorationArray, int distanceIndex, int roadLength, bool right, bool startLocation, int row)
	{
		int LOOP_LIMIT = 150;
		int i = 0;
		int decorationIndex = 0;
		float distanceFromStart = 0;

		// Position is (roadLength - index) / roadLength for the start pool and its complement for
		// the end pool; roadLength 100 and index 30 give 0.7 or 0.3.
		distanceIndex = roadLength - distanceIndex;
		if(startLocation)
			distanceFromStart = distanceIndex * 1.0f / roadLength;
		else
			distanceFromStart = 1 - distanceIndex * 1.0f / roadLength;

		while (i < LOOP_LIMIT)
		{
			++i;
			if (firstTime)
				decorationIndex = Random.Range(0, chosenDecorationArray.length);
			else
			{
				currentRandomValue = (currentRandomValue + 1) % randomNUMS;
				decorationIndex = Mathf.FloorToInt(randomValues[currentRandomValue] * (chosenDecorationArray.length));
			}

			Decoration dec;
			if (chosenDecorationArray[decorationIndex] != null)
			{
				dec = chosenDecorationArray[decorationIndex] as Decoration;
			}
			else
			{
				Debug.Log("Missing decoration at " + decorationIndex + " in " + chosenDecorationArray);
				return 0;
			}

			// Passes when the entry's rarity is below the draw, so higher rarity values are picked
			// less often; table mode uses the separate percentage cursor.
			bool rarity = false;
			if (firstTime)
			{
				rarity = dec.rarity < Random.value;
			}
			else
			{
				currentRandomPercentage = (currentRandomPercentage + 1) % randomNUMS;
				rarity = dec.rarity < randomPercentages[currentRandomPercentage];
			}
			if (rarity
				&& ((row >= dec.rowSpawnMin && row <= dec.rowSpawnMax))
				&& ((distanceFromStart > dec.distanceFromStart.x && distanceFromStart < dec.distanceFromStart.y)))
			{
				break;
			}
		}
		return decorationIndex;
	}

	public virtual void Main()
	{
	}
}
