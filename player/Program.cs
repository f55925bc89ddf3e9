/*
 * Starts the player by handing the console's standard input to Engine.Run.
 */
using System;

public static class Program
{
	public static void Main()
	{
		Engine.Run(Console.In);
	}
}
