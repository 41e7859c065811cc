/*
 * Declares an enum with two choices, whose default zero value is One.
 */
namespace OptFX{
	public enum NumPasses {
		One,
		Two
	}
}
