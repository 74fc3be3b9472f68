/*
 * Ranks four racers and draws the race HUD. Each Update copies waypoint and lap counts from the
 * static fields of PlayerPosition and the three enemy position scripts, ranks them through
 * determinePosition and RankRemaining, and publishes the player's rank in the static posText and
 * playerRanking. The trigger callbacks advance those static lap counts as racers cross this
 * collider, and the player's lap count reaching 4 loads the GameOver scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Lap2Script : MonoBehaviour
{
	public int lap;

	[NonSerialized]
	public static bool lapCleared;

	/// <summary>
	/// Local copies of the static waypoint and lap counts, refreshed at the start of every Update.
	/// </summary>
	private int playerWaypointCount;

	private int opp1WaypointCount;

	private int opp2WaypointCount;

	private int opp3WaypointCount;

	private int playerLapCount;

	private int opp1LapCount;

	private int opp2LapCount;

	private int opp3LapCount;

	public int lapCount;

	[NonSerialized]
	public static string posText;

	[NonSerialized]
	public static int playerRanking;

	public UnityEngine.Font font;

	/// <summary>
	/// Weight that makes one lap outrank any waypoint count below it.
	/// </summary>
	private int factor;

	/// <summary>
	/// Starting ranks, used until the first Update recomputes them.
	/// </summary>
	public int playerPosition;

	public int opp1Position;

	public int opp2Position;

	public int opp3Position;

	private int playerFactor;

	private int opp1Factor;

	private int opp2Factor;

	private int opp3Factor;

	public GUISkin newGUISkin;

	public GUIStyle style;

	public GUIStyle st;

	public Texture logo;

	public int fontSize;

	public Texture positionTex;

	public Texture positionTex2;

	public GUITexture lap1;

	public Texture position;

	public Texture laps;

	public Texture gear;

	public Lap2Script()
	{
		this.lap = 1;
		this.playerLapCount = 1;
		this.opp1LapCount = 1;
		this.opp2LapCount = 1;
		this.opp3LapCount = 1;
		this.factor = 1000;
		this.playerPosition = 4;
		this.opp1Position = 1;
		this.opp2Position = 2;
		this.opp3Position = 3;
	}

	public virtual void Start()
	{
		// Spawns a copy of the lap1 texture; this script keeps no reference to the copy.
		UnityEngine.Object.Instantiate(this.lap1);
	}

	public virtual void Update()
	{
		// Built before determinePosition runs, so the text shows the rank from the previous frame,
		// as in "2 / 4".
		Lap2Script.posText = this.playerPosition + " / 4";
		this.style.font = this.font;
		this.style.fontSize = 4;
		this.style.normal.textColor = Color.white;
		this.playerWaypointCount = PlayerPosition.waypointCount;
		this.opp1WaypointCount = Enemy1PositionScript.waypointCount;
		this.opp2WaypointCount = Enemy2PositionScript.waypointCount;
		this.opp3WaypointCount = Enemy3PositionScript.waypointCount;
		this.playerLapCount = PlayerPosition.lapCount;
		this.opp1LapCount = Enemy1PositionScript.lapCount;
		this.opp2LapCount = Enemy2PositionScript.lapCount;
		this.opp3LapCount = Enemy3PositionScript.lapCount;
		this.determinePosition();
		Lap2Script.playerRanking = this.playerPosition;
	}

	public virtual void determinePosition()
	{
		// Laps count first and waypoints break the tie: lap 2 at waypoint 15 scores 2015 and beats
		// lap 1 at waypoint 900 with 1900, which holds while waypoint counts stay below 1000.
		this.playerFactor = this.playerWaypointCount + this.playerLapCount * this.factor;
		this.opp1Factor = this.opp1WaypointCount + this.opp1LapCount * this.factor;
		this.opp2Factor = this.opp2WaypointCount + this.opp2LapCount * this.factor;
		this.opp3Factor = this.opp3WaypointCount + this.opp3LapCount * this.factor;
		// On a tie for the lead more than one branch runs and the later one wins: with opponent 1
		// level with the player, the first branch gives the player 2, then the last gives the
		// player 1 and opponent 1 position 2.
		if (this.opp1Factor >= this.playerFactor && this.opp1Factor >= this.opp2Factor && this.opp1Factor >= this.opp3Factor)
		{
			this.opp1Position = 1;
			this.RankRemaining(this.playerFactor, ref this.playerPosition, this.opp2Factor, ref this.opp2Position, this.opp3Factor, ref this.opp3Position);
		}
		if (this.opp2Factor >= this.playerFactor && this.opp2Factor >= this.opp1Factor && this.opp2Factor >= this.opp3Factor)
		{
			this.opp2Position = 1;
			this.RankRemaining(this.playerFactor, ref this.playerPosition, this.opp1Factor, ref this.opp1Position, this.opp3Factor, ref this.opp3Position);
		}
		if (this.opp3Factor >= this.playerFactor && this.opp3Factor >= this.opp1Factor && this.opp3Factor >= this.opp2Factor)
		{
			this.opp3Position = 1;
			this.RankRemaining(this.playerFactor, ref this.playerPosition, this.opp1Factor, ref this.opp1Position, this.opp2Factor, ref this.opp2Position);
		}
		if (this.playerFactor >= this.opp1Factor && this.playerFactor >= this.opp2Factor && this.playerFactor >= this.opp3Factor)
		{
			this.playerPosition = 1;
			this.RankRemaining(this.opp1Factor, ref this.opp1Position, this.opp2Factor, ref this.opp2Position, this.opp3Factor, ref this.opp3Position);
		}
	}

	/// <summary>
	/// Hands positions 2, 3 and 4 to three racers by descending score; on a tie the earlier
	/// argument gets the better position.
	/// </summary>
	private void RankRemaining(int firstFactor, ref int firstPosition, int secondFactor, ref int secondPosition, int thirdFactor, ref int thirdPosition)
	{
		if (firstFactor >= secondFactor && firstFactor >= thirdFactor)
		{
			firstPosition = 2;
			if (secondFactor >= thirdFactor)
			{
				secondPosition = 3;
				thirdPosition = 4;
			}
			else
			{
				secondPosition = 4;
				thirdPosition = 3;
			}
		}
		else if (secondFactor >= firstFactor && secondFactor >= thirdFactor)
		{
			secondPosition = 2;
			if (firstFactor >= thirdFactor)
			{
				firstPosition = 3;
				thirdPosition = 4;
			}
			else
			{
				firstPosition = 4;
				thirdPosition = 3;
			}
		}
		else if (thirdFactor >= firstFactor && thirdFactor >= secondFactor)
		{
			thirdPosition = 2;
			if (firstFactor >= secondFactor)
			{
				firstPosition = 3;
				secondPosition = 4;
			}
			else
			{
				firstPosition = 4;
				secondPosition = 3;
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// A player lap counts only when driving the right way and after more than 1000 covered
		// since the last lap; resetting distanceCovered stops the same crossing from counting
		// twice.
		if (other.name == "P_Main_Body" && !DirectionScript.wrongDirection && DirectionScript.distanceCovered > 1000)
		{
			PlayerPosition.lapCount++;
			PreLapScript.preLapCleared = false;
			HUDScript.lapCountIncrement = true;
			DirectionScript.distanceCovered = 0;
			// Checked after the increment, so the crossing that brings the count to 4 ends the
			// race.
			if (PlayerPosition.lapCount == 4)
			{
				Application.LoadLevel("GameOver");
			}
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		// Enemy laps are counted on leaving the trigger, with no direction or distance checks.
		if (other.name == "E1_Main_Body")
		{
			Enemy1PositionScript.lapCount++;
		}
		if (other.name == "E2_Main_Body")
		{
			Enemy2PositionScript.lapCount++;
		}
		if (other.name == "E3_Main_Body")
		{
			Enemy3PositionScript.lapCount++;
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin.font = this.font;
		this.style.font = this.font;
		this.style.normal.textColor = Color.white;
		// Font size follows screen width, 20 on a 960-wide screen.
		this.style.fontSize = Screen.width / 48;
		GUI.color = Color.white;
		// Every HUD item shares one right-hand column: on a 960-wide screen x is 480 + 362.3,
		// about 842; Screen.width / 2 is integer division.
		GUI.DrawTexture(new Rect((Screen.width / 2) + Screen.width / 2.65f, Screen.height / 9.5f, Screen.width / 8, Screen.height / 18), this.position);
		GUI.DrawTexture(new Rect((Screen.width / 2) + Screen.width / 2.65f, Screen.height / 6.3f, Screen.width / 8, Screen.height / 18), this.positionTex2);
		GUI.DrawTexture(new Rect((Screen.width / 2) + Screen.width / 2.65f, Screen.height / 4.5f, Screen.width / 8, Screen.height / 18), this.laps);
		GUI.DrawTexture(new Rect((Screen.width / 2) + Screen.width / 2.65f, Screen.height / 3.6f, Screen.width / 8, Screen.height / 18), this.positionTex2);
		GUI.DrawTexture(new Rect((Screen.width / 2) + Screen.width / 2.65f, Screen.height / 2.9f, Screen.width / 8, Screen.height / 18), this.gear);
		GUI.DrawTexture(new Rect((Screen.width / 2) + Screen.width / 2.65f, Screen.height / 2.45f, Screen.width / 8, Screen.height / 18), this.positionTex2);
		GUI.Label(new Rect((Screen.width / 2) + Screen.width / 2.45f, Screen.height / 6.25f, Screen.width / 12, Screen.height / 8), Lap2Script.posText, this.style);
		// Shows the static player lap count directly, not the copy taken in Update.
		GUI.Label(new Rect((Screen.width / 2) + Screen.width / 2.35f, Screen.height / 3.5f, Screen.width / 12, Screen.height / 8), PlayerPosition.lapCount + " / 3", this.style);
	}
}
