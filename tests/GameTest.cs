using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a fresh run of the example at level 0, catching what the game prints, and
/// drives it with the example's own commands.
/// </summary>
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(output);
		LoadingHandler.testAD = true;
		Program.FillLevels();
		Host.Start(0);
	}

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines)
			Program.Run(line);
	}

	// Goes from the loading screen to the level the way a player does, keeping what was printed
	// from the last click on, and runs the level's first frame.
	protected void Open(int level)
	{
		Run("wait 0.05");
		if (level >= 2)
			Run("click Play");
		if (level >= 4)
			Run("wait 0.05", "click scene" + (level - 3));
		output.GetStringBuilder().Clear();
		FirstFrame();
		Assert.Equal(level, Application.loadedLevel);
	}

	// Applies a level load and runs the new level's first frame.
	protected static void FirstFrame()
	{
		Host.Frame();
		Host.Frame();
	}

	protected int Printed(string line)
	{
		return output.ToString().Split(Environment.NewLine).Count(l => l == line);
	}

	protected static GameObject Find(string name)
	{
		return Host.scene.First(g => g.name == name);
	}

	protected static Vector3 Ui(string name)
	{
		return ((RectTransform)Find(name).transform).anchoredPosition3D;
	}

	protected static void AssertNear(Vector3 expected, Vector3 actual, float within = 0.01f)
	{
		Assert.True(Vector3.Distance(expected, actual) <= within, $"expected ({expected.x}, {expected.y}, {expected.z}), was ({actual.x}, {actual.y}, {actual.z})");
	}
}
