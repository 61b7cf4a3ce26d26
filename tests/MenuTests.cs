using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	// preLoad turns music on and analog off and opens Menu; the splash fades and goes.
	[Fact]
	public void PreloadOpensMenuAndTheSplashGoes()
	{
		string[] shows = Play.Shows(Play.Run("show Splash\nwait 0.5\nshow Splash\nwait 3\nshow Splash\n"));
		Assert.True(SpeedControl.BGmusic);
		Assert.False(SpeedControl.analog);
		Assert.StartsWith(" Splash\nscene Menu ", shows[0]);
		Assert.Contains("alpha=0.00", Play.Line(shows[1], "Splash"));
		Assert.Null(Play.Line(shows[2], "Splash"));
	}

	// Each panel button plays its camera animation with the glow and the tap sound, Back
	// goes back, and the sub-menu panels open after their delays.
	[Fact]
	public void MenuPanelsPlayTheirAnimations()
	{
		string[] shows = Play.Run("show sub1\nwait 0.6\nshow sub1\ntap Play\nshow\ntap Back\nshow Main\ntap Option\nshow Main\ntap Back\nshow Main\ntap Credits\nshow Main\nwait 2.5\nshow r2\n").Split("> show")[1..];
		Assert.DoesNotContain("animation", Play.Line(shows[0], "sub1"));
		Assert.Contains("animation=submenu1", Play.Line(shows[1], "sub1"));
		Assert.Contains("animation=Animation2", Play.Line(shows[2], "Main Camera"));
		Assert.Contains("oneshot=TapSound", Play.Line(shows[2], "Main Camera"));
		Assert.Contains("renderer=_texture[1]", Play.Line(shows[2], "Play"));
		Assert.Contains("animation=Animation5", shows[3]);
		Assert.Contains("animation=Animation3", shows[4]);
		Assert.Contains("animation=Animation1", shows[5]);
		Assert.Contains("animation=Animation4", shows[6]);
		Assert.Contains("animation=_r2 playing=brack", shows[7]);
	}

	// Next and Previous step vehicles 1 to 4, colours for 3 and 4, and Go opens GamePlay
	// with that vehicle in that colour.
	[Fact]
	public void MenuVehicleAndColourReachGamePlay()
	{
		string output = Play.Run("tap NextCol\ntap NextCol\nshow Color\ntap Color4\nshow Vehicle\ntap GoCol\nwait 0.1\nshow _V\n");
		string[] shows = Play.Shows(output);
		Assert.Contains("renderer=ColorTexture[3]", Play.Line(shows[0], "Color4"));
		Assert.Contains("renderer=VehicleTexture[5]", shows[1]);
		Assert.Contains("scene: GamePlay", output);
		Assert.Contains("_V3_Car3 [Player] (0.0, 0.0, 260.0) renderer=Paint[3]", shows[2]);
		Assert.Null(Play.Line(shows[2], "_V1_Car1"));
		// With no colour tapped, vehicle 3 goes in the colour it was shown in.
		shows = Play.Shows(Play.Run("tap NextCol\ntap NextCol\nshow Vehicle\ntap GoCol\nwait 0.1\nshow _V\n"));
		Assert.Contains("renderer=VehicleTexture[2]", shows[0]);
		Assert.Contains("renderer=Paint[0]", Play.Line(shows[1], "_V3_Car3"));
	}

	// The vehicle steps stop at 1 and 4; colours show for vehicle 3 (four) and 4 (two) only.
	[Fact]
	public void VehicleStepsStopAtTheEnds()
	{
		string[] shows = Play.Shows(Play.Run("tap PreviousCol\nshow Vehicle\ntap NextCol\nshow Color\ntap NextCol\ntap NextCol\ntap NextCol\ntap NextCol\nshow Vehicle\nshow Color\ntap Color2\nshow Vehicle\n"));
		Assert.Contains("renderer=VehicleTexture[0]", shows[0]);
		Assert.Null(Play.Line(shows[1], "Color1"));
		Assert.Contains("renderer=VehicleTexture[6]", shows[2]);
		Assert.NotNull(Play.Line(shows[3], "Color2"));
		Assert.Null(Play.Line(shows[3], "Color3"));
		Assert.Contains("renderer=VehicleTexture[7]", shows[4]);
		Assert.Equal(4, MenuHandler.vehiclCount);
		Assert.Equal(5, MenuHandler.vehicleColor);
	}

	// Plus and minus move the meter and the saved "speed", within the meter's ends.
	[Fact]
	public void SensitivityMovesTheMeterAndTheSavedSpeed()
	{
		string[] shows = Play.Shows(Play.Run("tap SensPlusCol\nshow SensitivityMeter\ntap SensPlusCol\ntap SensPlusCol\nshow SensitivityMeter\n"));
		Assert.Contains("renderer=SenSeg[3]", shows[0]);
		Assert.Contains("renderer=SenSeg[4]", shows[1]);
		Assert.Equal(109.375f, PlayerPrefs.GetFloat("speed"));
		shows = Play.Shows(Play.Run("tap SensMinusCol\ntap SensMinusCol\nshow SensitivityMeter\n"));
		Assert.Contains("renderer=SenSeg[1]", shows[0]);
		Assert.Equal(56f, PlayerPrefs.GetFloat("speed"));
	}

	// Plus and minus move the sound meter and the volume by 0.25 within 0..1.
	[Fact]
	public void VolumeMovesTheMeterWithinItsEnds()
	{
		string[] shows = Play.Shows(Play.Run("tap SoundPlusCol\ntap SoundPlusCol\ntap SoundPlusCol\nshow Sound\ntap SoundMinusCol\ntap SoundMinusCol\ntap SoundMinusCol\ntap SoundMinusCol\ntap SoundMinusCol\nshow Sound\n"));
		Assert.Contains("volume 1\n", shows[0]);
		Assert.Contains("renderer=SoundSeg[4]", Play.Line(shows[0], "SoundMeter"));
		Assert.Contains("volume 0\n", shows[1]);
		Assert.Contains("renderer=SoundSeg[0]", Play.Line(shows[1], "SoundMeter"));
	}

	// Arcade, the level doors in turn, the sound toggle, glows, options and back, and go to
	// GamePlay with the vehicle a swipe picked, or the car.
	[Fact]
	public void LevelSelectOpensDoorsAndStartsTheGame()
	{
		string output = Play.Run("tap arcade\nwait 0.1\nshow Anim\ntap NextLevel\nwait 0.1\nshow Door\ntap sound\nshow Main\ntap C3\nshow C3\ntap option\ntap back\nshow Main\nswipe 5 5\nwait 0.1\nswipe 0 0\ntap go\nwait 0.3\nshow _V\n", "LevelSelect");
		string[] shows = Play.Shows(output);
		Assert.Contains("animation=Anim@Arcade", shows[0]);
		Assert.Contains("animation=_CarAnim_Close", Play.Line(shows[1], "Door1"));
		Assert.Contains("animation=_CarAnim_Open", Play.Line(shows[1], "Door2"));
		Assert.DoesNotContain("playing=", shows[2]);
		Assert.Contains("renderer=_texture[1]", shows[3]);
		Assert.Contains("animation=_CamOption_Close", shows[4]);
		Assert.True(Main_handler.isBike);
		Assert.Contains("scene: GamePlay\n", output);
		Assert.Single(shows[5].Split('\n'), line => line.Contains("[Player]"));
		Assert.NotNull(Play.Line(shows[5], "_V2_Car2"));
		shows = Play.Shows(Play.Run("swipe -5 -5\nwait 0.1\nswipe 0 0\ntap go\nwait 0.3\nshow _V\n", "LevelSelect"));
		Assert.Single(shows[0].Split('\n'), line => line.Contains("[Player]"));
		Assert.NotNull(Play.Line(shows[0], "_V1_Car1"));
		// A new process that no menu has run: one car.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "example.dll LevelSelect") { WorkingDirectory = System.AppContext.BaseDirectory, RedirectStandardInput = true, RedirectStandardOutput = true };
		start.Environment["RACER_PREFS"] = Path.GetTempFileName();
		using (Process example = Process.Start(start))
		{
			example.StandardInput.Write("tap go\nwait 0.3\nshow _V\n");
			example.StandardInput.Close();
			string show = Play.Shows(example.StandardOutput.ReadToEnd())[0];
			Assert.Single(show.Split('\n'), line => line.Contains("[Player]"));
			Assert.NotNull(Play.Line(show, "_V1_Car1"));
		}
	}

	// The level doors stay within levels 1 to 4: a fifth Next and a Prev past 1 open nothing.
	[Fact]
	public void LevelDoorsStayWithinOneToFour()
	{
		string[] shows = Play.Shows(Play.Run("tap NextLevel\ntap NextLevel\ntap NextLevel\ntap NextLevel\nwait 0.1\nshow Door\ntap PrevLevel\ntap PrevLevel\ntap PrevLevel\ntap PrevLevel\nwait 0.1\nshow Door\n", "LevelSelect"));
		Assert.Contains("animation=_CarAnim_Open", Play.Line(shows[0], "Door4"));
		Assert.Contains("animation=_CarAnim_Close", Play.Line(shows[0], "Door3"));
		Assert.Contains("animation=_CarAnimR_Open", Play.Line(shows[1], "Door1"));
		Assert.Equal(1, Camera.main.GetComponent<Main_handler>().CurrentLevel);
	}

	// Play, Options and Scores open their scenes with the pressed textures; the music
	// follows the setting that Options changes.
	[Fact]
	public void MainMenuOpensItsScenesAndFollowsTheMusicSetting()
	{
		string output = Play.Run("show MainMenu\ntap options\ntap soundState\ntap back\nshow MainMenu\ntap scores\ntap Back\ntap Play\n", "MainMenu");
		string[] shows = Play.Shows(output);
		Assert.Contains("playing=bgMusic", shows[0]);
		Assert.DoesNotContain("playing=", shows[1]);
		Assert.Contains("scene: Options\n", output);
		Assert.Contains("scene: HighScore\n", output);
		Assert.EndsWith("scene: CarSelectMenu\n", output);
	}

	// The select button swaps car and bike, next and prev step the colour the car shows,
	// go loads GamePlay with the vehicle shown, which steers with no saved settings, and back
	// loads MainMenu.
	[Fact]
	public void CarSelectSwapsVehicleAndColour()
	{
		string output = Play.Run("tap prev\ntap prev\nshow car\ntap next\nshow car\ntap select\nwait 0.1\nshow\ntap select\nshow car\ntap guiText_ButtonGo\nwait 7\ntilt 0 0.1 0\nwait 1\nshow _V\n", "CarSelectMenu");
		string[] shows = Play.Shows(output);
		Assert.Contains("renderer=CarTexture[2]", shows[0]);
		Assert.Contains("renderer=CarTexture[1]", shows[1]);
		Assert.Null(Play.Line(shows[2], "car"));
		Assert.Contains("renderer=CarTexture[0],BikeTexture[0]", Play.Line(shows[2], "bike"));
		Assert.Contains("texture=btnimages[5]", Play.Line(shows[2], "select"));
		Assert.NotNull(Play.Line(shows[3], "car"));
		Assert.Contains("scene: GamePlay\n", output);
		Assert.Single(shows[4].Split('\n'), line => line.Contains("[Player]"));
		Assert.StartsWith("_V1_Car1 [Player] (-7.0, ", Play.Line(shows[4], "_V1_Car1"));
		shows = Play.Shows(Play.Run("tap select\ntap guiText_ButtonGo\nwait 0.1\nshow _V\n", "CarSelectMenu"));
		Assert.Single(shows[0].Split('\n'), line => line.Contains("[Player]"));
		Assert.NotNull(Play.Line(shows[0], "_V2_Car2"));
		Play.Run("", "CarSelectMenu");
		GUIText loading = GameObject.Find("loading").GetComponent<GUIText>();
		Play.Last.Command("tap guiText_ButtonGo");
		Assert.Equal("Loading...", loading.text);
		Assert.EndsWith("scene: MainMenu\n", Play.Run("tap Back\n", "CarSelectMenu"));
	}

	// The colour index stays within the car's textures however often next or prev is tapped.
	[Fact]
	public void CarColourStaysWithinItsTextures()
	{
		string[] shows = Play.Shows(Play.Run("tap next\nshow car\ntap prev\ntap prev\ntap prev\ntap prev\ntap prev\nshow car\n", "CarSelectMenu"));
		Assert.Contains("renderer=CarTexture[0]", shows[0]);
		Assert.Contains("renderer=CarTexture[3]", shows[1]);
	}

	// The sound button turns the music off and on with its texture; Credits and back.
	[Fact]
	public void OptionsToggleMusicAndLeave()
	{
		string output = Play.Run("tap soundState\nshow Options\nshow soundState\ntap soundState\nshow Options\nshow soundState\ntap Credits\n", "Options");
		string[] shows = Play.Shows(output);
		Assert.DoesNotContain("playing=", shows[0]);
		Assert.Contains("texture=sounds[1]", shows[1]);
		Assert.Contains("playing=bgMusic", shows[2]);
		Assert.Contains("texture=sounds[0]", shows[3]);
		Assert.EndsWith("scene: Credits\n", output);
		Assert.EndsWith("scene: MainMenu\n", Play.Run("tap back\n", "Options"));
	}

	// The pages turn every 3 s, then Options; Back leaves for MainMenu.
	[Fact]
	public void CreditsTurnPagesThenLeave()
	{
		string output = Play.Run("wait 2.9\nshow display\nwait 0.2\nshow display\nwait 3\nshow display\nwait 3\n", "Credits");
		string[] shows = Play.Shows(output);
		Assert.Contains("texture=pages[0]", shows[0]);
		Assert.Contains("texture=pages[1]", shows[1]);
		Assert.Contains("texture=pages[2]", shows[2]);
		Assert.EndsWith("scene: Options\n", output);
		Assert.EndsWith("scene: MainMenu\n", Play.Run("tap Back\n", "Credits"));
	}

	// The saved top ten, blank where none; Back.
	[Fact]
	public void HighScoresShowTheSavedTopTen()
	{
		string output = Play.Run("show t\ntap Back\n", "HighScore", "t1=900\nt2=450\n");
		string show = Play.Shows(output)[0];
		Assert.Contains("text=\"900\"", Play.Line(show, "t1"));
		Assert.Contains("text=\"450\"", Play.Line(show, "t2"));
		Assert.Contains("text=\"\"", Play.Line(show, "t3"));
		Assert.EndsWith("scene: MainMenu\n", output);
	}
}
