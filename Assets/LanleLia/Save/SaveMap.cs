using System.Collections.Generic;

namespace LanleLia.Save
{
	/// <summary>
	/// The saved values, by key and type. A missing key gives the default asked for, else 0, ""
	/// or false. SaveManager writes the map to a file and reads it back.
	/// </summary>
	public static class SaveMap
	{
		public static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static Dictionary<string, float> floats = new Dictionary<string, float>();
		public static Dictionary<string, string> strings = new Dictionary<string, string>();
		public static Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			float value;
			return floats.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string value;
			return strings.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static bool GetBool(string key, bool defaultValue = false)
		{
			bool value;
			return bools.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }

		public static void SetFloat(string key, float value) { floats[key] = value; }

		public static void SetString(string key, string value) { strings[key] = value; }

		public static void SetBool(string key, bool value) { bools[key] = value; }

		public static void DeleteAll()
		{
			ints.Clear();
			floats.Clear();
			strings.Clear();
			bools.Clear();
		}
	}
}
