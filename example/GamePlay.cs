/*
 * Builds the GamePlay scene. Templates come first, each passed through Prefab: effects, debris,
 * popups, projectiles, road segments and traffic. Then come the HUD with its pause and game over
 * menus, the four player vehicles, the camera, the starting road and the spawners, with each
 * template wired into the script fields that use it. Shared objects such as the explosions, the
 * debris and the score popups are made once and given to every vehicle or spawner that needs them.
 */
using UnityEngine;

/// <summary>
/// The GamePlay scene. The player's vehicle sits at z 260 while the road, traffic and coins come
/// toward it along -z; lanes are at x -8, -3, 3 and 8, with walls at x -12 and 12.
/// </summary>
public static partial class Scenes
{
	/// <summary>
	/// Indexed with (i - 1) % 4 by the spawn point loops below, so consecutive points cycle across
	/// the four lanes from left to right.
	/// </summary>
	static readonly float[] Lanes = { -8, -3, 3, 8 };
	/// <summary>
	/// Each road segment sits at this x, and its children subtract RoadX from their local x so that
	/// their world x is the plain value: WallLeft at local -12 - RoadX lands at world -12.
	/// </summary>
	const float RoadX = -0.4090843f;

	static GameObject Prefab(GameObject go) { return Engine.Prefab(go); }

	/// <summary>
	/// The DestroyAlert and its Life are set before Prefab is called, so both are already on the
	/// object that Prefab receives.
	/// </summary>
	static GameObject Lasting(GameObject go, float life)
	{
		go.AddComponent<DestroyAlert>().Life = life;
		return Prefab(go);
	}

	static GameObject Effect(string name)
	{
		GameObject go = Obj(name);
		go.AddComponent<ParticleEmitter>();
		return Lasting(go, 1);
	}

	/// <summary>
	/// Returns the popup's object so the caller can attach scripts to it, and hands out its
	/// GUITexture so the caller can also put that into the script's field.
	/// </summary>
	static GameObject Popup(string name, float x, float y, out GUITexture gui)
	{
		gui = Gui(name, x, y);
		return gui.gameObject;
	}

	/// <summary>
	/// Three light textures are stacked as children at viewport x 0.44 and y 0.88, 0.78 and 0.68,
	/// with four images and the go clip. GamePlay calls this twice: once for a signal left in the
	/// scene with life 5, and once for a prefab with life 4.
	/// </summary>
	static GameObject Signal(string name, float life)
	{
		GameObject go = Obj(name);
		go.AddComponent<AudioSource>();
		TraficSignal t = go.AddComponent<TraficSignal>();
		t.Red = Gui("Red", 0.44f, 0.88f, go);
		t.Yellow = Gui("Yellow", 0.44f, 0.78f, go);
		t.Green = Gui("Green", 0.44f, 0.68f, go);
		t.img = Textures("img", 4);
		t.life = life;
		t.go = Clip("go");
		return go;
	}

	static GameObject Projectile(string name)
	{
		// Long enough that a frame's step does not carry it past a car or a block.
		GameObject go = Solid(name, 0, 0, 0, "Untagged", new Vector3(0.5f, 0.5f, 8));
		// Weapon_Fire sets this body's velocity when it instantiates the projectile.
		go.AddComponent<Rigidbody>();
		return Lasting(go, 2);
	}

	// One road segment, 400 long: walls, a block, markers, coins and roadside pieces.
	static GameObject Road(string name, float z, GameObject blockBlast)
	{
		GameObject road = Obj(name, RoadX, 0, z);
		road.AddComponent<Renderer>().sharedMaterial.mainTexture = new Texture2D { name = name };
		road.AddComponent<baseControl>();
		// The walls are 400 long in z, the full segment length, and the centry and cend markers
		// sit inside them at local z -190 and 190.
		Solid("WallLeft", -12 - RoadX, 0, 0, "Wall", new Vector3(1, 4, 400), road);
		Solid("WallRight", 12 - RoadX, 0, 0, "Wall", new Vector3(1, 4, 400), road);
		GameObject block = Solid("RoadBlock", -7 - RoadX, 0, 60, "Block", new Vector3(3, 2, 2), road);
		block.AddComponent<DestroyRoadBlock>().Explosion_RoadBlock = blockBlast;
		Solid("centry", -RoadX, 0, -190, "centry", Vector3.one, road);
		Solid("cend", -RoadX, 0, 190, "cend", Vector3.one, road);
		// Three coins on the centre line at local z -150, -130 and -110, for i = 0, 1 and 2.
		for (int i = 0; i < 3; i++)
		{
			GameObject coin = Obj("Coin", -RoadX, 0, -150 + 20 * i, "Untagged", road);
			coin.AddComponent<Renderer>();
			coin.AddComponent<_CoinMovement>();
		}
		Solid("Tree", -16 - RoadX, 0, 0, "ef1", Vector3.one, road);
		Solid("Lamp", 16 - RoadX, 0, 0, "Untagged", Vector3.one, road).AddComponent<BaseDestroy>();
		Obj("Tunnel", -RoadX, 6, 150, "Untagged", road).AddComponent<TunnelTransform>();
		return road;
	}

	/// <summary>
	/// scores must hold the 5, 10 and 20 point popups in that order, as GamePlay builds them.
	/// </summary>
	static GameObject Car(string name, GameObject[] scores)
	{
		GameObject car = Solid(name, 0, 0, 0, "Enemy", new Vector3(2, 1.5f, 4));
		car.AddComponent<Rigidbody>();
		EnemyControl e = car.AddComponent<EnemyControl>();
		e.Score5 = scores[0];
		e.Score10 = scores[1];
		e.Score20 = scores[2];
		return car;
	}

	static void Indicator(GameObject car, string side, float x)
	{
		// The light sits at local z -2, which is the rear face of a car whose box is 4 long; x is
		// -0.8 for left and 0.8 for right.
		GameObject light = Obj("LightIndicator_" + side, x, 0, -2, "Untagged", car);
		light.AddComponent<Renderer>();
		Obj("GlowPlane_" + side, 0, 0, 0, "Untagged", light).AddComponent<Renderer>();
	}

	static void GamePlay()
	{
		// Two empty lightmap slots. Host.Load sets the array to empty before each build, so only
		// this scene has any. The setter stores a copy, so later changes only show after a fresh
		// assignment.
		LightmapSettings.lightmaps = new[] { new LightmapData(), new LightmapData() };

		GameObject explosion = Effect("Explosion"), carBlast = Effect("Explosion_AICar"), blockBlast = Effect("Explosion_RoadBlock");
		GameObject debris = Obj("Car_Debris");
		debris.AddComponent<Renderer>();
		debris.AddComponent<_rendererChange>();
		Lasting(debris, 2);
		GUITexture gui;
		GameObject lost = Popup("LostPopup", 0.12f, 0.5f, out gui);
		lost.AddComponent<LostPopup>().lost = gui;
		Lasting(lost, 1.5f);
		GameObject[] scores = new GameObject[3];
		// points sets each popup's name and position in the array: scores[0] is Score5, scores[1]
		// is Score10 and scores[2] is Score20, matching EnemyControl's Score5, Score10 and
		// Score20.
		int[] points = { 5, 10, 20 };
		for (int i = 0; i < 3; i++)
		{
			scores[i] = Popup("Score" + points[i], 0, 0, out gui);
			scores[i].AddComponent<OTScore>().popup = gui;
			Lasting(scores[i], 1);
		}
		GameObject[] gains = new GameObject[2];
		// Only two gains are made, OTScorePopup5 and OTScorePopup10, from points[0] and points[1];
		// the buses, trucks and van each receive both.
		for (int i = 0; i < 2; i++)
		{
			gains[i] = Obj("OTScorePopup" + points[i]);
			gains[i].AddComponent<Renderer>();
			gains[i].AddComponent<ScoreGain>();
			Prefab(gains[i]);
		}
		GameObject alert = Popup("TraficPopup", 0.25f, 0.6f, out gui);
		alert.AddComponent<WarnningMenu>().warnning = gui;
		Lasting(alert, 3);
		// Vehicles 0 and 1 get bullets, and vehicles 2 and 3 get rockets.
		GameObject rocket = Projectile("Rocket"), bullet = Projectile("Bullet");

		// The HUD, with the pause and game over popups.
		GameObject hud = Obj("HUD");
		hud.AddComponent<AudioSource>();
		GamePlayMenu menu = hud.AddComponent<GamePlayMenu>();
		menu.pause = Gui("pause", 0.65f, 0.78f, hud);
		menu.Score = Text("Score", 0.45f, 0.95f, hud);
		menu.Coins = Text("Coins", 0.02f, 0.7f, hud);
		menu.HealthIcon = Gui("HealthIcon", 0.02f, 0.9f, hud);
		menu.healthImg = Textures("healthImg", 5);
		menu.amoMeter = Gui("amoMeter", 0.02f, 0.78f, hud);
		menu.amoImg = Textures("amoImg", 11);
		// Sized here at 120 by 100, because with the default zero size HitTest could never pass.
		// Every vehicle's Weapon_Fire tests this same GUITexture.
		menu.shootTexture = Gui("shoot", 0.8f, 0.05f, hud, 120, 100);
		menu.bgMusic = Clip("bgMusic");
		hud.AddComponent<ControlCheck>().control = Gui("analog", 0.02f, 0.05f, hud, 100, 100);
		GameObject pause = Obj("GamePauseMenu");
		inGameMenu p = pause.AddComponent<inGameMenu>();
		p.bg = Gui("pauseBg", 0, 0, pause);
		p.resume = Gui("resume", 0.37f, 0.6f, pause);
		p.retry = Gui("retry", 0.37f, 0.45f, pause);
		p.mainMenu = Gui("menu", 0.37f, 0.3f, pause);
		p.sounds = Textures("sounds", 6);
		menu.GamePauseMenu = Prefab(pause);
		GameObject over = Obj("GameOver");
		gameOver g = over.AddComponent<gameOver>();
		g.bg = Gui("overBg", 0, 0, over);
		g.GameOverSticker = Gui("GameOverSticker", 0.17f, 0.55f, over);
		g.replay = Gui("replay", 0.2f, 0.2f, over);
		g.mainMenu = Gui("mainMenu", 0.55f, 0.2f, over);
		g.score = Text("score", 0.4f, 0.45f, over);
		g.txthighscore = Text("txthighscore", 0.6f, 0.45f, over);
		g.images = Textures("images", 4);
		menu.GameOver = Prefab(over);
		Signal("TraficSignal", 5);

		// The four vehicles; NewBaseApply leaves the chosen one active.
		GameObject[] cars = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject v = cars[i] = Solid("_V" + (i + 1) + "_Car" + (i + 1), 0, 0, 260, "Player", new Vector3(2, 1.5f, 4));
			v.AddComponent<Rigidbody>();
			v.AddComponent<AudioSource>();
			v.AddComponent<CarControl>().carSound = Clip("carSound");
			v.AddComponent<SpeedControl>();
			PlayerHealth h = v.AddComponent<PlayerHealth>();
			h.WarnningSound = Clip("WarnningSound");
			h.Explosion = explosion;
			h.LostPopup = lost;
			v.AddComponent<MessageTransfer>();
			Weapon_Fire w = v.AddComponent<Weapon_Fire>();
			w.projectile = i < 2 ? bullet : rocket;
			w.shootTexture = menu.shootTexture;
			v.AddComponent<_PlayerColor>().Paint = Textures("Paint", 4);
			v.AddComponent<moveDirection>();
			_Wheel_RPM_Test wheel = v.AddComponent<_Wheel_RPM_Test>();
			wheel.wheel = v.AddComponent<WheelCollider>();
			wheel.EngineTorque = 50;
			Obj("Sparks", 0, 0, 0, "Untagged", Obj("FrictionSpark_Left", -1, 0, 0, "Untagged", v)).AddComponent<ParticleEmitter>();
			Obj("Sparks", 0, 0, 0, "Untagged", Obj("FrictionSpark_Right", 1, 0, 0, "Untagged", v)).AddComponent<ParticleEmitter>();
		}
		// Only the second vehicle gets two material slots and PlayerBikeColor, which is the same
		// two-slot setup that instBike has in CarSelectMenu.
		cars[1].renderer.sharedMaterials = new[] { new Material(), new Material() };
		PlayerBikeColor bike = cars[1].AddComponent<PlayerBikeColor>();
		bike.CarTexture = Textures("CarTexture", 4);
		bike.BikeTexture = Textures("BikeTexture", 4);

		// The camera is 3 up and 25 behind the vehicles (z 235 against 260). The follow script
		// gets all four vehicle transforms, while the spotlight follows only the first vehicle.
		GameObject cam = MainCamera(0, 3, 235);
		_CamFollowSupporter follow = cam.AddComponent<_CamFollowSupporter>();
		follow.V1 = cars[0].transform;
		follow.V2 = cars[1].transform;
		follow.V3 = cars[2].transform;
		follow.V4 = cars[3].transform;
		cam.AddComponent<CameraShake>();
		Obj("Spotlight", 0, 10, 250).AddComponent<CamFollow>().target = cars[0].transform;

		// The road: the starting Ground, the point new segments come at, and the day/night switch.
		Road("Ground", 300, blockBlast);
		Obj("NewPoint", RoadX, 0, 600);
		NewBaseApply n = Obj("NewBaseApply").AddComponent<NewBaseApply>();
		n.Dity_day = Prefab(Road("Road_day", 0, blockBlast));
		n.Diry_night = Prefab(Road("Road_night", 0, blockBlast));
		GameObject flicker = Obj("Flicker");
		flicker.AddComponent<_FlickerSignal>();
		n.Flicker = Lasting(flicker, 2);
		n.SnowParticle = Obj("Snow", 0, 10, 300);
		n.SnowParticle.AddComponent<ParticleEmitter>();
		n.SnowParticle.AddComponent<Accel>();
		n._V1_Car1 = cars[0];
		n._V2_Car2 = cars[1];
		n._V3_Car3 = cars[2];
		n._V4_Car4 = cars[3];
		GameObject ends = Obj("BaseSpawn", 0, 0, -400, "basecollx");
		ends.AddComponent<Collider>().size = new Vector3(60, 10, 20);
		ends.GetComponent<Collider>().isTrigger = true;
		ends.AddComponent<Rigidbody>();
		ends.AddComponent<BaseSpawn>();

		// Traffic: the cars, buses, trucks and oncoming cars, their spawners and points.
		GameObject[] aiCars = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject car = aiCars[i] = Car("Car" + (i + 1), scores);
			AIControl ai = car.AddComponent<AIControl>();
			ai.Explosion_AICar = carBlast;
			ai.Car_Debris = debris;
			car.AddComponent<_EnemyColor>().EnemyTexture = Textures("EnemyTexture", 3);
			Indicator(car, "Left", -0.8f);
			Indicator(car, "Right", 0.8f);
			Prefab(car);
		}
		EnemyInstantiate spawn = Obj("EnemyInstantiate").AddComponent<EnemyInstantiate>();
		// Each entry is both an EnemyInstantiate field name and, with its first five letters
		// dropped, the template's name: enemyBus1 gives Bus1 and enemyTruck2 gives Truck2. Set
		// finds the field by that exact string.
		string[] big = { "enemyBus1", "enemyBus2", "enemyBus3", "enemyTruck1", "enemyTruck2" };
		foreach (string field in big)
		{
			GameObject bus = Car(field.Substring(5), scores);
			_AI_CollisionNormal c = bus.AddComponent<_AI_CollisionNormal>();
			c.Explosion_AICar = carBlast;
			c.Car_Debris = debris;
			c.OTScorePopup5 = gains[0];
			c.OTScorePopup10 = gains[1];
			Set(spawn, field, Prefab(bus));
		}
		for (int i = 1; i <= 4; i++)
			Set(spawn, "enemyCar" + i, aiCars[i - 1]);
		// Eighteen points cycle through the lanes four to a row, with rows 10 apart starting at z
		// 700. P1 to P4 are at 700, P17 is at x -8 and z 740, and P18 (17 % 4 = 1, 17 / 4 = 4) is
		// at x -3 and z 740.
		for (int i = 1; i <= 18; i++)
			Set(spawn, "enemy_P" + i, Obj("P" + i, Lanes[(i - 1) % 4], 0, 700 + 10 * ((i - 1) / 4)));
		// Each zig point steps 15 further in z while cycling lanes: zig_1 is at x -8, z 700, and
		// zig_12 is at x 8, z 865.
		for (int i = 1; i <= 12; i++)
			Set(spawn, "zig_" + i, Obj("zig_" + i, Lanes[(i - 1) % 4], 0, 700 + 15 * (i - 1)));
		spawn.TraficPopup = alert;
		// A free-standing road block template, separate from the blocks inside road segments, that
		// also carries RoadBlockControl. Its point, blockPoint, is in the leftmost lane at z 700.
		GameObject roadBlock = Solid("RoadBlock", 0, 0, 0, "Block", new Vector3(3, 2, 2));
		roadBlock.AddComponent<RoadBlockControl>();
		roadBlock.AddComponent<DestroyRoadBlock>().Explosion_RoadBlock = blockBlast;
		spawn.roadBlock = Prefab(roadBlock);
		spawn.blockPoint = Obj("blockPoint", Lanes[0], 0, 700);

		_AutoInstantiate auto = Obj("_AutoInstantiate").AddComponent<_AutoInstantiate>();
		// Three spawn points at z 800 in the three right-hand lanes, and the oncoming point at z
		// 900 in the leftmost lane.
		auto.enemy_P1 = Obj("A1", Lanes[1], 0, 800);
		auto.enemy_P2 = Obj("A2", Lanes[2], 0, 800);
		auto.enemy_P3 = Obj("A3", Lanes[3], 0, 800);
		auto.onComming_P = Obj("onComming_P", Lanes[0], 0, 900);
		for (int i = 1; i <= 4; i++)
		{
			GameObject car = Solid("Oncoming" + i, 0, 0, 0, "Enemy", new Vector3(2, 1.5f, 4));
			car.AddComponent<Rigidbody>();
			EnemyControl_OnComming e = car.AddComponent<EnemyControl_OnComming>();
			e.Explosion_AICar = carBlast;
			e.Car_Debris = debris;
			car.AddComponent<AIControl_OnCome>();
			Set(auto, "OnCommingCar_" + i, Prefab(car));
		}
		auto.enemyCar1 = aiCars[0];
		auto.enemyCar2 = aiCars[1];
		auto.enemyCar3 = aiCars[2];
		GameObject van = Solid("Van", 0, 0, 0, "Enemy", new Vector3(2, 2, 5));
		van.AddComponent<Rigidbody>();
		_AI_MoveOnCurv curv = van.AddComponent<_AI_MoveOnCurv>();
		curv.Explosion_AICar = carBlast;
		curv.Car_Debris = debris;
		curv.OTScorePopup5 = gains[0];
		curv.OTScorePopup10 = gains[1];
		van.AddComponent<RoadBlockControl>();
		auto.enemyCar4 = Prefab(van);
		auto.TrafficSignal = Prefab(Signal("TrafficSignal", 4));
		// The score line is a trigger 30 wide at z 250, 10 behind the vehicles, tagged score. The
		// End box at z 200 is 40 wide and is not a trigger.
		Solid("ScoreLine", 0, 0, 250, "score", new Vector3(30, 4, 2)).GetComponent<Collider>().isTrigger = true;
		Solid("End", 0, 0, 200, "end", new Vector3(40, 4, 2));

		GameObject maps = Obj("Lightmaps");
		maps.AddComponent<_LM_night>();
		maps.AddComponent<_LM_day>();
	}
}
