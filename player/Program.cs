using System;

namespace Player
{
	/// <summary>
	/// dotnet run --project player [-- --development] [SCENE]: starts the game, then reads one
	/// command a line from standard input.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			bool development = false;
			string scene = "MAINMENU";
			foreach (string a in args)
			{
				if (a == "--development") development = true;
				else scene = a;
			}
			Host host = new Host(Console.Out, development);
			host.Start(scene);
			string line;
			while (!host.Quit && (line = Console.ReadLine()) != null)
				host.Execute(line);
			return 0;
		}
	}
}
