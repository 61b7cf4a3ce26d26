/*
 * Builds the menu scenes, along with the helpers that GamePlay also uses. All maps each scene name
 * to its builder, which Host.Load calls after clearing the scene. The helpers nest: Glow builds on
 * Button, Button on Solid, and Solid on Obj, so each object gets its name, tag and position before
 * its components. Textures, Clip and Gui make new named assets on every call, and Set fills
 * numbered script fields by name through reflection. Every menu scene puts its MainCamera at z
 * -10.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds each scene in code, as the editor's scene files would: objects, tags, positions,
/// components and their Inspector fields. Art and sounds are blank placeholders named after their
/// field and index.
/// </summary>
public static partial class Scenes
{
	/// <summary>
	/// These keys are what Host.Load looks up, case-sensitively under the default comparer. A name
	/// not listed here prints no scene named and leaves the current scene as it is.
	/// </summary>
	public static readonly Dictionary<string, Action> All = new Dictionary<string, Action> {
		{ "Preload", Preload }, { "Menu", Menu }, { "LevelSelect", LevelSelect }, { "MainMenu", MainMenu },
		{ "CarSelectMenu", CarSelectMenu }, { "Options", Options }, { "Credits", Credits },
		{ "HighScore", HighScore }, { "GamePlay", GamePlay },
	};

	/// <summary>
	/// The parent is set before localPosition, so x, y and z are relative to the parent when there
	/// is one and are world values otherwise.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged", GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// Names follow field[index], so Textures("Paint", 4) gives Paint[0] to Paint[3]. Each call
	/// makes new textures, so two calls never share elements.
	/// </summary>
	static Texture2D[] Textures(string field, int count)
	{
		Texture2D[] all = new Texture2D[count];
		for (int i = 0; i < count; i++)
			all[i] = new Texture2D { name = field + "[" + i + "]" };
		return all;
	}

	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	// x and y are the viewport point of its lower left corner; most scripts size it in Start.
	static GUITexture Gui(string name, float x, float y, GameObject parent = null, float width = 0, float height = 0)
	{
		// The object's x and y hold the viewport point that screenRect reads back. With the
		// default zero width and height, HitTest cannot pass until pixelInset is given a size.
		GUITexture g = Obj(name, x, y, 0, "Untagged", parent).AddComponent<GUITexture>();
		g.texture = new Texture2D { name = name };
		g.pixelInset = new Rect(0, 0, width, height);
		return g;
	}

	static GUIText Text(string name, float x, float y, GameObject parent = null)
	{
		return Obj(name, x, y, 0, "Untagged", parent).AddComponent<GUIText>();
	}

	// A solid object: a box collider of this size and a renderer.
	static GameObject Solid(string name, float x, float y, float z, string tag, Vector3 size, GameObject parent = null)
	{
		GameObject go = Obj(name, x, y, z, tag, parent);
		go.AddComponent<Renderer>();
		go.AddComponent<Collider>().size = size;
		return go;
	}

	// A 3D menu button tagged with its own name, seen by the menu camera at z -10.
	static GameObject Button(string name, float x, float y)
	{
		// The tag is the name, so scripts can tell these buttons apart by tag as well as by name.
		return Solid(name, x, y, 0, name, new Vector3(1.5f, 1, 1));
	}

	static GlowTap Glow(string name, float x, float y)
	{
		GlowTap g = Button(name, x, y).AddComponent<GlowTap>();
		g._texture = Textures("_texture", 2);
		return g;
	}

	/// <summary>
	/// Tagged MainCamera, which is the tag Camera.main searches for, so Host.Locate can map
	/// colliders through this camera.
	/// </summary>
	static GameObject MainCamera(float x, float y, float z)
	{
		GameObject cam = Obj("Main Camera", x, y, z, "MainCamera");
		cam.AddComponent<Camera>();
		return cam;
	}

	/// <summary>
	/// Type.GetField finds only a public field with exactly this name. If there is none it returns
	/// null and the call throws NullReferenceException; a value of the wrong type makes SetValue
	/// throw ArgumentException.
	/// </summary>
	static void Set(object target, string field, object value) { target.GetType().GetField(field).SetValue(target, value); }

	/// <summary>
	/// Each panel is tagged with its own name and placed at y 6 and the given x; the delay and the
	/// brack clip go to _WaitSubMenu.
	/// </summary>
	static void SubMenu(string tag, float time, float x)
	{
		GameObject panel = Obj(tag, x, 6, 0, tag);
		panel.AddComponent<Animation>();
		panel.AddComponent<AudioSource>();
		_WaitSubMenu w = panel.AddComponent<_WaitSubMenu>();
		w.time = time;
		w.brack = Clip("brack");
	}

	static void Preload()
	{
		MainCamera(0, 0, -10);
		Obj("preLoad").AddComponent<preLoad>().bg = Gui("bg", 0, 0);
	}

	static void Menu()
	{
		GameObject cam = MainCamera(0, 0, -10);
		cam.AddComponent<AudioSource>();
		cam.AddComponent<Animation>();
		MenuHandler m = cam.AddComponent<MenuHandler>();
		m.TapSound = Clip("TapSound");
		m.MenuSound = Clip("MenuSound");
		m.Back = Gui("Back", 0, 0);
		m.SensitivitySeg = Textures("SensitivitySeg", 5);
		m.SoundSeg = Textures("SoundSeg", 5);
		m.TapPlay = Glow("Play", -6, 3).gameObject;
		m.TapOption = Glow("Option", -3, 3).gameObject;
		m.TapCredits = Glow("Credits", 0, 3).gameObject;
		m.TapSensitivityMinus = Glow("SensMinusCol", -6, 1).gameObject;
		m.TapSensitivityPlus = Glow("SensPlusCol", -3, 1).gameObject;
		m.TapSoundMinus = Glow("SoundMinusCol", 0, 1).gameObject;
		m.TapSoundPlus = Glow("SoundPlusCol", 3, 1).gameObject;
		m.TapPrevious = Glow("PreviousCol", -6, -1).gameObject;
		m.TapNext = Glow("NextCol", -3, -1).gameObject;
		m.TapGo = Glow("GoCol", 0, -1).gameObject;
		m.SensitivityMtr = Obj("SensitivityMeter", -4.5f, 2);
		m.SensitivityMtr.AddComponent<Renderer>();
		m.SensitivityMtr.AddComponent<SensitivityMeter>().SenSeg = Textures("SenSeg", 5);
		m.SoundMtr = Obj("SoundMeter", 1.5f, 2);
		m.SoundMtr.AddComponent<Renderer>();
		m.SoundMtr.AddComponent<SoundMeter>().SoundSeg = Textures("SoundSeg", 5);
		m.Vehicle = Obj("Vehicle", 6, -1);
		// The starting texture is a new asset named VehicleTexture[0], not the first element of
		// VehicleTexture; the two only share a name.
		m.Vehicle.AddComponent<Renderer>().sharedMaterial.mainTexture = new Texture2D { name = "VehicleTexture[0]" };
		m.VehicleTexture = Textures("VehicleTexture", 8);
		m.ColorTexture = Textures("ColorTexture", 8);
		GameObject[] colors = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Four colour buttons at x -6, -4, -2 and 0, all at y -2.5, each made inactive from
			// the start.
			colors[i] = Button("Color" + (i + 1), -6 + 2 * i, -2.5f);
			colors[i].activeSelf = false;
		}
		m.Color1 = colors[0];
		m.Color2 = colors[1];
		m.Color3 = colors[2];
		m.Color4 = colors[3];
		SubMenu("sub1", 0.5f, -6);
		SubMenu("sub2", 1, -3);
		SubMenu("sub3", 1.5f, 0);
		SubMenu("r2", 2.5f, 3);
		Obj("_HideMenu").AddComponent<_HideMenu>();
		GameObject splash = Obj("Splash", 0, 0);
		splash.AddComponent<GUITexture>().texture = new Texture2D { name = "Splash" };
		splash.AddComponent<_Splash_Screen>();
	}

	static void LevelSelect()
	{
		GameObject cam = MainCamera(0, 0, -10);
		cam.AddComponent<AudioSource>();
		cam.AddComponent<Animation>();
		Main_handler h = cam.AddComponent<Main_handler>();
		h.back = Gui("back", 0, 0, null, 114, 48);
		h.bgMusic = Clip("bgMusic");
		h.touch = Clip("touch");
		h.isFX = true;
		Button("arcade", -6, 3);
		h.Next = Button("NextLevel", -3, 3);
		h.Prev = Button("PrevLevel", 0, 3);
		h.Next.AddComponent<GlowTap_>()._texture = Textures("_texture", 2);
		h.Prev.AddComponent<GlowTap_>()._texture = Textures("_texture", 2);
		h.GameCenter = Glow("gamecenter", 3, 3).gameObject;
		h.Go = Glow("go", 6, 3).gameObject;
		h.Options = Glow("option", -6, 1).gameObject;
		h.SoundOnOFF = Button("sound", -3, 1);
		h.SoundOnOFF.AddComponent<Toggle>()._texture = Textures("_texture", 2);
		Button("credits", 0, 1);
		h.Play = Button("Play", 3, 1);
		Button("TapTo", 6, 1);
		// Seven C buttons, five to a row. C1 to C5 are at y -1, x -6 to 6 in steps of 3; C6 and C7
		// wrap to y -3 at x -6 and -3 (i % 5 is 0 and 1). They are stored in Ec1 to Ec7.
		for (int i = 0; i < 7; i++)
			Set(h, "Ec" + (i + 1), Glow("C" + (i + 1), -6 + 3 * (i % 5), i < 5 ? -1 : -3).gameObject);
		// Exit is made with Obj rather than Button, so it has a renderer but no collider, and its
		// tag stays Untagged.
		h.Exit = Obj("Exit", 6, -3);
		h.Exit.AddComponent<Renderer>();
		h.Exit.AddComponent<GlowTap_>()._texture = Textures("_texture", 2);
		GameObject menu = Obj("Anim_Menu", 0, 0, 5);
		menu.AddComponent<Animation>();
		menu.AddComponent<Anim_Menu>();
		for (int i = 1; i <= 4; i++)
		{
			// For i from 1 to 4, doors go at x -3, 0, 3 and 6, y 6, tagged L1 to L4.
			GameObject door = Obj("Door" + i, -6 + 3 * i, 6, 5, "L" + i);
			door.AddComponent<Animation>();
			door.AddComponent<Anim_Level_Select>();
		}
		SubMenu("top", 1, -6);
		SubMenu("bottom", 1, 6);
		Obj("_SwpCtrl").AddComponent<_SwpCtrl>();
	}

	static void MainMenu()
	{
		MainCamera(0, 0, -10);
		GameObject go = Obj("MainMenu");
		go.AddComponent<AudioSource>();
		MainMenu m = go.AddComponent<MainMenu>();
		m.bg = Gui("bg", 0, 0);
		m.Play = Gui("Play", 0.35f, 0.6f);
		m.options = Gui("options", 0.35f, 0.4f);
		m.scores = Gui("scores", 0.35f, 0.2f);
		m.Play.gameObject.AddComponent<ButtonEffect>();
		m.options.gameObject.AddComponent<buttonEffect>();
		m.scores.gameObject.AddComponent<buttonEffect>();
		m.bgMusic = Clip("bgMusic");
		m.mnuSound = Clip("mnuSound");
		m.btnimages = Textures("btnimages", 6);
	}

	static void CarSelectMenu()
	{
		MainCamera(0, 0, -10);
		GameObject go = Obj("CarChange");
		go.AddComponent<AudioSource>();
		CarChange c = go.AddComponent<CarChange>();
		c.selectVehicleBtn = Gui("select", 0.05f, 0.8f);
		c.next = Gui("next", 0.8f, 0.5f);
		c.prev = Gui("prev", 0.1f, 0.5f);
		c.go = Gui("guiText_ButtonGo", 0.65f, 0.1f);
		c.back = Gui("Back", 0.05f, 0.1f);
		c.loading = Text("loading", 0.45f, 0.9f);
		c.btnimages = Textures("btnimages", 8);
		c.mnuSound = Clip("mnuSound");
		// LoadCar and CarChange share the same go GUITexture.
		go.AddComponent<LoadCar>().go = c.go;
		c.go.gameObject.AddComponent<guiTexButton>();
		c.back.gameObject.AddComponent<guiTexButton>();
		Gui("guiTex_ButtonLeft", 0.3f, 0.3f, null, 80, 48).gameObject.AddComponent<guiTexButton>();
		Gui("guiTex_ButtonRight", 0.6f, 0.3f, null, 80, 48).gameObject.AddComponent<guiTexButton>();
		// Both previews come from Vehicle; the bike differs only in its bike tag, its two material
		// slots and the vertex-lit script.
		c.instCar = Vehicle("car", "Untagged");
		c.instCar.AddComponent<CarSelectShader_Reflective>();
		c.instBike = Vehicle("bike", "bike");
		c.instBike.renderer.sharedMaterials = new[] { new Material(), new Material() };
		c.instBike.AddComponent<CarSelectShader_VertexLit>();
	}

	static GameObject Vehicle(string name, string tag)
	{
		GameObject v = Obj(name, 0, 0, 0, tag);
		v.AddComponent<Renderer>();
		CarSelectColor s = v.AddComponent<CarSelectColor>();
		s.CarTexture = Textures("CarTexture", 4);
		s.BikeTexture = Textures("BikeTexture", 4);
		v.AddComponent<Car_Rotation>();
		return v;
	}

	static void Options()
	{
		MainCamera(0, 0, -10);
		GameObject go = Obj("Options");
		go.AddComponent<AudioSource>();
		Options o = go.AddComponent<Options>();
		o.bg = Gui("bg", 0, 0);
		o.soundState = Gui("soundState", 0.35f, 0.6f);
		o.Credits = Gui("Credits", 0.35f, 0.4f);
		o.back = Gui("back", 0.05f, 0.05f);
		o.sounds = Textures("sounds", 8);
		o.bgMusic = Clip("bgMusic");
		o.mnuSound = Clip("mnuSound");
		go.AddComponent<OptionMenu>().Credit = o.Credits;
	}

	static void Credits()
	{
		MainCamera(0, 0, -10);
		GameObject go = Obj("Credits");
		go.AddComponent<AudioSource>();
		CreditsMenu c = go.AddComponent<CreditsMenu>();
		c.bg = Gui("bg", 0, 0);
		c.cbg = Gui("cbg", 0, 0);
		c.Back = Gui("Back", 0.05f, 0.05f);
		c.mnuSound = Clip("mnuSound");
		c.bgMusic = Clip("bgMusic");
		creditsDisplay d = go.AddComponent<creditsDisplay>();
		d.display = Gui("display", 0, 0);
		d.pages = Textures("pages", 3);
		// The display starts on the first page.
		d.display.texture = d.pages[0];
	}

	static void HighScore()
	{
		MainCamera(0, 0, -10);
		GameObject go = Obj("TopScores");
		go.AddComponent<AudioSource>();
		TopScores t = go.AddComponent<TopScores>();
		t.bg = Gui("bg", 0, 0);
		t.tableBG = Gui("tableBG", 0.2f, 0.1f);
		t.Back = Gui("Back", 0.05f, 0.05f);
		// Rows t1 to t10 sit at viewport x 0.45, with y falling from 0.83 to 0.2 in steps of 0.07;
		// each is stored by name through Set.
		for (int i = 1; i <= 10; i++)
			Set(t, "t" + i, Text("t" + i, 0.45f, 0.9f - 0.07f * i));
		t.images = Textures("images", 2);
		t.bgMusic = Clip("bgMusic");
		t.mnuSound = Clip("mnuSound");
	}
}
