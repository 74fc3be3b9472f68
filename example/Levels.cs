/*
 * Builds each level's objects in code, under the names the scripts look up, and attaches scripts
 * through Add. Add fills still-null public fields with blank textures, empty arrays or new styles,
 * as Inspector values would. Race lays a ring of waypoints and adds the player's car with its
 * wheels, three rivals or four when five is set, the matching selection and lap scripts, and the
 * camera, HUD, joystick, particles and water.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's four levels, built in code with the object names the scripts look for. Missing art
/// is a blank placeholder named after its field.
/// </summary>
public static class Levels
{
	/// <summary>The five-car race: CarSelection, LapScript, ExitScript and a fourth rival.</summary>
	public static bool five;
	/// <summary>
	/// Fields named here get a full 1280 by 720 blank texture in Blank; every other blank is 128 by
	/// 64.
	/// </summary>
	static readonly string[] fullScreen = { "backgroundTexture", "loadingScreen", "backTexture", "mCreditsPage", "mHelpPage", "vicGamesBG" };

	public static void Build(string level)
	{
		// An unknown name only prints an error, and Engine.LoadRequested has already destroyed the
		// old objects, so the scene is left empty.
		switch (level)
		{
			case "MainMenu":
				Add<MAIN_MENU>(Obj("Main Camera"));
				Add<MainLink>(Obj("Links"));
				break;
			case "CarSelect":
				SCENE_GUI gui = Add<SCENE_GUI>(Obj("GUI"));
				gui.ga = Obj("Car");
				gui.ga.AddComponent<Renderer>();
				gui.mats = Materials();
				break;
			case "KhandalaScene4":
				Race();
				break;
			case "GameOver":
				Add<GAME_OVER>(Obj("GUI"));
				break;
			default:
				Console.Error.WriteLine("error: no level " + level);
				break;
		}
	}

	static void Race()
	{
		GameObject waypoints = Obj("Waypoints");
		Add<DrawWaypointGizmos_Script>(waypoints);
		Transform[] points = new Transform[40];
		for (int i = 0; i < 40; i++)
		{
			// Forty points 9 degrees apart on a circle of radius 160, each yawed a + 90 so it
			// faces along the ring toward the next point; i = 10 gives (160, 0, 0) with yaw 180,
			// facing negative z toward WP11.
			float a = i * 9 * Mathf.Deg2Rad;
			points[i] = Obj("WP" + i, 160 * Mathf.Sin(a), 0, 160 * Mathf.Cos(a), i * 9 + 90).transform;
			points[i].parent = waypoints.transform;
		}
		Material[] mats = Materials();

		// The player starts on WP0 and rival i on WP(i + 1).
		GameObject car = Car("P", points[0]);
		car.AddComponent<Rigidbody>();
		car.AddComponent<CarControl>();
		Add<DirectionScript>(car).safePoints = points;
		Add<PlayerPosition>(car).positionPoints = points;
		carmaterial paint = Add<carmaterial>(car);
		paint.mats1 = mats[0]; paint.mats2 = mats[1]; paint.mats3 = mats[2]; paint.mats4 = mats[3]; paint.mats5 = mats[4];
		GameObject skid = Obj("Skid");
		string[] corners = { "FL", "FR", "RL", "RR" };
		for (int i = 0; i < 4; i++)
		{
			// Even i is the left side at x = -1 and i < 2 is the front at z = 1.5, so FL is (-1,
			// 0.5, 1.5) and RR is (1, 0.5, -1.5).
			GameObject wheel = Obj("WheelCollider_" + corners[i], i % 2 == 0 ? -1 : 1, 0.5f, i < 2 ? 1.5f : -1.5f);
			wheel.transform.parent = car.transform;
			// Shifts the offset by the car's position; the car's yaw is not applied to it.
			wheel.transform.position += car.transform.position;
			GameObject model = Obj("Wheel_" + corners[i]);
			model.transform.parent = car.transform;
			WheelAlignment_Script align = Add<WheelAlignment_Script>(model);
			align.CorrespondingCollider = wheel.AddComponent<WheelCollider>();
			align.SlipPrefab = skid;
		}

		int rivals = five ? 4 : 3;
		GameObject[] enemies = new GameObject[rivals];
		// Rival i gets tracker i, so Enemy4PositionScript exists only in the five-car race.
		Type[] trackers = { typeof(Enemy1PositionScript), typeof(Enemy2PositionScript), typeof(Enemy3PositionScript), typeof(Enemy4PositionScript) };
		for (int i = 0; i < rivals; i++)
		{
			enemies[i] = Car("E" + (i + 1), points[i + 1]);
			Component tracker = enemies[i].AddComponent(trackers[i]);
			// Every tracker type needs a public instance field named positionPoints, or GetField
			// gives null and this line throws.
			tracker.GetType().GetField("positionPoints").SetValue(tracker, points);
		}

		GameObject cars = Obj("Cars");
		GameObject finish = Obj("Finish");
		finish.AddComponent<Collider>();
		// This branch reads enemies[3], which exists only because five made rivals 4.
		if (five)
		{
			CarSelection s = Add<CarSelection>(cars);
			s.mats = mats; s.playerCar = car;
			s.enemy1Car = enemies[0]; s.enemy2Car = enemies[1]; s.enemy3Car = enemies[2]; s.enemy4Car = enemies[3];
			Add<LapScript>(finish);
		}
		else
		{
			CarSelection2 s = Add<CarSelection2>(cars);
			s.mats = mats; s.playerCar = car;
			s.enemyCar = enemies[0]; s.enemy2Car = enemies[1]; s.enemy3Car = enemies[2];
			GameObject lap = Obj("Lap");
			lap.AddComponent<GUITexture>();
			Add<Lap2Script>(finish).lap1 = lap.GetComponent<GUITexture>();
		}

		GameObject camera = Obj("Main Camera", 0, 5, -10);
		Add<reset>(camera);
		GameObject hud = Obj("HUD");
		Add<HUDScript>(hud);
		if (five) Add<ExitScript>(hud); else Add<pause>(hud);
		Add<test>(hud);
		Add<hudvariables>(hud);

		GameObject stick = Obj("Joystick");
		stick.AddComponent<GUITexture>().pixelInset = new Rect(20, 20, 128, 128);
		Joystick joystick = Add<Joystick>(stick);
		joystick.radius = 50;
		joystick.deadZoneRadius = 10;
		GameObject ball = Obj("Ball", 0, 0.5f, 0);
		ball.AddComponent<Rigidbody>();
		Player_CameraRelative mover = Add<Player_CameraRelative>(ball);
		mover.pivotTransform = camera.transform;
		mover.movementJoystick = joystick;
		mover.keyboardEnabled = true;
		mover.groundSpeed = 10; mover.airSpeed = 5; mover.jumpSpeed = 300;
		mover.onGroundDrag = 5; mover.inAirDrag = 1; mover.rotationDamping = 0.2f;

		GameObject sparks = Obj("Sparks");
		sparks.AddComponent<ParticleRenderer>();
		sparks.AddComponent<EllipsoidParticleEmitter>();
		Add<ParticleRenderScript>(sparks).mats = new[] { new Material("Spark"), new Material("Splash") };

		GameObject water = Obj("Water");
		water.AddComponent<Collider>();
		ShowOnlyOneWaterObject show = Add<ShowOnlyOneWaterObject>(water);
		show.nearWaterObject = Obj("WaterNear");
		show.nearWaterObject.AddComponent<Renderer>();
		show.farWaterObject = Obj("WaterFar");
		show.farWaterObject.AddComponent<Renderer>();

		GameObject vjr = Obj("VJR");
		Add<VirtualJoystickRegion>(vjr);
		Add<testScript>(vjr);
	}

	/// <summary>A car body with its renderer and collider, and a child collider named PREFIX_Collider2, on a waypoint.</summary>
	static GameObject Car(string prefix, Transform at)
	{
		GameObject car = Obj(prefix + "_Main_Body");
		// Raised 0.5 above the waypoint and turned to its yaw; the child collider then takes the
		// same position.
		car.transform.position = at.position + new Vector3(0, 0.5f, 0);
		car.transform.rotation = at.rotation;
		car.AddComponent<Renderer>();
		car.AddComponent<Collider>();
		GameObject collider = Obj(prefix + "_Collider2");
		collider.AddComponent<Collider>();
		collider.transform.position = car.transform.position;
		collider.transform.parent = car.transform;
		return car;
	}

	static Material[] Materials()
	{
		// Order matters: Race hands these to carmaterial as mats1 to mats5.
		return new[] { "Red", "Blue", "Green", "Yellow", "Black" }.Select(n => new Material(n)).ToArray();
	}

	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, float yaw = 0)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		g.transform.rotation = Quaternion.Euler(0, yaw, 0);
		return g;
	}

	/// <summary>Adds a script and fills what the Inspector would: textures, texture arrays, styles and empty arrays.</summary>
	public static T Add<T>(GameObject g) where T : Component
	{
		T script = g.AddComponent<T>();
		// Only public instance fields that are still null after AddComponent are filled.
		// Initialised fields and value types keep their values, and null fields of other types,
		// such as GameObjects, stay null.
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(script) == null))
		{
			Type t = f.FieldType;
			if (typeof(Texture).IsAssignableFrom(t))
				f.SetValue(script, Blank(f.Name));
			else if (t.IsArray && typeof(Texture).IsAssignableFrom(t.GetElementType()))
			{
				// A field f of texture-array type gets 15 blanks, named f0 to f14.
				Array icons = Array.CreateInstance(t.GetElementType(), 15);
				for (int i = 0; i < 15; i++) icons.SetValue(Blank(f.Name + i), i);
				f.SetValue(script, icons);
			}
			else if (t.IsArray)
				f.SetValue(script, Array.CreateInstance(t.GetElementType(), 0));
			else if (t == typeof(GUIStyle))
				f.SetValue(script, new GUIStyle());
		}
		return script;
	}

	static Texture2D Blank(string name)
	{
		bool full = fullScreen.Contains(name);
		// loadingScreen gives 1280 by 720, while an array element such as backTexture0 is not in
		// the list and gets 128 by 64.
		return new Texture2D(full ? 1280 : 128, full ? 720 : 64) { name = name };
	}
}
