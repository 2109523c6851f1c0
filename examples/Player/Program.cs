// The start of the game outside Unity: loads MainScene, runs frames and reads commands from the
// standard input until quit or the end of the input.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Shell.Start();
		while(!Engine.quitRequested)
		{
			Console.Write("> ");
			string line = Console.ReadLine();
			if(line == null)
			{
				Application.Quit();
				break;
			}
			Shell.Execute(line);
		}
	}
}
