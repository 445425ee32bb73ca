using System;

/// <summary>
/// The start: `dotnet run --project host`, then one command a line on standard input.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		Console.WriteLine(GameHost.help);
		GameHost.Start();
		Console.Write(ScreenPrinter.Screen());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string command = line.Trim().ToLowerInvariant();
			if (command == "quit")
			{
				break;
			}
			Console.WriteLine("> " + command);
			if (!GameHost.Command(command))
			{
				Console.WriteLine("unknown command. " + GameHost.help);
				continue;
			}
			Console.Write(ScreenPrinter.Screen());
		}
		return 0;
	}
}
