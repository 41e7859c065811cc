// Stand-in for FMOD Studio and its Unity integration (FMOD, FMOD.Studio, FMODUnity): the audio
// device is not rebuilt. Emitters and buses keep their playing, paused, level and timeline state,
// and an event plays for the length the host gives it (RuntimeManager.eventLengths), then stops,
// through the bus the host routes it to (RuntimeManager.eventBuses).
using System.Collections.Generic;
using UnityEngine;

namespace FMOD
{
	public enum RESULT { OK, ERR_EVENT_NOTFOUND = 74 }
}

namespace FMOD.Studio
{
	/// <summary>A mixer bus: fader level and pause flag (a class, as in FMOD Studio 1.x).</summary>
	public class Bus
	{
		public readonly string path;
		float level = 1f;
		bool paused;

		public Bus(string path) { this.path = path; }
		public FMOD.RESULT setFaderLevel(float volume) { level = volume; return FMOD.RESULT.OK; }
		public FMOD.RESULT getFaderLevel(out float volume) { volume = level; return FMOD.RESULT.OK; }
		public FMOD.RESULT setPaused(bool value) { paused = value; return FMOD.RESULT.OK; }
		public FMOD.RESULT getPaused(out bool value) { value = paused; return FMOD.RESULT.OK; }
	}

	public class StudioSystem
	{
		readonly Dictionary<string, Bus> buses = new Dictionary<string, Bus>();

		/// <summary>The project's buses: master, music, SFX and world SFX.</summary>
		public StudioSystem()
		{
			foreach (string p in new[] { "bus:/", "bus:/MUSIC", "bus:/SFX", "bus:/SFX/WORLD" }) buses[p] = new Bus(p);
		}

		public FMOD.RESULT getBus(string path, out Bus bus)
		{
			return buses.TryGetValue(path, out bus) ? FMOD.RESULT.OK : FMOD.RESULT.ERR_EVENT_NOTFOUND;
		}

		/// <summary>The bus an event path plays through: the one it is routed to, else the master bus.</summary>
		internal Bus BusFor(string eventPath)
		{
			string bus;
			return buses[eventPath != null && FMODUnity.RuntimeManager.eventBuses.TryGetValue(eventPath, out bus) ? bus : "bus:/"];
		}
	}
}

namespace FMODUnity
{
	public static class RuntimeManager
	{
		static FMOD.Studio.StudioSystem system = new FMOD.Studio.StudioSystem();
		public static FMOD.Studio.StudioSystem StudioSystem { get { return system; } }
		/// <summary>Seconds each event lasts; an event not listed plays on until it is stopped.</summary>
		public static readonly Dictionary<string, float> eventLengths = new Dictionary<string, float>();
		/// <summary>The bus each event is routed to, as the FMOD project holds it.</summary>
		public static readonly Dictionary<string, string> eventBuses = new Dictionary<string, string>();
		/// <summary>Fresh buses, for a new start.</summary>
		public static void Reset() { system = new FMOD.Studio.StudioSystem(); }
	}

	/// <summary>Plays one event; the timeline advances in milliseconds while its bus is not paused.</summary>
	public class StudioEventEmitter : MonoBehaviour
	{
		public string Event = "";
		public bool playing;
		public int timelinePosition;
		string lookedUp;

		public void Lookup() { lookedUp = Event; }

		public void Play()
		{
			if (lookedUp == null) Lookup();
			playing = true;
			timelinePosition = 0;
		}

		public void Stop() { playing = false; }
		public bool IsPlaying() { return playing; }
		public void SetTimelinePosition(int milliseconds) { timelinePosition = milliseconds; }

		public bool Paused
		{
			get { bool p; RuntimeManager.StudioSystem.BusFor(Event).getPaused(out p); return p; }
		}

		void Update()
		{
			if (!playing || Paused) return;
			timelinePosition += (int)(Time.unscaledDeltaTime * 1000f);
			float length;
			if (RuntimeManager.eventLengths.TryGetValue(Event, out length) && timelinePosition >= length * 1000f) playing = false;
		}
	}
}
