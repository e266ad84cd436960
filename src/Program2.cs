/*
 * Holds a private STA-marked Run method that only calls Program.Main.
 */
using System;

internal static class Program2
{
	[STAThread]
	private static void Run()
	{
		Program.Main();
	}
}
