using System;
using System.IO;
using Player;
using Xunit;

namespace Tests
{
	/// <summary>Tests that run the host inside the test process share the engine, so they run one at a time.</summary>
	[CollectionDefinition("engine", DisableParallelization = true)]
	public class EngineCollection { }

	/// <summary>A host in this process with a data folder of its own; what it printed is in Output.</summary>
	public class InProcess : IDisposable
	{
		public readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		public StringWriter Output = new StringWriter();
		public Host Host;

		public InProcess()
		{
			Directory.CreateDirectory(dataDir);
			Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
		}

		public Host Start(string scene = "MAINMENU", bool development = false)
		{
			Output = new StringWriter();
			Host = new Host(Output, development);
			Host.Start(scene);
			return Host;
		}

		public void Dispose()
		{
			try { Directory.Delete(dataDir, true); } catch (IOException) { }
		}
	}
}
