using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace Tests
{
	/// <summary>
	/// Runs the host the way a player does: a fresh process fed with commands (one a line, or
	/// separated by "; "), its data in a folder of its own (GAME_DATA_DIR, and HOME for the
	/// Desktop), and returns what it printed.
	/// </summary>
	public class Play : IDisposable
	{
		public readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		/// <summary>More environment for the host process (e.g. HTTP_PROXY).</summary>
		public readonly Dictionary<string, string> environment = new Dictionary<string, string>();

		/// <summary>The folder, with the Desktop a user's home has (the game writes its screenshots there).</summary>
		public Play() { Directory.CreateDirectory(Path.Combine(dataDir, "Desktop")); }

		public string Run(string commands, params string[] args)
		{
			ProcessStartInfo info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
			info.ArgumentList.Add(typeof(Player.Host).Assembly.Location);
			foreach (string a in args) info.ArgumentList.Add(a);
			info.Environment["GAME_DATA_DIR"] = dataDir;
			info.Environment["HOME"] = dataDir;
			foreach (KeyValuePair<string, string> e in environment) info.Environment[e.Key] = e.Value;
			using (Process p = Process.Start(info))
			{
				p.ErrorDataReceived += (s, e) => { };
				p.BeginErrorReadLine();
				p.StandardInput.Write(commands.Replace("; ", "\n") + "\nquit\n");
				p.StandardInput.Close();
				// Read aside, so a host that hangs is ended after the wait instead of blocking the read.
				Task<string> output = p.StandardOutput.ReadToEndAsync();
				if (!p.WaitForExit(120000)) { p.Kill(); throw new TimeoutException(output.Result); }
				return output.Result;
			}
		}

		public void Dispose()
		{
			try { Directory.Delete(dataDir, true); } catch (IOException) { }
		}
	}
}
