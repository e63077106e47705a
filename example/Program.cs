using System;

/// <summary>Plays the game as a built one would: opens on the character select scene and reads the player's actions, one a line.</summary>
public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length != 1 || !Scenes.Levels.ContainsKey(args[0]))
		{
			Console.WriteLine("usage: dotnet run --project example -- LEVEL (" + string.Join(", ", Scenes.Levels.Keys) + ")");
			return 1;
		}
		Host.Open(args[0]);
		string line;
		while (!Host.Ended && (line = Console.ReadLine()) != null)
		{
			string output = Host.Do(line);
			if (output != null)
				Console.WriteLine(output);
		}
		return 0;
	}
}
