// Does Unity's part: lays out the scene, starts the scripts, runs a frame for each line of standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Duel
{
	/// <summary>
	/// Kept so Frame can print both players' positions after each frame.
	/// </summary>
	static GameObject one, two;
	/// <summary>
	/// Scene runs once, then each line of standard input becomes one frame until ReadLine returns
	/// null at end of input.
	/// </summary>
	public static void Main() { Scene(); for (string line; (line = Console.ReadLine()) != null;) Frame(line); }
	static GameObject Player(string tag, float z, float turn)
	{
		var g = new GameObject { tag = tag };
		g.transform.position = new Vector3(0, 0, z);
		g.transform.Rotate(Vector3.up * turn);
		g.AddComponent<Rigidbody>();
		g.AddComponent<AudioSource>();
		return g;
	}
	static AudioClip[] Clips() => Enumerable.Range(0, 8).Select(i => new AudioClip { name = "shot" + i }).ToArray();
	public static void Scene()
	{
		// Clearing the static object list and held keys lets Scene be called again, as the tests
		// do for each run, without objects or keys from an earlier scene taking part.
		GameObject.all.Clear();
		Input.held.Clear();
		one = Player("Player", -5, 0);
		var c1 = one.AddComponent<CameraController>();
		c1.speed = 2; c1.Turnspeed = 90; c1.audioSources = Clips();
		// The second player starts at z=5, turned 180 degrees, so it faces the first player at
		// z=-5.
		two = Player("Finish", 5, 180);
		var c2 = two.AddComponent<CameraController2>();
		c2.speed = 2; c2.Turnspeed = 90; c2.audioSources = Clips();
		new GameObject().AddComponent<minimap>().aTexture = new Texture { name = "map" };
		// Start is sent only after every object exists, so scripts can find each other in it.
		Send("Start");
	}
	static void Send(string message) { foreach (var g in GameObject.all) g.SendMessage(message); }
	public static void Frame(string line)
	{
		// The last frame's keys move to before, so GetButtonDown can tell a new press from a held
		// one.
		Input.before = Input.held;
		Input.held = new();
		foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			var p = word.Split('=');
			// A bare word counts as 1, so "Vertical=1 down" holds Vertical at 1 and down at 1; a
			// value that is not a number makes float.Parse throw.
			Input.held[p[0]] = p.Length > 1 ? float.Parse(p[1], CultureInfo.InvariantCulture) : 1;
		}
		Send("Update");
		Send("OnGUI");
		Console.WriteLine($"one {one.transform.position} two {two.transform.position}");
	}
}
