using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace LanleLia.Save
{
	/// <summary>
	/// Writes SaveMap to a file in the persistent data folder and reads it back.
	/// </summary>
	public class SaveManager : MonoBehaviour
	{
		public string fileName = "save.json";

		class SaveFile
		{
			public Dictionary<string, int> ints { get; set; }
			public Dictionary<string, float> floats { get; set; }
			public Dictionary<string, string> strings { get; set; }
			public Dictionary<string, bool> bools { get; set; }
		}

		string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, fileName); }
		}

		public void Save()
		{
			SaveFile file = new SaveFile { ints = SaveMap.ints, floats = SaveMap.floats, strings = SaveMap.strings, bools = SaveMap.bools };
			File.WriteAllText(FilePath, JsonSerializer.Serialize(file));
		}

		/// <summary>
		/// Replaces the map with the saved one; with no file yet the map is empty.
		/// </summary>
		public void Load()
		{
			if (!File.Exists(FilePath))
			{
				Debug.Log("No save file yet: " + FilePath);
				SaveMap.DeleteAll();
				return;
			}
			SaveFile file = JsonSerializer.Deserialize<SaveFile>(File.ReadAllText(FilePath));
			SaveMap.ints = file.ints ?? new Dictionary<string, int>();
			SaveMap.floats = file.floats ?? new Dictionary<string, float>();
			SaveMap.strings = file.strings ?? new Dictionary<string, string>();
			SaveMap.bools = file.bools ?? new Dictionary<string, bool>();
		}
	}
}
