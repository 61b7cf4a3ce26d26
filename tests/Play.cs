using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine and the game keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example from the start, as a player would, with its own saved settings and a seed.
/// </summary>
public static class Play
{
	public static string Prefs;

	public static string Run(string commands, int seed = 1, bool freshPrefs = true)
	{
		if (freshPrefs || Prefs == null)
		{
			Prefs = Path.Combine(Path.GetTempPath(), "racer-test-" + Guid.NewGuid() + ".txt");
		}
		PlayerPrefs.path = Prefs;
		UnityEngine.Random.seed = seed;
		StringWriter output = new StringWriter();
		Host host = new Host(output);
		host.Start("Preload");
		host.Run(new StringReader(commands));
		return output.ToString();
	}

	// The last line that shows the object, from a show command.
	public static string Line(string output, string name)
	{
		string found = null;
		foreach (string line in output.Split('\n'))
			if (line.StartsWith(name + " ["))
				found = line.TrimEnd();
		return found;
	}
}
