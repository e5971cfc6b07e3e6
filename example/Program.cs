using System;

// Starts the game as Unity would and reads the host's commands, one a line, from standard input.
public static class Program {
	public static void Main() {
		Host.Start();
		Host.Run("frames 1");
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Host.Run(line);
			}
			catch (Exception e) {
				Console.WriteLine("error: " + e.Message);
			}
		}
	}
}
