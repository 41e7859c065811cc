/*
 * Starts LEVEL inside the test process and reads the car, mission and camera objects. It checks
 * stops that hold the car until a topic, the fork's branch, traffic collisions, the tutorial's
 * night road, the menu modes' camera effects and free look, and the triangulator's output.
 */
using System;
using System.Linq;
using LanleLia.Save;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Camera = UnityEngine.Camera;
using Xunit;

namespace Tests
{
	/// <summary>
	/// LEVEL inside the test process, started the way the menu starts it (its statics set), so a
	/// test can read the game's objects and stand for the dialogue where the road waits for it.
	/// </summary>
	[Collection("engine")]
	public class LevelRuleTests : IClassFixture<InProcess>
	{
		readonly InProcess game;
		public LevelRuleTests(InProcess game) { this.game = game; }

		void StartLevel(int scene, bool blackWhite = false, bool year1978 = false, bool scenic = false)
		{
			MissionManager.nextLevel = true;
			MissionManager.selectedScene = scene;
			MissionManager.startLocation = LOCATIONS.Rome_l0;
			MissionManager.challenge = 1;
			PaletteManager.blackWhiteMode = blackWhite;
			PaletteManager._1978Mode = year1978;
			GameClass.scenicMode = scenic;
			game.Start("LEVEL");
		}

		void Until(Func<bool> done, int seconds)
		{
			// Runs one-second waits up to the given count and stops early once done holds. On
			// failure, the message is the last printed car line.
			for (int i = 0; i < seconds && !done(); i++)
				game.Host.Execute("wait 1");
			Assert.True(done(), game.Output.ToString().Split('\n').Last(l => l.StartsWith("car:")));
		}

		/// <summary>
		/// Both look the object up by name on every access, so they find the current LEVEL after a
		/// restart.
		/// </summary>
		static car Car { get { return GameObject.Find("PlayerCar Test").GetComponent<car>(); } }
		static MissionManager Mission { get { return GameObject.Find("MISSION MANAGER").GetComponent<MissionManager>(); } }

		[Fact]
		public void TheCarStopsAtAStopUntilItsTopicLetsItGoAndSteeringAtTheForkTakesTheBranch()
		{
			// Set before driving so the test can see that the drive clears it.
			car.notGameAchievement = true;
			StartLevel(1);
			game.Host.Execute("hold Space");
			Until(() => Car.stoppedAtBlock != null, 200);
			Assert.False(car.notGameAchievement);
			Assert.Equal("hitch1", Car.stoppedAtBlock.stopTopic);
			Assert.Equal(101, Car.currentRBIndex);
			// Three more seconds leave the car at block 101 with speed 0, and the stop is saved.
			game.Host.Execute("wait 3");
			Assert.Equal(101, Car.currentRBIndex);
			Assert.Equal(0, Car.currentSpeed);
			Assert.True(SaveMap.GetBool("hitch1"));

			// What the stop's dialogue sets when it is over.
			Mission.ds.linecodeManager.m_gTopicManager.SetTopicTo("hitch1Go", true);
			// Steering right after the go topic takes the fork's branch, with a block index below
			// 5. Branch traffic then appears and the hitchhiker is gone from the stop.
			game.Host.Execute("hold RightArrow");
			Until(() => Mission.onBranch, 150);
			Assert.True(Car.onBranch);
			Assert.True(Car.currentRoadBlock.isBranch);
			Assert.True(Car.currentRBIndex < 5);
			Until(() => Mission.rg.aiCars2a.Any(t => t != null), 5);
			Assert.False(Mission.stopBlocks[0].GetComponentInChildren<HitchHiker>());
		}

		[Fact]
		public void KeepingRightNeverHitsTrafficAndOvertakingIntoOncomingCarsCountsCollisions()
		{
			StartLevel(1);
			game.Host.Execute("hold Space");
			game.Host.Execute("wait 40");
			Assert.True(Car.currentRBIndex > 20);
			Assert.Equal(0, Mission.collisionsCounter);
			game.Host.Execute("hold LeftArrow");
			// Holding left runs into the oncoming lane until a collision counts. After release,
			// thirty seconds add at most one more.
			Until(() => Mission.collisionsCounter > 0, 60);
			int collisions = Mission.collisionsCounter;
			game.Host.Execute("release LeftArrow");
			game.Host.Execute("wait 30");
			Assert.InRange(Mission.collisionsCounter, collisions, collisions + 1);
		}

		[Fact]
		public void TheTutorialIsANightRoadAndTheMenuModesTurnTheCameraEffectsAndFreeLookOn()
		{
			// Scene 7 is the tutorial: a night road of 120 blocks with no fork, tobacco and disco
			// stops, ground on the left, no sea, and bloom on.
			StartLevel(7);
			Assert.True(PaletteManager.isNightTime);
			Assert.Equal(120, Mission.rg.mainRoadBlocks.Length);
			Assert.DoesNotContain(Mission.rg.mainRoadBlocks, b => b.isFork);
			Assert.Equal(new[] { "tobacco", "disco" }, Mission.stopBlocks.Select(b => b.stopTopic));
			Assert.NotNull(GameObject.Find("GROUND_LEFT"));
			Assert.Null(GameObject.Find("SEA"));
			Assert.True(GameObject.Find("Main Camera").GetComponent<FastBloom>().enabled);
			Assert.Contains(game.Output.ToString().Split('\n'), l => l.StartsWith("modes: night, sun (0.2, 0.2, 0.45)"));
			GameObject gui = GameObject.Find("GUI Camera");
			Assert.False(gui.GetComponent<Grayscale>().enabled);

			// Black and white turns grayscale on with one VHS effect enabled and its fisheye off.
			// Adding 1978 mode turns that fisheye on.
			StartLevel(1, true);
			gui = GameObject.Find("GUI Camera");
			Assert.False(PaletteManager.isNightTime);
			Assert.True(gui.GetComponent<Grayscale>().enabled);
			Assert.Equal(new[] { false }, gui.GetComponents<postVHSPro>().Where(v => v.enabled).Select(v => v.fisheyeOn));

			StartLevel(1, true, true);
			gui = GameObject.Find("GUI Camera");
			Assert.True(gui.GetComponent<Grayscale>().enabled);
			Assert.Equal(new[] { true }, gui.GetComponents<postVHSPro>().Where(v => v.enabled).Select(v => v.fisheyeOn));

			StartLevel(1, scenic: true);
			// Scenic mode sets the far clip plane to 60. With Mouse0 held the pivot follows the
			// mouse, and 350 is how eulerAngles reads a yaw of -10 degrees.
			Assert.Equal(60, Camera.main.farClipPlane);
			game.Host.Execute("axis Mouse X 20");
			game.Host.Execute("axis Mouse Y 5");
			game.Host.Execute("hold Mouse0");
			Assert.Equal(new Vector3(5, 350, 0), GameObject.Find("CameraPivot").transform.eulerAngles);
			// Reset so the static does not carry into the next test's level.
			GameClass.scenicMode = false;
		}

		[Fact]
		public void TheTriangulatorCutsAConcaveOutlineEitherWayRoundIntoClockwiseTrianglesCoveringIt()
		{
			// A U: the notch from the top makes three corners reflex.
			Vector2[] u = { new Vector2(0, 0), new Vector2(3, 0), new Vector2(3, 3), new Vector2(2, 3), new Vector2(2, 1), new Vector2(1, 1), new Vector2(1, 3), new Vector2(0, 3) };
			foreach (Vector2[] outline in new[] { u, u.Reverse().ToArray() })
			{
				Triangulator t = new GameObject("triangulator").AddComponent<Triangulator>();
				t.initTriangulator(outline);
				int[] triangles = t.Triangulate();
				// A simple polygon with n corners splits into n − 2 triangles, so the 8-corner U
				// needs 18 indices.
				Assert.Equal(3 * (outline.Length - 2), triangles.Length);
				float area = 0;
				for (int i = 0; i < triangles.Length; i += 3)
				{
					Vector2 a = outline[triangles[i]], b = outline[triangles[i + 1]], c = outline[triangles[i + 2]];
					// This is twice the signed area, and a negative value means clockwise. The U's
					// area is 3×3 minus the 1×2 notch, which is 7, so the triangle areas must sum
					// to 7.
					float twice = (b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x);
					Assert.True(twice < 0);
					area -= twice / 2;
				}
				Assert.Equal(7, area, 3);
			}
		}
	}
}
