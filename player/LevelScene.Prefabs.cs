using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Player
{
	/// <summary>
	/// LEVEL's prefabs: road blocks one unit wide a lane each way (lanes 0.25 either side of the
	/// middle line, edges at 0.5), the fork, the stops of each challenge, the traffic car and the
	/// decorations of each location.
	/// </summary>
	public static partial class LevelScene
	{
		static GameObject Point(string name, Transform parent, Vector3 position, float yaw)
		{
			GameObject p = Kit.Obj(name, parent);
			p.transform.localPosition = position;
			p.transform.localEulerAngles = new Vector3(0, yaw, 0);
			return p;
		}

		static MeshRenderer Piece(string name, Transform parent, Vector3 position, Material material)
		{
			MeshRenderer r = Point(name, parent, position, 0).AddComponent<MeshRenderer>();
			r.sharedMaterial = material;
			return r;
		}

		/// <summary>The block's one middle point at its start, with the road's edges beside it, turned by yaw.</summary>
		static void Points(RoadBlock b, float yaw)
		{
			Quaternion turn = Quaternion.Euler(0, yaw, 0);
			b.middlePoints = new[] { Point("middle", b.transform, Vector3.zero, yaw).transform };
			b.leftPoints = new[] { Point("left", b.transform, turn * new Vector3(-0.5f, 0, 0), yaw).transform };
			b.rightPoints = new[] { Point("right", b.transform, turn * new Vector3(0.5f, 0, 0), yaw).transform };
		}

		/// <summary>A flat strip beside the block, from a to b to its side, start to end.</summary>
		static Mesh Strip(Vector3 end, Quaternion turn, float a, float b)
		{
			Mesh m = new Mesh();
			m.vertices = new[] { new Vector3(a, 0, 0), new Vector3(b, 0, 0), end + turn * new Vector3(a, 0, 0), end + turn * new Vector3(b, 0, 0) };
			m.triangles = new[] { 0, 2, 1, 1, 2, 3 };
			m.RecalculateBounds();
			return m;
		}

		/// <summary>
		/// A road block: length along its arc, turning angle degrees to the right, its next block
		/// attached at m0, and the pieces the generator shows or hides by location.
		/// </summary>
		static RoadBlock Block(string name, float length, float angle)
		{
			RoadBlock b = Kit.Obj(name).AddComponent<RoadBlock>();
			Points(b, 0);
			float rad = angle * Mathf.Deg2Rad, radius = angle == 0 ? 0 : length / rad;
			Vector3 end = angle == 0 ? new Vector3(0, 0, length) : new Vector3(radius - radius * Mathf.Cos(rad), 0, radius * Mathf.Sin(rad));
			Point("m0", b.transform, end, angle);
			Vector3 middle = end / 2, side = new Vector3(1, 0, 0);
			b.roadMesh = Piece("road", b.transform, middle, pm.mainMaterials[0]);
			b.rightGuardRail = Piece("guardRailR", b.transform, middle + side * 0.55f, pm.mainMaterials[2]);
			b.leftGuardRail = Piece("guardRailL", b.transform, middle - side * 0.55f, pm.mainMaterials[2]);
			b.rightRock = Piece("rockR", b.transform, middle + side * 0.8f, pm.mainMaterials[2]);
			b.leftRock = Piece("rockL", b.transform, middle - side * 0.8f, pm.mainMaterials[2]);
			b.rightSand = Piece("sandR", b.transform, middle + side * 0.8f, pm.secondaryMaterials[2]);
			b.leftSand = Piece("sandL", b.transform, middle - side * 0.8f, pm.secondaryMaterials[2]);
			b.bridge = Piece("bridge", b.transform, middle - Vector3.up * 0.2f, pm.mainMaterials[2]);
			Quaternion turn = Quaternion.Euler(0, angle, 0);
			b.rightFoam = Strip(end, turn, 0.75f, 0.95f);
			b.leftFoam = Strip(end, turn, -0.95f, -0.75f);
			b.isStraight = angle == 0;
			return b;
		}

		static GameObject[] Turns(int angle)
		{
			// Variants as many as the levels pick from: index 0 for levels one and two, up to 1 for
			// three, up to 2 for the tutorial's streets.
			return new[] { 1f, 1.25f, 0.75f }.Select((length, v) => Kit.Prefab(Block("deg" + angle + "_" + v, length, angle).gameObject)).ToArray();
		}

		/// <summary>
		/// The fork: a straight main block whose "branch" leaves to the right at 40 degrees and
		/// ends 2.5 to the side, heading on, where the fork's road starts; the signs name the two
		/// towns.
		/// </summary>
		static GameObject Fork()
		{
			RoadBlock fork = Block("fork", 1, 0);
			fork.isFork = true;
			RoadBlock branch = Kit.Obj("branch", fork.transform).AddComponent<RoadBlock>();
			Points(branch, 40);
			Point("m0", branch.transform, new Vector3(2.5f, 0, 3), 0);
			branch.roadMesh = Piece("road", branch.transform, new Vector3(1.25f, 0, 1.5f), pm.mainMaterials[0]);
			GameObject sign = Point("sign", fork.transform, new Vector3(0.9f, 0, 0.2f), 0);
			fork.topSignText = Point("topSign", sign.transform, new Vector3(0, 0.4f, 0), 0).AddComponent<TextMesh>();
			fork.bottomSignText = Point("bottomSign", sign.transform, new Vector3(0, 0.2f, 0), 0).AddComponent<TextMesh>();
			fork.bottomSignText.anchor = TextAnchor.UpperRight;
			return Kit.Prefab(fork.gameObject);
		}

		/// <summary>The stops of each challenge, in road order: the tutorial's two, hitchhikers, the bank and the hospital (second, where Siena's help can replace it).</summary>
		static readonly string[][] stopTopics =
		{
			new[] { "tobacco", "disco" }, new[] { "hitch1" }, new[] { "hitch2" }, new[] { "hitch3" }, new[] { "hitch4" }, new[] { "hitch5" },
			new[] { "bank" }, new string[0], new string[0], new[] { "hitch6", "hospital" }
		};

		static GameObject Stop(string topic)
		{
			RoadBlock b = Block("stop_" + topic, 1, 0);
			b.isStop = true;
			b.stopTopic = topic;
			if (topic.StartsWith("hitch"))
			{
				HitchHiker h = Point("hitchhiker", b.transform, new Vector3(0.7f, 0, 0.5f), 0).AddComponent<HitchHiker>();
				h.hitchMesh = Piece("figure", h.transform, Vector3.up * 0.1f, pm.secondaryMaterials[0]);
				h.hitchTextures = Enumerable.Range(1, 6).Select(i => Texture("hitch" + i)).ToArray();
				h.hitchIndex = int.Parse(topic.Substring(5)) - 1;
			}
			return Kit.Prefab(b.gameObject);
		}

		static void RoadPrefabs(RoadGenerator rg)
		{
			rg.straight_road = Kit.Prefab(Block("straight", 1, 0).gameObject);
			rg.deg30_road = Turns(30);
			rg.deg60_road = Turns(60);
			rg.deg90_road = Turns(90);
			rg.fork_road = Fork();
			rg.challengeStops = stopTopics.Select(t => new CHALLENGESTOPS { stops = t.Select(Stop).ToArray() }).ToArray();
			GameObject traffic = Prefabs.Car("TrafficCar");
			traffic.GetComponent<car>().trafficCar = true;
			rg.aiCar = traffic.GetComponent<Traffic>();
			rg.aiCar.percentsPerSecond = 0.8f;
			Kit.Prefab(traffic);
		}

		/// <summary>Which pool each decoration prefab belongs to, by name: what the facts count.</summary>
		static readonly Dictionary<string, string> pools = new Dictionary<string, string>();

		/// <summary>A decoration: a mesh of the given height on a box collider, ground or in the water.</summary>
		static Decoration Deco(string name, float height, Material material, bool water = false)
		{
			Decoration d = Kit.Obj(name).AddComponent<Decoration>();
			MeshRenderer mesh = Piece("mesh", d.transform, new Vector3(0, height / 2, 0), material);
			mesh.transform.localScale = new Vector3(0.4f, height, 0.4f);
			mesh.gameObject.AddComponent<BoxCollider>();
			d.decorationMeshes = new Renderer[] { mesh };
			d.terrainType = water ? TERRAINTYPES.isWater : TERRAINTYPES.isGround;
			d.randomSize = 0.15f;
			d.rarity = 0.2f;
			return d;
		}

		static Decoration Landmark(string name, float height, Material material, bool water = false)
		{
			Decoration d = Deco(name, height, material, water);
			d.unique = true;
			d.rarity = 0.5f;
			d.pointOfInterest = name;
			d.distanceFromStart = new Vector2(0.05f, 0.4f);
			return d;
		}

		static Decoration Turned(Decoration d)
		{
			d.randomRotation = true;
			return d;
		}

		static Decoration Painted(Decoration d)
		{
			d.alternateColorMaterials = pm.alternateMaterials;
			d.avoidGrid = true;
			d.distanceFromRoadCenter = 0.3f;
			return d;
		}

		/// <summary>A flat picture on its mesh (is2D), or on a quad turned to the camera (isBillboard).</summary>
		static Decoration Picture(string name, DECORATIONTYPES type)
		{
			Decoration d = Deco(name, 0.6f, pm.secondaryMaterials[0]);
			d.decorationType = type;
			d.decorationTextures = new[] { Texture(name + "A"), Texture(name + "B") };
			if (type == DECORATIONTYPES.isBillboard)
				d.decorationMeshes = new[] { d.decorationMeshes[0], Piece("quad", Point("billboard", d.transform, Vector3.up, 0).transform, Vector3.zero, pm.secondaryMaterials[0]) };
			return d;
		}

		static Decoration Series(string name, int length, params Decoration[] variants)
		{
			Decoration d = Deco(name, 1.6f, pm.secondaryMaterials[0]);
			d.series = length;
			d.serieVariant = variants;
			return d;
		}

		static Decoration[] Pool(string label, params Decoration[] decorations)
		{
			foreach (Decoration d in decorations)
			{
				pools[d.name] = label;
				foreach (Decoration v in d.serieVariant)
					pools[v.name] = label;
			}
			return decorations.Select(d => Kit.Prefab(d.gameObject).GetComponent<Decoration>()).ToArray();
		}

		/// <summary>Each location's ground and sea decorations, index 6 the pool they all share, and the night's street lamps.</summary>
		static void DecorationPrefabs(DecorationsGenerator dg)
		{
			Material[] main = pm.mainMaterials, second = pm.secondaryMaterials;
			Decoration cypress = Kit.Prefab(Deco("cypress", 1.4f, second[0]).gameObject).GetComponent<Decoration>();
			Decoration tallCypress = Kit.Prefab(Deco("tallCypress", 2f, second[0]).gameObject).GetComponent<Decoration>();
			Decoration[][] ground =
			{
				new[] { Turned(Deco("umbrellaPine", 1.2f, second[0])), Painted(Deco("apartment", 1.5f, main[3])), Landmark("ruin", 0.8f, main[2]) },
				new[] { Painted(Deco("warehouse", 0.8f, main[3])), Deco("crane", 2f, main[2]), Landmark("port", 1f, main[3]) },
				new[] { Landmark("castle", 1.5f, main[2]), Turned(Deco("olive", 0.6f, second[0])) },
				new[] { Landmark("steelworks", 2f, main[2]), Deco("chimney", 2.5f, main[2]) },
				new[] { Series("cypressRow", 4, cypress, tallCypress), Painted(Deco("farmhouse", 1f, main[3])), Landmark("tower", 2.5f, main[3]) },
				new[] { Painted(Deco("viareggioDeco_lido", 0.6f, main[3])), Deco("palm", 1.4f, second[0]) },
				new[] { Picture("bush", DECORATIONTYPES.is2D), Picture("billboard", DECORATIONTYPES.isBillboard), Turned(Deco("tree", 1f, second[0])) }
			};
			Decoration[][] sea =
			{
				new[] { Deco("fishingBoat", 0.3f, main[3], true) },
				new[] { Landmark("ferry", 0.6f, main[3], true), Deco("buoy", 0.2f, second[1], true) },
				new[] { Deco("rowingBoat", 0.2f, main[3], true) },
				new[] { Deco("tanker", 0.5f, main[2], true) },
				new Decoration[0],
				new[] { Deco("pier", 0.3f, main[2], true) },
				new[] { Turned(Deco("seaRock", 0.4f, main[2], true)) }
			};
			dg.locations = ground.Select((g, l) => new LOCATIONSDECORATIONS
			{
				locationName = (LOCATIONS)l,
				groundDecorations = Pool(DecorationsGenerator.LOCATIONS_string[l] + " ground", g),
				seaDecorations = Pool(DecorationsGenerator.LOCATIONS_string[l] + " sea", sea[l])
			}).ToArray();
			Decoration lamp = Deco("streetLamp", 1.2f, main[2]);
			Point("light", lamp.transform, Vector3.up * 1.2f, 0).AddComponent<Light>().enabled = false;
			dg.nightDecorations = Pool("night", lamp);
		}
	}
}
