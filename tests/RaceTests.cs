using UnityEngine;
using Xunit;

public class RaceTests
{
	static GameObject car;

	/// <summary>The race level with every shared counter as a new race has it.</summary>
	static void Race(bool five = false)
	{
		Scene.Load("KhandalaScene4", five);
		car = GameObject.Find("P_Main_Body");
		PlayerPosition.lapCount = Enemy1PositionScript.lapCount = Enemy2PositionScript.lapCount = Enemy3PositionScript.lapCount = Enemy4PositionScript.lapCount = 1;
		PlayerPosition.waypointCount = Enemy1PositionScript.waypointCount = Enemy2PositionScript.waypointCount = Enemy3PositionScript.waypointCount = Enemy4PositionScript.waypointCount = 0;
		DirectionScript.distanceCovered = 0;
		DirectionScript.wrongDirection = false;
		HUDScript.lapCountIncrement = false;
		pause.pausePressed = false;
	}

	static void MoveTo(string name, int waypoint)
	{
		Transform point = GameObject.Find("WP" + waypoint).transform;
		GameObject.Find(name).transform.position = point.position;
		GameObject.Find(name).transform.rotation = point.rotation;
	}

	static Collider Body(string name) { return GameObject.Find(name).GetComponent<Collider>(); }

	[Fact]
	public void Four_car_race_ranks_counts_laps_and_ends_after_the_third()
	{
		Race();
		MoveTo("P_Main_Body", 10);
		Engine.Frame();
		Lap2Script lap = Scene.Get<Lap2Script>("Finish");
		Assert.Equal(new[] { 1, 4, 3, 2 }, new[] { lap.playerPosition, lap.opp1Position, lap.opp2Position, lap.opp3Position });
		for (int i = 2; i <= 4; i++)
		{
			DirectionScript.distanceCovered = 1001;
			GameObject.Find("Finish").SendMessage("OnTriggerEnter", Body("P_Main_Body"));
			Assert.Equal(i, PlayerPosition.lapCount);
			Assert.Equal(0, DirectionScript.distanceCovered);
			Assert.True(HUDScript.lapCountIncrement);
		}
		Assert.Equal("GameOver", Application.levelRequested);
		GameObject.Find("Finish").SendMessage("OnTriggerExit", Body("E2_Main_Body"));
		Assert.Equal(2, Enemy2PositionScript.lapCount);
	}

	[Fact]
	public void A_new_race_starts_at_lap_1_with_no_distance_covered()
	{
		PlayerPosition.lapCount = 4;
		Enemy2PositionScript.lapCount = 3;
		DirectionScript.distanceCovered = 1100;
		Scene.Load("KhandalaScene4");
		Engine.Frame();
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { PlayerPosition.lapCount, Enemy1PositionScript.lapCount, Enemy2PositionScript.lapCount, Enemy3PositionScript.lapCount });
		Assert.Equal(0, DirectionScript.distanceCovered);
		for (int i = 1; i <= 3; i++)
		{
			Assert.Null(Application.levelRequested);
			DirectionScript.distanceCovered = 1001;
			GameObject.Find("Finish").SendMessage("OnTriggerEnter", Body("P_Main_Body"));
		}
		Assert.Equal("GameOver", Application.levelRequested);
	}

	[Fact]
	public void Five_car_race_shows_the_standing_and_counts_laps_on_leaving_the_line()
	{
		Race(five: true);
		Engine.Frame();
		Assert.True(Scene.Drawn("Position::: 5 / 5"));
		DirectionScript.distanceCovered = 3001;
		GameObject.Find("Finish").SendMessage("OnTriggerExit", Body("P_Collider2"));
		GameObject.Find("Finish").SendMessage("OnTriggerExit", Body("E4_Collider2"));
		Assert.Equal(2, PlayerPosition.lapCount);
		Assert.Equal(2, Enemy4PositionScript.lapCount);
		Engine.Frame();
		LapScript lap = Scene.Get<LapScript>("Finish");
		Assert.Equal(new[] { 2, 1 }, new[] { lap.playerPosition, lap.opp4Position });
	}

	[Fact]
	public void Progress_finds_the_nearest_waypoint_and_counts_a_rival_lap_once()
	{
		Race();
		MoveTo("P_Main_Body", 7);
		car.SendMessage("Update");
		Assert.Equal(7, PlayerPosition.waypointCount);
		GameObject rival = GameObject.Find("E1_Main_Body");
		MoveTo("E1_Main_Body", 39);
		rival.SendMessage("Update");
		Assert.Equal(0, Enemy1PositionScript.waypointCount);
		rival.SendMessage("Update");
		Assert.Equal(2, Enemy1PositionScript.lapCount);
		MoveTo("E1_Main_Body", 35);
		rival.SendMessage("Update");
		MoveTo("E1_Main_Body", 39);
		rival.SendMessage("Update");
		Assert.Equal(3, Enemy1PositionScript.lapCount);
	}

	[Fact]
	public void Lap_timer_keeps_the_best_lap_and_the_first_lap_for_game_over()
	{
		Race();
		GameObject hud = GameObject.Find("HUD");
		HUDScript timer = hud.GetComponent<HUDScript>();
		float[] laps = { 30, 20, 25 };
		Time.time = 0;
		hud.SendMessage("Start");
		for (int i = 0; i < 3; i++)
		{
			Time.time += laps[i];
			PlayerPosition.lapCount = i + 2;
			HUDScript.lapCountIncrement = true;
			hud.SendMessage("Update");
		}
		Assert.Equal(20, timer.bestLapTime);
		Assert.Equal(30, HUDScript.timeTaken);
		Assert.False(HUDScript.lapCountIncrement);
	}

	[Fact]
	public void Direction_counts_distance_flags_the_wrong_way_and_resets_the_car()
	{
		Race();
		Time.time = 1;
		Input.axes["Vertical"] = 1;
		car.SendMessage("Update");
		Input.axes["Vertical"] = -1;
		car.SendMessage("Update");
		Assert.Equal(1, DirectionScript.distanceCovered);
		Input.axes["Vertical"] = 1;
		car.transform.rotation = Quaternion.Euler(0, 270, 0);
		car.SendMessage("Update");
		Assert.True(DirectionScript.wrongDirection);
		car.SendMessage("Update");
		Assert.Equal(2, DirectionScript.distanceCovered);

		car.transform.position = new Vector3(20, 0.5f, 150);
		car.rigidbody.velocity = new Vector3(5, 0, 0);
		Input.keysDown.Add("r");
		car.SendMessage("Update");
		Assert.Equal(GameObject.Find("WP1").transform.position, car.transform.position);
		Assert.Equal(99, car.transform.rotation.eulerAngles.y, 3);
		Assert.Equal(Vector3.zero, car.rigidbody.velocity);
		car.transform.position = new Vector3(0, 0.5f, 150);
		for (int i = 0; i < 149; i++) car.SendMessage("Update");
		Assert.Equal(new Vector3(0, 0.5f, 150), car.transform.position);
		car.SendMessage("Update");
		Assert.Equal(GameObject.Find("WP0").transform.position, car.transform.position);
		Input.keysDown.Clear();

		Race();
		Time.time = 1;
		car.transform.position = new Vector3(0, 0.5f, 1000);
		car.SendMessage("Update");
		Assert.False(DirectionScript.wrongDirection);
		car.transform.position = new Vector3(0, 0.5f, 335);
		Input.keysDown.Add("r");
		car.SendMessage("Update");
		Assert.Equal(new Vector3(0, 0.5f, 335), car.transform.position);
		car.transform.position = new Vector3(0, 0.5f, 150);
		car.SendMessage("Update");
		Assert.Equal(GameObject.Find("WP0").transform.position, car.transform.position);
		Input.keysDown.Clear();
	}

	[Fact]
	public void Pause_button_escape_continue_and_exit()
	{
		Race();
		Engine.Frame();
		Scene.Click("pauseTex");
		Engine.Frame();
		Assert.Equal(0, Time.timeScale);
		Assert.False(Scene.Drawn("pauseTex"));
		Scene.Click("mContinue");
		Assert.Equal(1, Time.timeScale);
		Input.keysDown.Add("escape");
		Engine.Frame();
		Assert.Equal(0, Time.timeScale);
		Scene.Click("mExit");
		Engine.Frame();
		Assert.Equal("MainMenu", Application.levelRequested);
		Assert.Equal(1, Time.timeScale);

		Race(five: true);
		Engine.Frame();
		Scene.Click("pauseTex");
		Engine.Frame();
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void A_tie_for_the_lead_shows_the_player_first()
	{
		Race();
		Enemy1PositionScript.lapCount = 2;
		PlayerPosition.lapCount = 2;
		GameObject.Find("Finish").SendMessage("Update");
		Assert.Equal(1, Scene.Get<Lap2Script>("Finish").playerPosition);
		Race(five: true);
		Enemy4PositionScript.lapCount = 2;
		PlayerPosition.lapCount = 2;
		GameObject.Find("Finish").SendMessage("Update");
		Assert.Equal(1, Scene.Get<LapScript>("Finish").playerPosition);
	}

	[Fact]
	public void A_crossing_the_wrong_way_or_too_soon_counts_no_lap()
	{
		foreach (bool five in new[] { false, true })
		{
			Race(five);
			string crossing = five ? "OnTriggerExit" : "OnTriggerEnter";
			Collider body = Body(five ? "P_Collider2" : "P_Main_Body");
			DirectionScript.distanceCovered = five ? 3000 : 1000;
			GameObject.Find("Finish").SendMessage(crossing, body);
			DirectionScript.distanceCovered = 5000;
			DirectionScript.wrongDirection = true;
			GameObject.Find("Finish").SendMessage(crossing, body);
			Assert.Equal(1, PlayerPosition.lapCount);
		}
	}
}
