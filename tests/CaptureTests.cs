/*
 * Drives the game through Play with key scripts and checks the files it leaves in the test's
 * Desktop folder, reading each PNG's width and height from its header. The second test runs the
 * game twice on the same Play, so a take counter kept between runs must carry over, and it reads
 * the frame rate from the level's shown output.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
	/// <summary>Job L13: MovieCapture in LEVEL writes its pictures to the user's Desktop (HOME is the test's folder).</summary>
	public class CaptureTests
	{
		/// <summary>Width and height of a real PNG file: its signature, then the IHDR chunk.</summary>
		static string Png(string path)
		{
			byte[] b = File.ReadAllBytes(path);
			Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82 }, b.Take(16));
			// Big-endian 32-bit read; the width starts at byte 16, right after the checked bytes,
			// and the height at byte 20.
			int Word(int at) => b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3];
			return Word(16) + "x" + Word(20);
		}

		static string[] Frames(string folder) { return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray(); }

		[Fact]
		public void L13_ScreenshotsNumberedFramesOfATakeAndAHighResolutionShotArePngsOnTheDesktop()
		{
			using (Play play = new Play())
			{
				string desktop = Path.Combine(play.dataDir, "Desktop");
				play.Run("key C; key C; key R; frames 3; key R; key K; frames 2", "LEVEL");
				Assert.Equal("2560x1440", Png(Path.Combine(desktop, "WoA1.png")));
				// GetButton answers from the same per-frame set as GetButtonDown, so here it is
				// true only in the frame the host presses the button, unlike Unity, where it stays
				// true while the button is held.
				Assert.Equal("2560x1440", Png(Path.Combine(desktop, "WoA2.png")));
				string[] frames = Frames(Path.Combine(desktop, "WoA_TRAILER1"));
				Assert.Equal(4, frames.Length);
				// The first frame number is not fixed, so it is taken from the first name; if that
				// is 0012, the names must run from 0012 to 0015.
				int first = int.Parse(frames[0].Substring(0, 4));
				Assert.Equal(Enumerable.Range(first, 4).Select(n => n.ToString("D4") + " shotWoA_take1.png"), frames);
				// Frames are at the 1280x720 screen size, while the screenshots are twice that in
				// each direction.
				Assert.All(frames, f => Assert.Equal("1280x720", Png(Path.Combine(desktop, "WoA_TRAILER1", f))));
				string shot = Directory.GetFiles(desktop, "WOAscreen_*.png").Single();
				Assert.Matches(@"WOAscreen_2560x1440_\d{4}-\d\d-\d\d_\d\d-\d\d-\d\d\.png$", shot);
				Assert.Equal("2560x1440", Png(shot));
			}
		}

		[Fact]
		public void TakesAreNumberedAcrossRunsAndRecordingStepsTimeAtSixtyFramesASecond()
		{
			using (Play play = new Play())
			{
				string desktop = Path.Combine(play.dataDir, "Desktop");
				play.Run("key R; key R", "LEVEL");
				string output = play.Run("hold LeftShift; key F; release LeftShift; key R; frames 30; show; key R; frames 30; show", "--development", "LEVEL");
				Assert.Single(Frames(Path.Combine(desktop, "WoA_TRAILER1")));
				Assert.All(Frames(Path.Combine(desktop, "WoA_TRAILER2")), f => Assert.EndsWith(" shotWoA_take2.png", f));
				string[] shows = LevelFacts.Shows(output);
				Assert.Matches(@"text FPSCounter: (5[5-9]|60)\.\d\d", shows[1]);
				Assert.Matches(@"text FPSCounter: (2[5-9]|30)\.\d\d", shows[2]);
			}
		}
	}
}
