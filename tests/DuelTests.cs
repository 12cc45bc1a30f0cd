/*
 * Run sends console output to a buffer and rebuilds the scene, then feeds each string as one frame
 * of input. The tests check the printed positions, shot sounds and minimap draws in that output.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class DuelTests
{
	/// <summary>
	/// The output of a frame in which both players stand at their starting spots: two minimap
	/// draws, then the positions.
	/// </summary>
	const string Home = "draws map at 0,0 200x200\ndraws map at 512,0 200x200\none (0.0, 0.0, -5.0) two (0.0, 0.0, 5.0)\n";
	static string Run(params string[] lines)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Duel.Scene();
		Array.ForEach(lines, Duel.Frame);
		return output.ToString();
	}
	/// <summary>
	/// Splitting on "plays" gives one more piece than there are sounds, hence the minus one.
	/// </summary>
	static int Shots(params string[] lines) => Run(lines).Split("plays").Length - 1;
	[Fact] public void OneDrivesAndTurns() => Assert.Contains("one (1.0, 0.0, -4.0)", Run("Vertical=1", "Horizontal=-1", "Turn=1", "Vertical=1", "Vertical=1"));
	[Fact] public void OneFires()
	{
		// Each cycle of three frames repeats 100 times, so eight or more clips can play before the
		// last frame.
		var output = Run(Enumerable.Repeat(new[] { "Vertical=1 down", "", "Fire" }, 100).SelectMany(frames => frames).ToArray());
		Assert.Contains("plays shot7", output);
		Assert.EndsWith(Home, output);
		Assert.Equal(0, Shots("Fire", "Fire", "Fire"));
		// Fire held for three frames in a row plays nothing, while two separate presses play one
		// shot.
		Assert.Equal(1, Shots("", "", "Fire", "", "Fire"));
		output = Run("Horizontal=1", "", "Fire");
		Assert.Contains("plays", output);
		Assert.EndsWith("one (1.0, 0.0, -5.0) two (0.0, 0.0, 5.0)\n", output);
	}
	[Fact] public void TwoDrivesAndTurns() => Assert.EndsWith("two (0.0, 0.0, 3.0)\n", Run("up left", "mouseTurn=-1", "down", "right"));
	[Fact] public void TwoFiresWhileSpaceIsHeld()
	{
		Assert.Equal(2, Shots("space", "space", "space", "space", "space", "space"));
		Assert.EndsWith(Home, Run("Vertical=1 down", "", "space"));
	}
	[Fact] public void MinimapDrawsBothHalves() => Assert.Equal(Home, Run(""));
}
