using System;
using System.Text;
using UnityEngine;
using Xunit;

public class DriveTests
{
	// The commands that repeat "wait STEP" then "show WORD", count times.
	static string Watch(int count, float step, string word)
	{
		StringBuilder s = new StringBuilder();
		for (int i = 0; i < count; i++)
			s.Append(FormattableString.Invariant($"wait {step}\nshow {word}\n"));
		return s.ToString();
	}

	static float X(string line)
	{
		return float.Parse(line.Split('(')[1].Split(',')[0], System.Globalization.CultureInfo.InvariantCulture);
	}

	static int Score(string show)
	{
		return int.Parse(Play.Line(show, "Score").Split('"')[1]);
	}

	// The countdown, the road scrolling with new segments, the score after 7 s, tilt
	// steering, and the camera on the vehicle.
	[Fact]
	public void DriveCountsDownScrollsScoresAndSteers()
	{
		string[] shows = Play.Shows(Play.Run("tap GoCol\nwait 1\nshow Red\nwait 1.1\nshow Yellow\nwait 1.2\nshow Green\nwait 4.8\nshow Ground\nshow Road\nshow Score\ntilt 0 0.1 0\nwait 1\ntilt 0 0 0\nwait 2\nshow Score\nshow _V\n"));
		Assert.Contains("texture=img[1]", shows[0]);
		Assert.Contains("texture=img[2]", shows[1]);
		Assert.Contains("texture=img[3]", shows[2]);
		Assert.Contains("Ground [Untagged] (-0.4, 0.0, 1", shows[3]);
		Assert.Contains("Road_day(Clone) [Untagged]", shows[4]);
		Assert.Equal(48, Score(shows[6]) - Score(shows[5]));
		Assert.Equal(-7, X(Play.Line(shows[7], "_V1_Car1")), 1);
	}

	// The saved sensitivity sets the steering speed: one step up steers 1.25 times as far.
	[Fact]
	public void SteeringFollowsTheSavedSensitivity()
	{
		string[] shows = Play.Shows(Play.Run("tap SensPlusCol\ntap GoCol\nwait 7\ntilt 0 0.1 0\nwait 1\nshow _V\n"));
		Assert.Equal(-8.75f, X(Play.Line(shows[0], "_V1_Car1")), 1);
	}

	// After 120 s the road turns night with snow, and after 120 more day again (the vehicle waits
	// off the road, out of the traffic's way).
	[Fact]
	public void RoadTurnsNightWithSnowAndDayAgain()
	{
		string output = Play.Run("tap GoCol\nwait 7\ntilt 0 -1 0\nwait 0.3\ntilt 0 0 0\nwait 112\nshow Snow\nwait 9\nshow Snow\nshow Road_night\nwait 120\nshow Snow\nshow Road_day\n");
		string[] shows = Play.Shows(output);
		Assert.DoesNotContain("emitting", shows[0]);
		Assert.Contains("emitting", shows[1]);
		Assert.Contains("Road_night(Clone)", shows[2]);
		Assert.DoesNotContain("emitting", shows[3]);
		Assert.Contains("Road_day(Clone)", shows[4]);
	}

	// How far the road moved between two shows of it, half a second apart.
	static float RoadStep(string before, string after)
	{
		foreach (string a in before.Split('\n'))
			foreach (string b in after.Split('\n'))
				if (a.StartsWith("Road_day(Clone)") && b.StartsWith("Road_day(Clone)"))
				{
					float step = Z(a) - Z(b);
					if (step > 0 && step < 100)
						return step;
				}
		return 0;
	}

	static float Z(string line)
	{
		return float.Parse(line.Split('(')[2].Split(',')[2].Split(')')[0], System.Globalization.CultureInfo.InvariantCulture);
	}

	// The road speed follows SpeedControl's tiers: 120 below 1000 points, 130 above, and 60
	// while the zig-zag rows hold the AI.
	[Fact]
	public void RoadSpeedFollowsTheScoreTiers()
	{
		string[] shows = Play.Shows(Play.Run("tap GoCol\nwait 7\ntilt 0 -1 0\nwait 0.3\ntilt 0 0 0\nwait 22\nshow Road_day\nwait 0.5\nshow Road_day\nwait 41.2\nshow Road_day\nwait 0.5\nshow Road_day\nwait 13.8\nshow Road_day\nwait 0.5\nshow Road_day\n"));
		Assert.Equal(60, RoadStep(shows[0], shows[1]), 1);
		Assert.Equal(65, RoadStep(shows[2], shows[3]), 1);
		Assert.Equal(30, RoadStep(shows[4], shows[5]), 1);
	}

	// Traffic spawns after its waits, an AI car swerves toward the player with its
	// indicator blinking, and an overtake scores 5 with its popup.
	[Fact]
	public void TrafficSpawnsSwervesAndScoresOvertakes()
	{
		string output = Play.Run("tap GoCol\nwait 8.7\nshow Enemy\n" + Watch(250, 0.1f, "o"));
		string[] shows = Play.Shows(output);
		Assert.DoesNotContain("[Enemy]", shows[0]);
		Assert.Contains("(Clone) [Enemy]", output);
		Assert.Contains("Score5(Clone) [Untagged]", output);
		bool blinking = false;
		foreach (string line in output.Split('\n'))
			blinking |= line.StartsWith("GlowPlane_") && !line.Contains("hidden") && Math.Abs(X(line)) < 2.5f;
		Assert.True(blinking);
	}

	// The alert and the zig-zag rows come at the score milestones, and every 100 s a traffic
	// phase brings the signal and oncoming cars.
	[Fact]
	public void MilestonesBringRowsAndPhasesBringOncomingCars()
	{
		string output = Play.Run("tap GoCol\nwait 7\ntilt 0 -1 0\nwait 0.3\ntilt 0 0 0\nwait 55\n" + Watch(20, 0.5f, "TraficPopup") + "show Score\nwait 1.7\nshow Clone\nwait 31.8\nshow Signal\nwait 4\nshow Oncoming\n");
		string[] shows = Play.Shows(output);
		Assert.DoesNotContain("TraficPopup(Clone)", shows[0]);
		Assert.Contains(shows[1..20], show => show.Contains("TraficPopup(Clone)"));
		Assert.InRange(Score(shows[20]), 1001, 1200);
		Assert.InRange(shows[21].Split("(Clone) [Enemy]").Length - 1, 12, 40);
		Assert.Contains("TrafficSignal(Clone)", shows[22]);
		Assert.Contains("Oncoming", shows[23]);
	}

	// A wall within 2 units scrapes with sparks and the warning, costs a health a second
	// with the lost popup, and the fourth second ends the run: 0.8 s later the game over popup
	// shows the score and the best, time stops, the best is saved; replay and main menu.
	[Fact]
	public void WallScrapingEndsTheRunWithGameOver()
	{
		string output = Play.Run("tap GoCol\nwait 7.5\ntilt 0 -1 0\nwait 0.14\ntilt 0 0 0\nwait 1.1\nshow Spark\nshow _V\nshow Health\nshow Lost\nwait 3\nshow GameOver\nwait 0.8\nshow\ntap replay\nwait 0.1\nshow Health\n", prefs: "HighScore=40\n");
		string[] shows = Play.Shows(output);
		Assert.Contains("emitting", Play.Line(shows[0].Substring(shows[0].IndexOf("FrictionSpark_Right")), "Sparks"));
		Assert.Contains("oneshot=WarnningSound", shows[1]);
		Assert.Contains("texture=healthImg[3]", shows[2]);
		Assert.Contains("LostPopup(Clone)", shows[3]);
		Assert.Null(Play.Line(shows[4], "GameOver(Clone)"));
		Assert.Contains("timeScale 0", shows[5]);
		Assert.Null(Play.Line(shows[5], "_V1_Car1"));
		string score = Play.Line(shows[5], "score").Split('"')[1];
		Assert.Contains("text=\"40\"", Play.Line(shows[5], "txthighscore"));
		Assert.Equal(int.Parse(score), PlayerPrefs.GetInt("HighScore"));
		Assert.Contains("scene: GamePlay\n", output.Substring(output.IndexOf("> tap replay")));
		Assert.Contains("timeScale 1", shows[6]);
		Assert.EndsWith("scene: Menu\n", Play.Run("tap GoCol\nwait 7.5\ntilt 0 -1 0\nwait 0.14\ntilt 0 0 0\nwait 5\ntap mainMenu\n"));
		// The warning plays again a second later, not every frame.
		Play.Run("tap GoCol\nwait 7.5\ntilt 0 -1 0\nwait 0.14\ntilt 0 0 0\nwait 0.5\n");
		AudioSource sound = GameObject.Find("_V1_Car1").GetComponent<AudioSource>();
		sound.lastOneShot = null;
		Play.Last.Command("wait 0.2");
		Assert.Null(sound.lastOneShot);
		Play.Last.Command("wait 1");
		Assert.Equal("WarnningSound", sound.lastOneShot.name);
	}

	// Each enemy hit costs a health; vehicles 1 to 4 survive 1, 3, 2 and 3 hits, so each run in
	// a traffic lane ends on the hit that takes health to 0.
	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void EnemyHitsEndTheRunAfterTheVehiclesCount(int nexts)
	{
		string output = Play.Run(string.Concat(System.Linq.Enumerable.Repeat("tap NextCol\n", nexts)) + "tap GoCol\nwait 7\ntilt 0 -0.5 0\nwait 0.1\ntilt 0 0 0\n" + Watch(150, 1, "GameOver"));
		Assert.Contains("GameOver(Clone)", output);
		Assert.Equal(0, SpeedControl.Health);
	}

	// The shoot button shows with the ammo meter; it fires only once the ground has gone;
	// two rockets wreck the road block ahead, a rocket wrecks a car, and ammo refills by 2 after
	// 8 s below the cap.
	[Fact]
	public void RocketsWreckBlocksAndCarsAndAmmoRefills()
	{
		string output = Play.Run("tap NextCol\ntap NextCol\ntap GoCol\nwait 7\nshow shoot\nshow amoMeter\ntap shoot\nwait 0.1\nshow Rocket\nwait 7.1\ntilt 0 0.83 0\nwait 0.1\ntilt 0 0 0\nwait 0.2\ntap shoot\nwait 0.3\ntap shoot\nwait 0.1\nshow amoMeter\n" + Watch(15, 0.2f, "Explosion_RoadBlock") + "wait 1\nshow _V\nwait 6\nshow amoMeter\ntilt 0 -0.63 0\nwait 0.2\ntilt 0 0 0\n" + Watch(10, 0.5f, "Car_Debris").Replace("wait", "tap shoot\nwait"));
		string[] shows = Play.Shows(output);
		Assert.Contains("texture=shoot", shows[0]);
		Assert.Contains("texture=amoImg[4]", shows[1]);
		Assert.Null(Play.Line(shows[2], "Rocket(Clone)"));
		Assert.Contains("texture=amoImg[5]", shows[3]);
		Assert.Contains(shows[4..19], show => Play.Line(show, "Explosion_RoadBlock(Clone)") is string blast && Z(blast) > 300);
		Assert.NotNull(Play.Line(shows[19], "_V3_Car3"));
		Assert.Contains("texture=amoImg[4]", shows[20]);
		Assert.Contains(shows[21..], show => show.Contains("Car_Debris(Clone)"));
	}

	// Ammo stops at 0: taps past it fire nothing. The bike has no shoot button and no ammo. Taps
	// while paused fire nothing.
	[Fact]
	public void NoAmmoTheBikeAndPauseFireNothing()
	{
		string taps = string.Concat(System.Linq.Enumerable.Repeat("tap shoot\nwait 0.1\n", 14));
		string[] shows = Play.Shows(Play.Run("tap NextCol\ntap NextCol\ntap GoCol\nwait 14\n" + taps + "show amoMeter\nwait 2\ntap shoot\nshow Rocket\n"));
		Assert.Contains("texture=amoImg[10]", shows[0]);
		Assert.Equal(0, SpeedControl.ammo);
		Assert.Null(Play.Line(shows[1], "Rocket(Clone)"));
		shows = Play.Shows(Play.Run("tap NextCol\ntap GoCol\nwait 14\nshow shoot\nshow amoMeter\ntap 700 74\nshow Bullet\n"));
		Assert.Null(Play.Line(shows[0], "shoot"));
		Assert.Contains("texture=amoImg[10]", shows[1]);
		Assert.Null(Play.Line(shows[2], "Bullet(Clone)"));
		shows = Play.Shows(Play.Run("tap NextCol\ntap NextCol\ntap GoCol\nwait 14\ntap pause\ntap shoot\ntap shoot\ntap resume\nwait 0.1\nshow Rocket\n"));
		Assert.Equal(12, SpeedControl.ammo);
		Assert.Null(Play.Line(shows[0], "Rocket(Clone)"));
	}

	// Ammo refills only below the vehicle's cap: vehicle 1 starts at 20, above its cap of 16, and
	// refills from 15 to 17.
	[Fact]
	public void AmmoRefillsOnlyBelowTheCap()
	{
		string[] shows = Play.Shows(Play.Run("tap GoCol\nwait 14\ntap shoot\ntap shoot\ntap shoot\nwait 0.1\nshow amoMeter\nwait 9\nshow amoMeter\ntap shoot\ntap shoot\nwait 0.1\nshow amoMeter\nwait 8.1\nshow amoMeter\n"));
		Assert.Contains("texture=amoImg[1]", shows[0]);
		Assert.Contains("texture=amoImg[1]", shows[1]);
		Assert.Contains("texture=amoImg[2]", shows[2]);
		Assert.Contains("texture=amoImg[1]", shows[3]);
	}

	// Pause stops time and opens the pause menu once; resume runs time and the engine
	// sound again; retry loads GamePlay; main menu loads Menu.
	[Fact]
	public void PauseStopsTimeUntilResume()
	{
		string output = Play.Run("tap GoCol\nwait 7\ntap pause\nwait 1\ntap pause\nshow Pause\nshow _V\ntap resume\nwait 1\nshow _V\ntap pause\ntap retry\n");
		string[] shows = Play.Shows(output);
		Assert.Contains("timeScale 0", shows[0]);
		Assert.Single(shows[0].Split('\n'), line => line.StartsWith("GamePauseMenu(Clone)"));
		Assert.DoesNotContain("playing=", Play.Line(shows[1], "_V1_Car1"));
		Assert.Contains("timeScale 1", shows[2]);
		Assert.Contains("playing=carSound", Play.Line(shows[2], "_V1_Car1"));
		Assert.Null(Play.Line(shows[2], "GamePauseMenu(Clone)"));
		Assert.EndsWith("scene: GamePlay\n", output);
		Assert.EndsWith("scene: Menu\n", Play.Run("tap GoCol\nwait 1\ntap pause\ntap menu\n"));
	}

	// A coin that reaches the player adds one to the HUD's count.
	[Fact]
	public void CoinsReachingThePlayerCount()
	{
		string[] shows = Play.Shows(Play.Run("tap GoCol\nwait 0.1\nshow Coins\nwait 5\nshow Coins\n"));
		int before = int.Parse(Play.Line(shows[0], "Coins").Split(':')[1].TrimEnd('"'));
		Assert.Contains("text=\"Coins :" + (before + 3) + "\"", shows[1]);
	}

	// The night maps are in place at the start; keys d and n swap in day and night.
	[Fact]
	public void LightmapKeysSwapDayAndNight()
	{
		string[] shows = Play.Shows(Play.Run("tap GoCol\nwait 0.1\nshow Lightmaps\nkey d\nshow Lightmaps\nkey n\nshow Lightmaps\n"));
		Assert.Contains("lightmap Night/LightmapFar-0 Night/LightmapNear-0  lightmap Night/LightmapFar-1 Night/LightmapNear-1\n", shows[0]);
		Assert.Contains("lightmap Day_1/LightmapFar-0 Day_1/LightmapNear-0  lightmap Day_1/LightmapFar-1 Day_1/LightmapNear-1\n", shows[1]);
		Assert.Contains("lightmap Night_1/LightmapFar-1 Night_1/LightmapNear-1\n", shows[2]);
	}
}
