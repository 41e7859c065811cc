using System;

namespace Player
{
	/// <summary>
	/// dotnet run --project player [-- --development] [--alone] [SCENE]: starts the game (--alone:
	/// the scene without the start-up objects), then reads one command a line from standard input.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			bool development = false, startUp = true;
			string scene = "MAINMENU";
			foreach (string a in args)
			{
				if (a == "--development") development = true;
				else if (a == "--alone") startUp = false;
				else scene = a;
			}
			Host host = new Host(Console.Out, development);
			host.Start(scene, startUp);
			string line;
			while (!host.Quit && (line = Console.ReadLine()) != null)
				host.Execute(line);
			return 0;
		}
	}
}
