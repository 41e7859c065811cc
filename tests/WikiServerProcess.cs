/*
 * Launches WikiServer.dll under dotnet and waits for its first output line. The text after that
 * line's last space becomes an http proxy address, and Dispose kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
	/// <summary>The encyclopedia stand-in (stubs/WikiServer, built beside the tests) on a free port while a test class runs.</summary>
	public class WikiServerProcess : IDisposable
	{
		readonly Process process;
		public readonly string proxy;

		public WikiServerProcess()
		{
			// tests/bin/<configuration>/<framework>/ -> stubs/WikiServer/bin/<configuration>/<framework>/
			DirectoryInfo output = new DirectoryInfo(Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory));
			// Four ".." steps climb from the framework folder to the repository root, and the same
			// configuration and framework names are reused.
			string dll = Path.Combine(output.FullName, "..", "..", "..", "..", "stubs", "WikiServer", "bin", output.Parent.Name, output.Name, "WikiServer.dll");
			ProcessStartInfo info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
			info.ArgumentList.Add(dll);
			process = Process.Start(info);
			string line = process.StandardOutput.ReadLine() ?? "";
			proxy = "http://" + line.Substring(line.LastIndexOf(' ') + 1);
		}

		public void Dispose()
		{
			process.Kill();
			process.Dispose();
		}
	}
}
