/*
 * Runs the COMPONENTS scene once with a scripted mix of frames, slider moves, waits and clicks,
 * then checks the state each small component printed: typed text and its shadow, a looping movie
 * quad, a logo sprite, a wheel angle, a speed with its shadow offset, a title fade, a copied label
 * tint, and the button labels and layouts.
 */
using Xunit;

namespace Tests
{
	public class ComponentsTests : IClassFixture<Play>
	{
		readonly Play play;
		public ComponentsTests(Play play) { this.play = play; }

		[Fact]
		public void TheSmallComponentsTypeFlickerTurnScrollFadeAndCopyTheTint()
		{
			string output = play.Run("frames 14; select Speed; move right; frames 9; select FadeIn; wait 3.5; click FadeIn; select FadeOut; load OLDMENU; show", "COMPONENTS");
			Assert.Contains("text TypedText: Ro\ntext TypedShadow: Ro\n", output);
			Assert.Contains("text TypedText: Rome, summer 1978", output);
			Assert.Contains("quad movie: intro playing, looping", output);
			Assert.Matches(@"logo sprite: logo\d", output);
			Assert.Contains("wheel: 50 degrees", output);
			Assert.Contains("car speed 0.01, shadow offset 0.10", output);
			Assert.Contains("gone text Title: THE COAST ROAD", output);
			Assert.Contains("title alpha 0.00", output);
			Assert.Contains("title alpha 0.99", output);
			Assert.Contains("FadeIn label tint: RGBA(0.961, 0.961, 0.961, 1.000)", output);
			Assert.Contains("ButtonSelector FadeIn: label FadeInText (TextMeshProUGUI), layout padding 8", output);
			Assert.Contains("ButtonSelector FadeOut: label FadeOutText (Text), layout none", output);
			// Only the part after the last show, once OLDMENU is loaded, is checked here, so the
			// scene change and the full typed line are confirmed on the final screen alone.
			string last = output.Substring(output.LastIndexOf("> show"));
			Assert.Contains("scene: OLDMENU", last);
			Assert.Contains("text TypedText: Rome, summer 1978", last);
			Assert.DoesNotContain("exception", output);
		}
	}
}
