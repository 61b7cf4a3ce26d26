using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine and the game keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example from the start, as a player would, with fresh saved settings and a seed.
/// </summary>
public static class Play
{
	// The host of the last run, to go on with it.
	public static Host Last;

	// Starts at Preload; a later scene is loaded after it, as when the game gets there.
	public static string Run(string commands, string scene = "Preload", string prefs = "", int seed = 1)
	{
		string path = Path.Combine(Path.GetTempPath(), "racer-test-" + Guid.NewGuid() + ".txt");
		File.WriteAllText(path, prefs);
		PlayerPrefs.path = path;
		UnityEngine.Random.seed = seed;
		StringWriter output = new StringWriter();
		Host host = Last = new Host(output);
		host.Start("Preload");
		if (scene != "Preload")
			host.Start(scene);
		host.Run(new StringReader(commands));
		return output.ToString().Replace("\r", "");
	}

	// The lines that the show commands printed, one entry a show.
	public static string[] Shows(string output)
	{
		string[] parts = output.Split("> show");
		return parts[1..];
	}

	// The object's line in one show, or null.
	public static string Line(string show, string name)
	{
		foreach (string line in show.Split('\n'))
			if (line.StartsWith(name + " ["))
				return line;
		return null;
	}
}
