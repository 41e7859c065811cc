/*
 * Feeds pad buttons, sticks, triggers and keys to the INPUT scene. It then checks the pad state,
 * the game actions they drive, and the vibration motors over time.
 */
using Xunit;

namespace Tests
{
	public class InputTests : IClassFixture<Play>
	{
		readonly Play play;
		public InputTests(Play play) { this.play = play; }

		[Fact]
		public void PadButtonsSticksAndTriggersReachTheGameActionsAndARumbleRunsDown()
		{
			string output = play.Run("hold Cross; frames 2; release Cross; hold Space; release Space; axis LeftStickVertical 0.5; axis RightStickHorizontal -1; axis RightTrigger 0.7; button RightStick; click Vibrate; wait 0.2; wait 0.4", "INPUT");
			// Splitting on the prompt puts the start screen at 0 and each command's print after
			// it, so steps[1] is hold Cross and steps[5] is release Space.
			string[] steps = output.Split("\n> ");
			Assert.Contains("pad: connected True, any button True, held: Cross", steps[1]);
			Assert.Contains("actions: accelerate held (pressed now), selection 0.00", steps[1]);
			// Held on the pad, accelerate stays pressed until the release; then the keyboard's Space.
			Assert.Contains("actions: accelerate held, selection 0.00", steps[2]);
			Assert.Contains("actions: accelerate up (released now), selection 0.00", steps[3]);
			Assert.Contains("actions: accelerate held, selection 0.00", steps[4]);
			Assert.Contains("actions: accelerate up, selection 0.00", steps[5]);
			Assert.Contains("sticks: left (0.00, 0.50), right (-1.00, 0.00), triggers 0.00 0.70", output);
			Assert.Contains("held: RightStick", output);
			Assert.Contains("actions: accelerate up, selection 0.50, scenic True (-1.00, 0.00)", output);
			Assert.Contains("> click Vibrate", output);
			// From the click, the motors read 0.80, then 0.40 after 0.2 s, then 0 after a further
			// 0.4 s.
			string[] rumble = output.Substring(output.IndexOf("> click Vibrate")).Split("\n> ");
			Assert.Contains("vibration: on, motors 0.80 0.80", rumble[0]);
			Assert.Contains("vibration: on, motors 0.40 0.40", rumble[1]);
			Assert.Contains("vibration: on, motors 0.00 0.00", rumble[2]);
		}

		[Fact]
		public void WithVibrationOffARumbleLeavesTheMotorsAndStopEndsOneEarly()
		{
			string output = play.Run("click Vibration; click Vibrate; frames 3; click Vibration; click Vibrate; click StopVibration; wait 0.1", "INPUT");
			// With vibration off, the Vibrate click prints no motor values. Once it is back on,
			// StopVibration cuts the 0.80 rumble, so the next wait already reads 0.
			string[] steps = output.Split("\n> ");
			Assert.Contains("vibration: off, motors 0.00 0.00", steps[1]);
			Assert.DoesNotContain("motors", steps[2] + steps[3]);
			Assert.Contains("vibration: on, motors 0.80 0.80", steps[5]);
			Assert.DoesNotContain("motors", steps[6]);
			Assert.Contains("vibration: on, motors 0.00 0.00", steps[7]);
		}

		[Fact]
		public void AnUnpluggedPadIsNotConnected()
		{
			// The pad starts connected; Unplug clears both the connection and any-button.
			string[] steps = play.Run("click Unplug", "INPUT").Split("\n> ");
			Assert.Contains("pad: connected True", steps[0]);
			Assert.Contains("pad: connected False, any button False", steps[1]);
		}
	}
}
