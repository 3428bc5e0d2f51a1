// Stand-in for the SopCast and Torrent Stream installers (and LanleLia's update), which are not rebuilt:
// it prints that it ran and exits 0.
using System;

static class Program
{
	static int Main(string[] args)
	{
		Console.WriteLine("stand-in installer ran: " + Environment.GetCommandLineArgs()[0]);
		return 0;
	}
}
