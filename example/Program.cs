using System;

/// <summary>
/// Starts the named scene (Splash when none is named) and runs the commands read from standard
/// input, one a line, until its end or until a scene with no script in this code loads.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Host host = new Host();
		host.Start(args.Length > 0 ? args[0] : "Splash");
		string line;
		while (!host.Ended && (line = Console.ReadLine()) != null)
		{
			try
			{
				host.Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
	}
}
