using System.IO;
using UnityEngine;

/// <summary>
/// The game's data files, by name, in the StreamingAssets folder shipped beside the program.
/// </summary>
public static class WoAFile
{
	static string PathOf(string fileName)
	{
		return Path.Combine(Application.streamingAssetsPath, fileName);
	}

	public static bool Exists(string fileName)
	{
		return File.Exists(PathOf(fileName));
	}

	public static string ReadAllText(string fileName)
	{
		return File.ReadAllText(PathOf(fileName));
	}

	public static void WriteAllText(string fileName, string text)
	{
		Directory.CreateDirectory(Application.streamingAssetsPath);
		File.WriteAllText(PathOf(fileName), text);
	}
}
