/*
 * Declares byte-backed enums for counter operation modes and frame-rate severity levels.
 */
namespace CodeStage.AdvancedFPSCounter
{
    public enum OperationMode : byte
    {
        Disabled = 0,
        Background,
        Normal
    }

    public enum FPSLevel : byte
    {
        Normal = 0,
        Warning,
        Critical
    }
}
