/*
 * Moves the EFFECTS scene's sliders and toggles, then checks each effect's material values and the
 * blit count, which is four per frame in 10 and in 13 frames.
 */
using Xunit;

namespace Tests
{
	public class EffectsTests : IClassFixture<Play>
	{
		readonly Play play;
		public EffectsTests(Play play) { this.play = play; }

		[Fact]
		public void EachFrameTheEffectsSetTheirMaterialsAndBlitFourTimes()
		{
			string output = play.Run("frames 9; select Coverage; move left; select Contrast; move right", "EFFECTS");
			Assert.Contains("DOFBlur on: _Coverage (0.000, 0.000), _Fade (0.600, 1.700)", output);
			Assert.Contains("KuwaharaFixed on: _PSize (1/1280, 1/720)", output);
			Assert.Contains("blits: 40 in 10 frames", output);
			Assert.Contains("DOFBlur on: _Coverage (0.100, 0.200), _Fade (0.600, 1.700)", output);
			Assert.Contains("SuperFilter on: _Contrast 1.20, _Brightness 0.00", output);
			Assert.Contains("blits: 52 in 13 frames", output);
		}

		[Fact]
		public void BlackWhiteFollowsItsValueAndEffectsTurnedOffAndOnGetTheirMaterialsBack()
		{
			string output = play.Run("select BlackWhite; move right; move left; click DOFBlur; click DOFBlur; frames 10; click SuperFilter; click SuperFilter", "EFFECTS");
			// steps[0] is the start screen and steps[n] is what the n-th command printed. Steps 4
			// and 5 are the DOFBlur clicks, 6 is the ten frames, and 7 and 8 are the SuperFilter
			// clicks.
			string[] steps = output.Split("\n> ");
			Assert.Contains("BlackWhite on (_BlackWhite 0.10)", output);
			Assert.Contains("BlackWhite off (_BlackWhite 0.10)", output);
			Assert.Contains("DOFBlur off: no material", steps[4]);
			Assert.Contains("DOFBlur on: _Coverage (0.000, 0.000), _Fade (0.600, 1.700)", steps[5]);
			Assert.Contains("blits: 62 in 16 frames", steps[6]);
			Assert.Contains("SuperFilter off: no material", steps[7]);
			// Turned back on, SuperFilter prints its material again, with contrast 1.00 in this
			// run.
			Assert.Contains("SuperFilter on: _Contrast 1.00, _Brightness 0.00", steps[8]);
			Assert.Contains("blits: 69 in 18 frames", steps[8]);
		}
	}
}
