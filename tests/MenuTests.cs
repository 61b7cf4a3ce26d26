using Xunit;

public class StartTests
{
	// Job 1: preLoad turns music on and analog off and opens Menu; the splash fades and goes.
	[Fact]
	public void PreloadOpensMenuAndTheSplashGoes()
	{
		string output = Play.Run("show Splash\nwait 0.5\nshow Splash\nwait 3\nshow Splash\n");
		Assert.StartsWith("scene: Preload\nscene: Menu\n", output.Replace("\r", ""));
		Assert.True(SpeedControl.BGmusic);
		Assert.False(SpeedControl.analog);
		string[] shows = output.Split("> show");
		Assert.Contains("Splash [Untagged]", shows[1]);
		Assert.Contains("alpha=0.00", shows[2]);
		Assert.DoesNotContain("Splash [", shows[3]);
	}
}
