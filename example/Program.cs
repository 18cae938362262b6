// The start: lays out the first scene (Title, or the scene named by the first argument), runs its
// first frame so that it is on screen, and reads typed commands from standard input, one a line,
// until quit, the game's EXIT or the end of input.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Start(args.Length > 0 ? args[0] : "Title");
		Engine.Step();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (!Commands.Run(line, Console.Out)) break;
		}
	}
}
