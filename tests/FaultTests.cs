using UnityEngine;
using Xunit;

public class FaultTests
{
	// SpeedControl reads the best score under the key gameOver saves it under.
	[Fact]
	public void SpeedControlReadsTheSavedBest()
	{
		Play.Run("tap GoCol\nwait 0.1\n", prefs: "HighScore=777\n");
		Assert.Equal(777, SpeedControl.HighScore);
	}

	// Runs that end with different scores enter the top ten in order, shown on HighScore: a
	// higher score moves those below it down one.
	[Fact]
	public void EndedRunsEnterTheTopTenInOrder()
	{
		string crash = "tilt 0 -1 0\nwait 0.14\ntilt 0 0 0\nwait 5\nshow score\n";
		string[] shows = Play.Shows(Play.Run("tap GoCol\nwait 7.5\n" + crash + "tap replay\nwait 10\n" + crash + "tap replay\nwait 8.5\n" + crash, prefs: "t1=900\nt2=100\n"));
		System.Collections.Generic.List<int> best = new System.Collections.Generic.List<int> { 900, 100 };
		foreach (string show in shows)
			best.Add(int.Parse(Play.Line(show, "score").Split('"')[1]));
		best.Sort((a, b) => b - a);
		Assert.Equal(5, new System.Collections.Generic.HashSet<int>(best).Count);
		string table = Play.Shows(Play.Run("show t\n", "HighScore", System.IO.File.ReadAllText(PlayerPrefs.path)))[0];
		for (int i = 0; i < 5; i++)
			Assert.Contains("text=\"" + best[i] + "\"", Play.Line(table, "t" + (i + 1)));
		Assert.Contains("text=\"\"", Play.Line(table, "t6"));
	}

	// The camera eases its x onto the vehicle that is shown once the start delay has passed.
	[Theory]
	[InlineData(0)]
	[InlineData(3)]
	public void CameraFollowsTheShownVehicle(int nexts)
	{
		string show = Play.Shows(Play.Run(string.Concat(System.Linq.Enumerable.Repeat("tap NextCol\n", nexts)) + "tap GoCol\nwait 8\ntilt 0 -0.3 0\nwait 0.5\ntilt 0 0 0\nwait 1\nshow a\n"))[0];
		string vehicle = Play.Line(show, "_V" + (nexts + 1) + "_Car" + (nexts + 1));
		Assert.Equal("(10.5, ", vehicle.Substring(vehicle.IndexOf('(', vehicle.IndexOf(']')), 7));
		Assert.StartsWith("Main Camera [MainCamera] (10.5, 3.0, 235.0)", Play.Line(show, "Main Camera"));
	}

	// An enemy car shows the texture at the shared index, the first one by default.
	[Fact]
	public void EnemyCarsShowTheIndexedTexture()
	{
		string output = Play.Run("tap GoCol\nwait 15\nshow Car\n");
		Assert.Contains("(Clone) [Enemy]", output);
		Assert.DoesNotContain("renderer=EnemyTexture[1]", output);
		Assert.Contains("renderer=EnemyTexture[0]", output);
	}
}
