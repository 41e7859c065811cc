/*
 * Byte-backed enum of six label anchor positions, numbered from zero.
 */
namespace CodeStage.AdvancedFPSCounter.Labels
{
	public enum LabelAnchor : byte
	{
		UpperLeft = 0,
		UpperRight,
		LowerLeft,
		LowerRight,
		UpperCenter,
		LowerCenter
	}
}
