// The start: plays the engine's part, a frame a line of input.
using System;
using System.Reflection;
using UnityEngine;

public static class Host {

	public static void Main()
	{
		Direction wheel = new Direction();
		wheel.wheelTexture = new Texture2D();
		// Call finds only non-public instance methods, so Start must be non-public; it runs once,
		// before any input is read.
		Call(wheel, "Start");
		string line;
		while((line = Console.ReadLine()) != null){
			string[] part = line.Split(' ');
			// Only a line of exactly three words whose first names a TouchPhase gives one touch;
			// any other line, including an empty one, gives none, and non-numeric coordinates make
			// float.Parse throw.
			Input.touches = part.Length == 3 && Enum.TryParse(part[0], out TouchPhase phase)
				? new[] { new Touch { phase = phase, position = new Vector2(float.Parse(part[1]), float.Parse(part[2])) } }
				: new Touch[0];
			Time.deltaTime = 0.1f;
			if(line == "ster")
				wheel.ster();
			if(wheel.enabled){
				Call(wheel, "Update");
				Call(wheel, "OnGUI");
			}
			Console.WriteLine("angle " + wheel.GetAngle());
		}
	}

	static void Call(Direction wheel, string name)
	{
		typeof(Direction).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wheel, null);
	}
}
