/*
 * Keeps player settings in static fields and reads them from SaveMap under string keys, with
 * defaults for most. SaveParameters writes them back under the same keys, then saves through the
 * SaveManager on the LanleLiaManager object. A key changed on only one side stops the value from
 * round-tripping.
 */
using UnityEngine;
using LanleLia.Save;

public static class GameClass
{
	public static Resolution resolution;
	public static string language;
	public static int musicVolume;
	public static int sfxVolume;
	public static bool vsync;
	public static int quality;
	public static bool fullscreen;
	public static int textSize;
	public static int overscan;
    public static int controls;
    public static int lastUsedCar;
    public static int vibration;
    public static int textSpeed;
    public static bool scenicMode;
	/// <summary>
	/// Starts at 1 and, like scenicMode, is neither read nor written by the load and save methods.
	/// </summary>
	public static int startFrom = 1;
	
	public static void LoadParameters()
	{
		resolution = new Resolution();
		resolution.width = SaveMap.GetInt("ResolutionWidth");
		resolution.height = SaveMap.GetInt("ResolutionHeight");
		language = SaveMap.GetString("currLang");
		musicVolume = SaveMap.GetInt("MusicVolume", 5);
		sfxVolume = SaveMap.GetInt("SFXVolume", 5);
		vsync = SaveMap.GetBool("VSync", true);
		quality = SaveMap.GetInt("Quality", 2);
		// Falls back to the screen's current mode when nothing is stored.
		fullscreen = SaveMap.GetBool("Fullscreen", Screen.fullScreen);
		overscan = SaveMap.GetInt("Overscan", 0);
        controls = SaveMap.GetInt("Controls", 0);
        lastUsedCar = SaveMap.GetInt("LastUsedCar", 0);
        // textSize is stored under "bigText", in both load and save.
        textSize = SaveMap.GetInt("bigText", 1);
        vibration = SaveMap.GetInt("Vibration", 0);
        textSpeed = SaveMap.GetInt("TextSpeed", 5);
	}
	
	public static void SaveParameters()
	{
		SaveMap.SetInt("ResolutionWidth", resolution.width);
		SaveMap.SetInt("ResolutionHeight", resolution.height);
		SaveMap.SetString("currLang", language);
		SaveMap.SetInt("MusicVolume", musicVolume);
		SaveMap.SetInt("SFXVolume", sfxVolume);
		SaveMap.SetBool("VSync", vsync);
		SaveMap.SetInt("Quality", quality);
		SaveMap.SetBool("Fullscreen", fullscreen);
        SaveMap.SetInt("bigText", textSize);
		SaveMap.SetInt("Overscan", overscan);
        SaveMap.SetInt("Controls", controls);
		SaveMap.SetInt("LastUsedCar", lastUsedCar);
        SaveMap.SetInt("Vibration", vibration);
        SaveMap.SetInt("TextSpeed", textSpeed);
		// Throws if no object named LanleLiaManager with a SaveManager exists, which MBMDebug
		// provides in debug builds.
		GameObject.Find("LanleLiaManager").GetComponent<SaveManager>().Save();
    }
}
