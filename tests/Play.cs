using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does and plays it with the start's commands, reading what the
/// game printed.
/// </summary>
public abstract class Play : IDisposable {
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter ();

	protected Play ()
	{
		Console.SetOut (output);
		Program.Start ();
	}

	public void Dispose ()
	{
		Console.SetOut (console);
	}

	protected static void Run (params string[] lines)
	{
		foreach (var line in lines)
			Program.Command (line);
	}

	protected static void Level (string vehicle, string level)
	{
		Program.Start ();
		Run ("wait 1.1", "click Play" + vehicle, "click Level" + level, "wait 0.1");
	}

	protected static GameObject Obj (string name)
	{
		return Host.objects.First (o => o.name == name);
	}

	protected static bool Shown (string name)
	{
		return GameObject.Find (name);
	}

	protected int Printed (string text)
	{
		return output.ToString ().Split ('\n').Count (l => l.Contains (text));
	}
}
