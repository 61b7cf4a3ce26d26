/*
 * Drives the game from text. Main takes the preferences file from RACER_PREFS or an
 * application-data default, builds the scene named by the first argument (Preload if there is
 * none), then feeds each input line to Command until input ends or quit is read. Command echoes
 * the line and sets the static Input state; tap, key and wait advance the engine by frames, while
 * tilt, axis and swipe only change state for the next frame that runs. Load rebuilds a scene from
 * Scenes.All, and Show prints the scene's state and each matching object's components.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// The host's part: builds each scene in code, runs the stand-in's frame loop and turns typed
/// commands into taps, tilt, swipes and keys.
/// </summary>
public class Host
{
	TextWriter output;
	string scene;

	/// <summary>
	/// Clears the engine and the static Input state, so every Host starts from the same blank input
	/// even when several are made in one process.
	/// </summary>
	public Host(TextWriter output)
	{
		this.output = output;
		Engine.Reset();
		Engine.loadScene = Load;
		Input.mouseDown = false;
		Input.acceleration = Vector3.zero;
		Input.axes.Clear();
		Input.touches.Clear();
	}

	public static void Main(string[] args)
	{
		string prefs = Environment.GetEnvironmentVariable("RACER_PREFS");
		// Setting the path also reloads the stored values from that file, if it exists.
		PlayerPrefs.path = prefs ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "highway-racer", "prefs.txt");
		Host host = new Host(Console.Out);
		host.Start(args.Length > 0 ? args[0] : "Preload");
		host.Run(Console.In);
	}

	// Builds the scene and runs its first frame.
	public void Start(string name)
	{
		Load(name);
		Engine.Frame();
	}

	/// <summary>
	/// An unknown name prints a message and keeps the current scene; Start still runs a frame
	/// afterwards.
	/// </summary>
	void Load(string name)
	{
		Action build;
		if (!Scenes.All.TryGetValue(name, out build))
		{
			output.WriteLine("no scene named " + name);
			return;
		}
		Engine.ClearScene();
		LightmapSettings.lightmaps = new LightmapData[0];
		scene = name;
		build();
		Engine.Wake();
		output.WriteLine("scene: " + name);
	}

	public void Run(TextReader input)
	{
		string line;
		while ((line = input.ReadLine()) != null && Command(line.Trim()))
		{
		}
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	public bool Command(string line)
	{
		// Blank lines are skipped without an echo.
		if (line == "")
			return true;
		output.WriteLine("> " + line);
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A missing argument throws IndexOutOfRangeException and a non-number passed to F throws
		// FormatException; both print bad command and reading continues. Other exceptions are not
		// caught here.
		try
		{
			switch (w[0])
			{
			case "tap":
				float x, y;
				// Two numbers are taken as a screen pixel. Anything else is joined back into an
				// object name, so names with spaces such as Main Camera work. If that name cannot
				// be located, no frame runs.
				if (w.Length == 3 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
					Input.mousePosition = new Vector3(x, y, 0);
				else if (!Locate(string.Join(" ", w, 1, w.Length - 1)))
					return true;
				Input.mouseDown = true;
				Engine.Frame();
				break;
			case "tilt":
				Input.acceleration = new Vector3(F(w[1]), F(w[2]), F(w[3]));
				break;
			case "axis":
				Input.axes[w[1]] = F(w[2]);
				break;
			case "swipe":
				Input.touches.Clear();
				// swipe 0 0 leaves the touch list empty; any other pair becomes a single moved
				// touch with that delta.
				if (F(w[1]) != 0 || F(w[2]) != 0)
					Input.touches.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(F(w[1]), F(w[2])) });
				break;
			case "key":
				Input.keyDown = w[1];
				Engine.Frame();
				break;
			case "wait":
				// Seconds become whole frames: t divided by Engine.Step, rounded to the nearest
				// integer. A result of zero or less runs no frames.
				for (int i = (int)Math.Round(F(w[1]) / Engine.Step); i > 0; i--)
					Engine.Frame();
				break;
			case "show":
				Show(w.Length > 1 ? w[1] : "");
				break;
			case "quit":
				return false;
			default:
				output.WriteLine("unknown command: " + w[0]);
				break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			output.WriteLine("bad command: " + line);
		}
		return true;
	}

	// A GUITexture's centre, or a collider's centre seen through the main camera.
	bool Locate(string name)
	{
		GameObject go = GameObject.Find(name);
		// A GUITexture takes precedence over a collider. Its centre is the middle of screenRect,
		// which for a zero-size inset is the lower left corner; for a collider, depth is dropped
		// and only the viewport x and y are scaled to pixels.
		GUITexture gui = go ? go.GetComponent<GUITexture>() : null;
		if (gui != null)
		{
			Rect r = gui.screenRect;
			Input.mousePosition = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
			return true;
		}
		if (go && go.GetComponent<Collider>() != null && Camera.main != null)
		{
			Vector3 v = Camera.main.WorldToViewportPoint(go.transform.position);
			Input.mousePosition = new Vector3(v.x * Screen.width, v.y * Screen.height, 0);
			return true;
		}
		output.WriteLine(go ? "nothing to tap on " + name : "no object named " + name);
		return false;
	}

	static string Name(UnityEngine.Object o) { return o == null ? "none" : o.name; }

	void Show(string word)
	{
		StringBuilder s = new StringBuilder(string.Format(CultureInfo.InvariantCulture, "scene {0}  time {1:0.00}  timeScale {2}  volume {3}", scene, Time.time, Time.timeScale, AudioListener.volume));
		foreach (LightmapData m in LightmapSettings.lightmaps)
			s.Append("  lightmap " + Name(m.lightmapFar) + " " + Name(m.lightmapNear));
		output.WriteLine(s);
		foreach (GameObject go in Engine.Objects)
		{
			// An empty word matches every object, because every name contains the empty string.
			if (!go.name.Contains(word))
				continue;
			s = new StringBuilder(go.name + " [" + go.tag + "] " + go.transform.position);
			GUIText text = go.GetComponent<GUIText>();
			if (text != null)
				s.Append(" text=\"" + text.text + "\"");
			GUITexture gui = go.GetComponent<GUITexture>();
			// Alpha is printed only when it differs from 0.5, the default alpha of a GUITexture's
			// colour.
			if (gui != null)
				s.Append(" texture=" + Name(gui.texture) + (gui.enabled ? "" : " disabled") + (gui.color.a == 0.5f ? "" : string.Format(CultureInfo.InvariantCulture, " alpha={0:0.00}", gui.color.a)));
			Renderer r = go.GetComponent<Renderer>();
			if (r != null)
				s.Append(" renderer=" + string.Join(",", Array.ConvertAll(r.sharedMaterials, m => Name(m.mainTexture))) + (r.enabled ? "" : " hidden"));
			Animation a = go.GetComponent<Animation>();
			if (a != null && a.playing != null)
				s.Append(" animation=" + a.playing);
			AudioSource au = go.GetComponent<AudioSource>();
			if (au != null && au.isPlaying)
				s.Append(" playing=" + Name(au.clip));
			if (au != null && au.lastOneShot != null)
				s.Append(" oneshot=" + Name(au.lastOneShot));
			ParticleEmitter p = go.GetComponent<ParticleEmitter>();
			if (p != null && p.emit)
				s.Append(" emitting");
			output.WriteLine(s);
		}
	}
}
