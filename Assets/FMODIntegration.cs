/*
 * Static helpers set fader levels and pause state on the FMOD Studio music, SFX and world SFX
 * buses. Each bus handle is looked up by path when its cached static field is null, then reused.
 * FadeOutWorldVolume must run as a coroutine.
 */
using System.Collections;
using FMOD.Studio;
using FMODUnity;
using UnityEngine;

public class FMODIntegration : MonoBehaviour
{
	private void Awake()
	{
	}

	private static Bus musicBus;

	private static Bus sfxBus;

	private static Bus worldSfxBus;

	/// <summary>
	/// A failed lookup is only logged, and callers go on to use whatever handle FMOD returned.
	/// </summary>
	private static void RetrieveBus(string path, out Bus bus)
	{
		if (RuntimeManager.StudioSystem.getBus(path, out bus) != FMOD.RESULT.OK)
		{
			Debug.LogError("FMOD bus not found: " + path);
		}
	}

	public static void SetMusicVolume(float volume)
	{
		if (musicBus == null)
		{
			RetrieveBus("bus:/MUSIC", out musicBus);
		}
		musicBus.setFaderLevel(volume);
	}

	public static void SetSFXVolume(float volume)
	{
		if (sfxBus == null)
		{
			RetrieveBus("bus:/SFX", out sfxBus);
		}
		sfxBus.setFaderLevel(volume);
	}

	public static void SetWorldVolume(float volume)
	{
		if (worldSfxBus == null)
		{
			RetrieveBus("bus:/SFX/WORLD", out worldSfxBus);
		}
		worldSfxBus.setFaderLevel(volume);
	}

	public static IEnumerator FadeOutWorldVolume(float time)
	{
		if (worldSfxBus == null)
		{
			RetrieveBus("bus:/SFX/WORLD", out worldSfxBus);
		}

		float volume;
		worldSfxBus.getFaderLevel(out volume);
		// Each frame lowers volume by deltaTime/time, so time 2 at 60 fps steps about 0.0083.
		while (volume > 0.0f)
		{
			worldSfxBus.setFaderLevel(volume);
			volume -= Time.deltaTime / time;
			yield return null;
		}
		// The last value set inside the loop was still positive, so this puts the fader exactly at
		// zero.
		worldSfxBus.setFaderLevel(0.0f);
	}

	public static void PauseAudio(bool paused)
	{
		if (sfxBus == null)
		{
			RetrieveBus("bus:/SFX", out sfxBus);
		}
		if (musicBus == null)
		{
			RetrieveBus("bus:/MUSIC", out musicBus);
		}
		if (worldSfxBus == null)
		{
			RetrieveBus("bus:/SFX/WORLD", out worldSfxBus);
		}

		sfxBus.setPaused(paused);
		musicBus.setPaused(paused);
		worldSfxBus.setPaused(paused);
	}
}
