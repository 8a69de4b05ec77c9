// The start. Unity is the host that calls the game's scripts; this program does the host's part and
// no more: it builds each scene when Application.LoadLevel names it, starts with the splash scene and
// steps frames at 30 a second for the seconds given (30 by default). Scene loads, Debug.Log lines and
// opened URLs are printed by the engine stand-in.
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Run(args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 30);
	}

	public static void Run(float seconds)
	{
		Application.sceneBuilder = Scenes.Build;
		Engine.Load("Splash");
		for (int frame = 0; frame < seconds * 30; frame++)
		{
			Engine.Step(1f / 30);
		}
	}
}
