/*
 * Ranks the player against four opponents every frame and shows the player's place on screen.
 * Update copies each racer's waypoint and lap counters from static fields on the position scripts.
 * determinePosition turns those counters into one progress score per racer and sorts the five
 * scores into places 1 to 5 with a nested if tree, and Update then publishes the player's place
 * through the static playerRanking. OnTriggerExit advances the same static lap counters when a
 * racer's collider leaves this trigger, so finished laps feed into the next ranking pass. OnGUI
 * draws the player's current place on each GUI pass.
 */
using UnityEngine;

[System.Serializable]
public class LapScript : MonoBehaviour {
	public static bool lapCleared;
	public int lap = 1;
	public int lapCount;
	public GUISkin newGUISkin;
	/// <summary>
	/// Copy of playerPosition written at the end of every Update, so other scripts can read the
	/// player's place without a reference to this component.
	/// </summary>
	public static int playerRanking;
	
	/// <summary>
	/// Snapshots of each racer's waypoint counter, refreshed from the static position scripts at
	/// the start of every Update, before ranking.
	/// </summary>
	private int playerWaypointCount;
	private int opp1WaypointCount;
	private int opp2WaypointCount;
	private int opp3WaypointCount;
	private int opp4WaypointCount;
	
	/// <summary>
	/// Snapshots of each racer's lap counter; the starting value of 1 is replaced by the static
	/// counter on the first Update.
	/// </summary>
	private int playerLapCount = 1;
	private int opp1LapCount = 1;
	private int opp2LapCount = 1;
	private int opp3LapCount = 1;
	private int opp4LapCount = 1;
	
	/// <summary>
	/// Weight of one lap in the progress score. A racer a lap ahead outranks racers on the previous
	/// lap only while waypoint counts stay below 1000; for example lap 2 at waypoint 5 scores 2005
	/// and beats lap 1 at waypoint 990, which scores 1990.
	/// </summary>
	private int factor = 1000;
	
	
	/// <summary>
	/// Current places, 1 being the leader. These starting values stand until the first ranking
	/// pass, and each pass overwrites only the fields assigned by the branches it takes.
	/// </summary>
	public int playerPosition = 5;
	public int opp1Position = 1;
	public int opp2Position = 2;
	public int opp3Position = 3;
	public int opp4Position = 4;
	
	/// <summary>
	/// Combined progress scores computed in determinePosition; a higher score means further along
	/// the race.
	/// </summary>
	private int playerFactor;
	private int opp1Factor;
	private int opp2Factor;
	private int opp3Factor;
	private int opp4Factor;
	
	
	public void Start () 
	{
			
	}
	
	/// <summary>
	/// Reads all counters first and ranks second, so each ranking pass works on values for all five
	/// racers taken in the same frame.
	/// </summary>
	public void Update () 
	{
	//*************************************************************************************
	//Keep track of the players lap progress and position
	
		playerWaypointCount = PlayerPosition.waypointCount;
		opp1WaypointCount = Enemy1PositionScript.waypointCount;
		opp2WaypointCount = Enemy2PositionScript.waypointCount;
		opp3WaypointCount = Enemy3PositionScript.waypointCount;
		opp4WaypointCount = Enemy4PositionScript.waypointCount;
		
		
		// Lap counts come from the static fields that OnTriggerExit increments, so a lap finished
		// this frame counts in this frame's ranking if the trigger fired before Update.
		playerLapCount = PlayerPosition.lapCount;
		opp1LapCount = Enemy1PositionScript.lapCount;
		opp2LapCount = Enemy2PositionScript.lapCount;
		opp3LapCount = Enemy3PositionScript.lapCount;
		opp4LapCount = Enemy4PositionScript.lapCount;
		
		
		// Must run after both sets of snapshots above are refreshed; playerRanking then takes the
		// place just computed.
		determinePosition ();
		playerRanking = playerPosition;
	}
	
	/// <summary>
	/// Scores each racer, then fixes places by nested tests. Each top-level block checks whether
	/// one racer has the highest score. Its inner branches find the highest of the remaining four
	/// for second place, the next level the highest of three for third, and the innermost if splits
	/// the last two into fourth and fifth. A full path through one block assigns all five places.
	/// </summary>
	public void determinePosition () {
		// Example: the player on lap 2 at waypoint 12 scores 12 + 2 * 1000 = 2012, while an
		// opponent on lap 1 at waypoint 47 scores 1047, so the player ranks ahead.
		playerFactor = playerWaypointCount + playerLapCount * factor;
		opp1Factor = opp1WaypointCount + opp1LapCount * factor;
		opp2Factor = opp2WaypointCount + opp2LapCount * factor;
		opp3Factor = opp3WaypointCount + opp3LapCount * factor;
		opp4Factor = opp4WaypointCount + opp4LapCount * factor;
		
		// Opponent 1 leads. The five leader blocks are separate ifs rather than an else-if chain,
		// so on a tie for the highest score every matching block runs and the later block's
		// assignments replace the earlier ones.
		if (opp1Factor >= playerFactor && opp1Factor >= opp2Factor && opp1Factor >= opp3Factor && opp1Factor >= opp4Factor){
			opp1Position = 1;
			// Within a level, the first branch whose racer is at least as high as every remaining
			// racer takes the place, so equal scores favour the racer tested first.
			if (playerFactor >= opp2Factor && playerFactor >= opp3Factor && playerFactor >= opp4Factor){
				playerPosition = 2;
				if (opp2Factor >= opp3Factor && opp2Factor >= opp4Factor){
					opp2Position = 3;
					// Leaf level: the >= test gives opponent 3 the better place when the last two
					// scores are equal.
					if (opp3Factor >= opp4Factor){
						opp3Position = 4;
						opp4Position = 5;
					}
					else {
						opp3Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp3Factor >= opp2Factor && opp3Factor >= opp4Factor){
					opp3Position = 3;
					if (opp2Factor >= opp4Factor){
						opp2Position = 4;
						opp4Position = 5;
					}
					else {
						opp2Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp4Factor >= opp2Factor && opp4Factor >= opp3Factor){
					opp4Position = 3;
					if (opp2Factor >= opp3Factor){
						opp2Position = 4;
						opp3Position = 5;
					}
					else {
						opp2Position = 5;
						opp3Position = 4;
					}
				}
			}
			else if (opp2Factor >= playerFactor && opp2Factor >= opp3Factor && opp2Factor >opp4Factor){
				opp2Position = 2;
				if (playerFactor >= opp3Factor && playerFactor >= opp4Factor){
					playerPosition = 3;
					if (opp3Factor >= opp4Factor){
						opp3Position = 4;
						opp4Position = 5;
					}
					else {
						opp3Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp3Factor >= playerFactor && opp3Factor >= opp4Factor){
					opp3Position = 3;
					if (playerFactor >= opp4Factor){
						playerPosition = 4;
						opp4Position = 5;
					}
					else {
						playerPosition = 5;
						opp4Position = 4;
					}
				}
				else if (opp4Factor >= playerFactor && opp4Factor >= opp3Factor){
					opp4Position = 3;
					if (playerFactor >= opp3Factor){
						playerPosition = 4;
						opp3Position = 5;
					}
					else {
						playerPosition = 5;
						opp3Position = 4;
					}
				}
			}
			else if (opp3Factor >= playerFactor && opp3Factor >= opp2Factor && opp3Factor >opp4Factor){
				// Opponent 3 is second here, and third place is chosen among the player and
				// opponents 2 and 4.
				opp3Position = 2;
				if (playerFactor >= opp2Factor && playerFactor >= opp4Factor){
					playerPosition = 3;
					if (opp2Factor >= opp4Factor){
						opp2Position = 4;
						opp4Position = 5;
					}
					else {
						opp2Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp2Factor >= playerFactor && opp2Factor >= opp4Factor){
					opp2Position = 3;
					if (playerFactor >= opp4Factor){
						playerPosition = 4;
						opp4Position = 5;
					}
					else {
						playerPosition = 5;
						opp4Position = 4;
					}
				}
				else if (opp4Factor >= playerFactor && opp4Factor >= opp2Factor){
					opp4Position = 3;
					if (playerFactor >= opp2Factor){
						playerPosition = 4;
						opp2Position = 5;
					}
					else {
						playerPosition = 5;
						opp2Position = 4;
					}
				}
			}
			else if (opp4Factor >= playerFactor && opp4Factor >= opp2Factor && opp4Factor >= opp3Factor){
				// Opponent 4 is second here, and third place is chosen among the player and
				// opponents 2 and 3.
				opp4Position = 2;
				if (playerFactor >= opp2Factor && playerFactor >= opp3Factor){
					playerPosition = 3;
					if (opp2Factor >= opp3Factor){
						opp2Position = 4;
						opp3Position = 5;
					}
					else {
						opp2Position = 5;
						opp3Position = 4;
					}
				}
				else if (opp2Factor >= playerFactor && opp2Factor >= opp3Factor){
					opp2Position = 3;
					if (playerFactor >= opp3Factor){
						playerPosition = 4;
						opp3Position = 5;
					}
					else {
						playerPosition = 5;
						opp3Position = 4;
					}
				}
				else if (opp3Factor >= playerFactor && opp3Factor >= opp2Factor){
					opp3Position = 3;
					if (playerFactor >= opp2Factor){
						playerPosition = 4;
						opp2Position = 5;
					}
					else {
						playerPosition = 5;
						opp2Position = 4;
					}
				}
			}
		}//opp1 first
		// Opponent 2 leads; the same pattern follows, with the remaining four tested for second
		// place in the order opponent 1, player, opponent 3, opponent 4.
		if (opp2Factor >= opp1Factor && opp2Factor >= playerFactor && opp2Factor >= opp3Factor && opp2Factor >= opp4Factor){
			opp2Position = 1;
			if (opp1Factor >= playerFactor && opp1Factor >= opp3Factor && opp1Factor >= opp4Factor){
				opp1Position = 2;
				if (playerFactor >= opp3Factor && playerFactor >= opp4Factor){
					playerPosition = 3;
					if (opp3Factor >= opp4Factor){
						opp3Position = 4;
						opp4Position = 5;
					}
					else {
						opp3Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp3Factor >= playerFactor && opp3Factor >= opp4Factor){
					opp3Position = 3;
					if (playerFactor >= opp4Factor){
						playerPosition = 4;
						opp4Position = 5;
					}
					else {
						playerPosition = 5;
						opp4Position = 4;
					}
				}
				else if (opp4Factor >= playerFactor && opp4Factor >= opp3Factor){
					opp4Position = 3;
					if (playerFactor >= opp3Factor){
						playerPosition = 4;
						opp3Position = 5;
					}
					else {
						playerPosition = 5;
						opp3Position = 4;
					}
				}
			}
			else if (playerFactor >= opp1Factor && playerFactor >= opp3Factor && playerFactor >opp4Factor){
				playerPosition = 2;
				if (opp1Factor >= opp3Factor && opp1Factor >= opp4Factor){
					opp1Position = 3;
					if (opp3Factor >= opp4Factor){
						opp3Position = 4;
						opp4Position = 5;
					}
					else {
						opp3Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp3Factor >= opp1Factor && opp3Factor >= opp4Factor){
					opp3Position = 3;
					if (opp1Factor >= opp4Factor){
						opp1Position = 4;
						opp4Position = 5;
					}
					else {
						opp1Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp4Factor >= opp1Factor && opp4Factor >= opp3Factor){
					opp4Position = 3;
					if (opp1Factor >= opp3Factor){
						opp1Position = 4;
						opp3Position = 5;
					}
					else {
						opp1Position = 5;
						opp3Position = 4;
					}
				}
			}
			else if (opp3Factor >= opp1Factor && opp3Factor >= playerFactor && opp3Factor >opp4Factor){
				opp3Position = 2;
				if (opp1Factor >= playerFactor && opp1Factor >= opp4Factor){
					opp1Position = 3;
					if (playerFactor >= opp4Factor){
						playerPosition = 4;
						opp4Position = 5;
					}
					else {
						playerPosition = 5;
						opp4Position = 4;
					}
				}
				else if (playerFactor >= opp1Factor && playerFactor >= opp4Factor){
					playerPosition = 3;
					if (opp1Factor >= opp4Factor){
						opp1Position = 4;
						opp4Position = 5;
					}
					else {
						opp1Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp4Factor >opp1Factor && opp4Factor > playerFactor){
					opp4Position = 3;
					if (opp1Factor >= playerFactor){
						opp1Position = 4;
						playerPosition = 5;
					}
					else {
						opp1Position = 5;
						playerPosition = 4;
					}
				}
			}
			else if (opp4Factor >= opp1Factor && opp4Factor >= playerFactor && opp4Factor >= opp3Factor){
				opp4Position = 2;
				if (opp1Factor >= playerFactor && opp1Factor >= opp3Factor){
					opp1Position = 3;
					if (playerFactor >= opp3Factor){
						playerPosition = 4;
						opp3Position = 5;
					}
					else {
						playerPosition = 5;
						opp3Position = 4;
					}
				}
				else if (playerFactor >= opp1Factor && playerFactor >= opp3Factor){
					playerPosition = 3;
					if (opp1Factor >= opp3Factor){
						opp1Position = 4;
						opp3Position = 5;
					}
					else {
						opp1Position = 5;
						opp3Position = 4;
					}
				}
				else if (opp3Factor >= opp1Factor && opp3Factor >= playerFactor){
					opp3Position = 3;
					if (opp1Factor >= playerFactor){
						opp1Position = 4;
						playerPosition = 5;
					}
					else {
						opp1Position = 5;
						playerPosition = 4;
					}
				}
			}
		}
		// Opponent 3 leads; second place is tested in the order opponent 1, opponent 2, player,
		// opponent 4.
		if (opp3Factor >= opp1Factor && opp3Factor >= opp2Factor && opp3Factor >= playerFactor && opp3Factor >= opp4Factor){
			opp3Position = 1;
			if (opp1Factor >= opp2Factor && opp1Factor >= playerFactor && opp1Factor >= opp4Factor){
				opp1Position = 2;
				if (opp2Factor >= playerFactor && opp2Factor >= opp4Factor){
					opp2Position = 3;
					if (playerFactor >= opp4Factor){
						playerPosition = 4;
						opp4Position = 5;
					}
					else {
						playerPosition = 5;
						opp4Position = 4;
					}
				}
				else if (playerFactor >= opp2Factor && playerFactor >= opp4Factor){
					playerPosition = 3;
					if (opp2Factor >= opp4Factor){
						opp2Position = 4;
						opp4Position = 5;
					}
					else {
						opp2Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp4Factor >= opp2Factor && opp4Factor >= playerFactor){
					opp4Position = 3;
					if (opp2Factor >= playerFactor){
						opp2Position = 4;
						playerPosition = 5;
					}
					else {
						opp2Position = 5;
						playerPosition = 4;
					}
				}
			}
			else if (opp2Factor >= opp1Factor && opp2Factor >= playerFactor && opp2Factor >= opp4Factor){
				opp2Position = 2;
				if (opp1Factor >= playerFactor && opp1Factor >= opp4Factor){
					opp1Position = 3;
					if (playerFactor >= opp4Factor){
						playerPosition = 4;
						opp4Position = 5;
					}
					else {
						playerPosition = 5;
						opp4Position = 4;
					}
				}
				else if (playerFactor >= opp1Factor && playerFactor >= opp4Factor){
					playerPosition = 3;
					if (opp1Factor >= opp4Factor){
						opp1Position = 4;
						opp4Position = 5;
					}
					else {
						opp1Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp4Factor >= opp1Factor && opp4Factor >= playerFactor){
					opp4Position = 3;
					if (opp1Factor >= playerFactor){
						opp1Position = 4;
						playerPosition = 5;
					}
					else {
						opp1Position = 5;
						playerPosition = 4;
					}
				}
			}
			else if (playerFactor >= opp1Factor && playerFactor >= opp2Factor && playerFactor >= opp4Factor){
				// Player is second behind opponent 3; opponents 1, 2 and 4 share third to fifth.
				playerPosition = 2;
				if (opp1Factor >= opp2Factor && opp1Factor >= opp4Factor){
					opp1Position = 3;
					if (opp2Factor >= opp4Factor){
						opp2Position = 4;
						opp4Position = 5;
					}
					else {
						opp2Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp2Factor >= opp1Factor && opp2Factor >= opp4Factor){
					opp2Position = 3;
					if (opp1Factor >= opp4Factor){
						opp1Position = 4;
						opp4Position = 5;
					}
					else {
						opp1Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp4Factor >= opp1Factor && opp4Factor >= opp2Factor){
					opp4Position = 3;
					if (opp1Factor >= opp2Factor){
						opp1Position = 4;
						opp2Position = 5;
					}
					else {
						opp1Position = 5;
						opp2Position = 4;
					}
				}
			}
			else if (opp4Factor >= opp1Factor && opp4Factor >= opp2Factor && opp4Factor >= playerFactor){
				opp4Position = 2;
				if (opp1Factor >= opp2Factor && opp1Factor >= playerFactor){
					opp1Position = 3;
					if (opp2Factor >= playerFactor){
						opp2Position = 4;
						playerPosition = 5;
					}
					else {
						opp2Position = 5;
						playerPosition = 4;
					}
				}
				else if (opp2Factor >= opp1Factor && opp2Factor >= playerFactor){
					opp2Position = 3;
					if (opp1Factor >= playerFactor){
						opp1Position = 4;
						playerPosition = 5;
					}
					else {
						opp1Position = 5;
						playerPosition = 4;
					}
				}
				else if (playerFactor >= opp1Factor && playerFactor >= opp2Factor){
					playerPosition = 3;
					if (opp1Factor >= opp2Factor){
						opp1Position = 4;
						opp2Position = 5;
					}
					else {
						opp1Position = 5;
						opp2Position = 4;
					}
				}
			}
		}//opp3 first
		
		// Opponent 4 leads; second place is tested in the order opponent 1, opponent 2, opponent
		// 3, player.
		if (opp4Factor >= opp1Factor && opp4Factor >= opp2Factor && opp4Factor >= opp3Factor && opp4Factor >= playerFactor){
			opp4Position = 1;
			if (opp1Factor >= opp2Factor && opp1Factor >= opp3Factor && opp1Factor >= playerFactor){
				opp1Position = 2;
				if (opp2Factor >= opp3Factor && opp2Factor >= playerFactor){
					opp2Position = 3;
					if (opp3Factor >= playerFactor){
						opp3Position = 4;
						playerPosition= 5;
					}
					else {
						opp3Position = 5;
						playerPosition = 4;
					}
				}
				else if (opp3Factor >= opp2Factor && opp3Factor >= playerFactor){
					opp3Position = 3;
					if (opp2Factor >= playerFactor){
						opp2Position = 4;
						playerPosition = 5;
					}
					else {
						opp2Position = 5;
						playerPosition = 4;
					}
				}
				else if (playerFactor >= opp2Factor && playerFactor >= opp3Factor){
					playerPosition = 3;
					if (opp2Factor >= opp3Factor){
						opp2Position = 4;
						opp3Position = 5;
					}
					else {
						opp2Position = 5;
						opp3Position = 4;
					}
				}
			}
			else if (opp2Factor >= opp1Factor && opp2Factor >= opp3Factor && opp2Factor >= playerFactor){
				opp2Position = 2;
				if (opp1Factor >= opp3Factor && opp1Factor >= playerFactor){
					opp1Position = 3;
					if (opp3Factor >= playerFactor){
						opp3Position = 4;
						playerPosition = 5;
					}
					else {
						opp3Position = 5;
						playerPosition = 4;
					}
				}
				else if (opp3Factor >= opp1Factor && opp3Factor >= playerFactor){
					opp3Position = 3;
					if (opp1Factor >= playerFactor){
						opp1Position = 4;
						playerPosition = 5;
					}
					else {
						opp1Position = 5;
						playerPosition = 4;
					}
				}
				else if (playerFactor >= opp1Factor && playerFactor >= opp3Factor){
					playerPosition = 3;
					if (opp1Factor >= opp3Factor){
						opp1Position = 4;
						opp3Position = 5;
					}
					else {
						opp1Position = 5;
						opp3Position = 4;
					}
				}
			}
			else if (opp3Factor >= opp1Factor && opp3Factor >= opp2Factor && opp3Factor >= playerFactor){
				opp3Position = 2;
				if (opp1Factor >= opp2Factor && opp1Factor >= playerFactor){
					opp1Position = 3;
					if (opp2Factor >= playerFactor){
						opp2Position = 4;
						playerPosition = 5;
					}
					else {
						opp2Position = 5;
						playerPosition = 4;
					}
				}
				else if (opp2Factor >= opp1Factor && opp2Factor >= playerFactor){
					opp2Position = 3;
					if (opp1Factor >= playerFactor){
						opp1Position = 4;
						playerPosition = 5;
					}
					else {
						opp1Position = 5;
						playerPosition = 4;
					}
				}
				else if (playerFactor >= opp1Factor && playerFactor >= opp2Factor){
					playerPosition = 3;
					if (opp1Factor >= opp2Factor){
						opp1Position = 4;
						opp2Position = 5;
					}
					else {
						opp1Position = 5;
						opp2Position = 4;
					}
				}
			}
			else if (playerFactor >= opp1Factor && playerFactor >= opp2Factor && playerFactor > opp3Factor){
				// Player is second behind opponent 4; opponents 1, 2 and 3 share third to fifth.
				playerPosition = 2;
				if (opp1Factor >= opp2Factor && opp1Factor >= opp3Factor){
					opp1Position = 3;
					if (opp2Factor >= opp3Factor){
						opp2Position = 4;
						opp3Position = 5;
					}
					else {
						opp2Position = 5;
						opp3Position = 4;
					}
				}
				else if (opp2Factor >= opp1Factor && opp2Factor >= opp3Factor){
					opp2Position = 3;
					if (opp1Factor >= opp3Factor){
						opp1Position = 4;
						opp3Position = 5;
					}
					else {
						opp1Position = 5;
						opp3Position = 4;
					}
				}
				else if (opp3Factor >= opp1Factor && opp3Factor >= opp2Factor){
					opp3Position = 3;
					if (opp1Factor >= opp2Factor){
						opp1Position = 4;
						opp2Position = 5;
					}
					else {
						opp1Position = 5;
						opp2Position = 4;
					}
				}
			}
		}//opp4 first
		
		// Player leads. As the last leader block it takes first place from any opponent with an
		// equal score: with the player and opponent 2 both at 2030 and the rest lower, the
		// opponent 2 block runs first, then this block sets the player to 1 and its second-place
		// tests give opponent 2 place 2.
		if (playerFactor >= opp1Factor && playerFactor >= opp2Factor && playerFactor >= opp3Factor && playerFactor >= opp4Factor){
			playerPosition = 1;
			if (opp1Factor >= opp2Factor && opp1Factor >= opp3Factor && opp1Factor >= opp4Factor){
				opp1Position = 2;
				if (opp2Factor >= opp3Factor && opp2Factor >= opp4Factor){
					opp2Position = 3;
					if (opp3Factor >= opp4Factor){
						opp3Position = 4;
						opp4Position = 5;
					}
					else {
						opp3Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp3Factor >= opp2Factor && opp3Factor >= opp4Factor){
					opp3Position = 3;
					if (opp2Factor >= opp4Factor){
						opp2Position = 4;
						opp4Position = 5;
					}
					else {
						opp2Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp4Factor >= opp2Factor && opp4Factor >= opp3Factor){
					opp4Position = 3;
					if (opp2Factor >= opp3Factor){
						opp2Position = 4;
						opp3Position = 5;
					}
					else {
						opp2Position = 5;
						opp3Position = 4;
					}
				}
			}
			else if (opp2Factor >= opp1Factor && opp2Factor >= opp3Factor && opp2Factor >= opp4Factor){
				opp2Position = 2;
				if (opp1Factor >= opp3Factor && opp1Factor >= opp4Factor){
					opp1Position = 3;
					if (opp3Factor >= opp4Factor){
						opp3Position = 4;
						opp4Position = 5;
					}
					else {
						opp3Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp3Factor >= opp1Factor && opp3Factor >= opp4Factor){
					opp3Position = 3;
					if (opp1Factor >= opp4Factor){
						opp1Position = 4;
						opp4Position = 5;
					}
					else {
						opp1Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp4Factor >= opp1Factor && opp4Factor >= opp3Factor){
					opp4Position = 3;
					if (opp1Factor >= opp3Factor){
						opp1Position = 4;
						opp3Position = 5;
					}
					else {
						opp1Position = 5;
						opp3Position = 4;
					}
				}
			}
			else if (opp3Factor >= opp1Factor && opp3Factor >= opp2Factor && opp3Factor >= opp4Factor){
				opp3Position = 2;
				if (opp1Factor >= opp2Factor && opp1Factor >= opp4Factor){
					opp1Position = 3;
					if (opp2Factor >= opp4Factor){
						opp2Position = 4;
						opp4Position = 5;
					}
					else {
						opp2Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp2Factor >= opp1Factor && opp2Factor >= opp4Factor){
					opp2Position = 3;
					if (opp1Factor >= opp4Factor){
						opp1Position = 4;
						opp4Position = 5;
					}
					else {
						opp1Position = 5;
						opp4Position = 4;
					}
				}
				else if (opp4Factor >= opp1Factor && opp4Factor >= opp2Factor){
					opp4Position = 3;
					if (opp1Factor >= opp2Factor){
						opp1Position = 4;
						opp2Position = 5;
					}
					else {
						opp1Position = 5;
						opp2Position = 4;
					}
				}
			}
			else if (opp4Factor >= opp1Factor && opp4Factor >= opp2Factor && opp4Factor >= opp3Factor){
				opp4Position = 2;
				if (opp1Factor >= opp2Factor && opp1Factor >= opp3Factor){
					opp1Position = 3;
					if (opp2Factor >= opp3Factor){
						opp2Position = 4;
						opp3Position = 5;
					}
					else {
						opp2Position = 5;
						opp3Position = 4;
					}
				}
				else if (opp2Factor >= opp1Factor && opp2Factor >= opp3Factor){
					opp2Position = 3;
					if (opp1Factor >= opp3Factor){
						opp1Position = 4;
						opp3Position = 5;
					}
					else {
						opp1Position = 5;
						opp3Position = 4;
					}
				}
				else if (opp3Factor >= opp1Factor && opp3Factor >= opp2Factor){
					opp3Position = 3;
					if (opp1Factor >= opp2Factor){
						opp1Position = 4;
						opp2Position = 5;
					}
					else {
						opp1Position = 5;
						opp2Position = 4;
					}
				}
			}
		}
			
		
	}

	//*************************************************************************************
	// Integrates lap checkpoints
	public void OnTriggerExit (Collider other) {
    	// Counts a player lap only when the player's collider leaves this trigger while the
    	// direction check reports the right way and more than 3000 has been covered since the last
    	// counted lap.
    	if (other.name == "P_Collider2" && DirectionScript.wrongDirection == false && DirectionScript.distanceCovered > 3000) 
    	{
	        	// Raises the shared counter that Update reads into playerLapCount, so the player's
	        	// score jumps by factor on the next ranking pass.
	        	PlayerPosition.lapCount++;
	        	// Clears the pre-lap flag, so the pre-lap check has to pass again before the next
	        	// lap.
	        	PreLapScript.preLapCleared =  false; 
	        	// Flag for the HUD to show the new lap count.
	        	HUDScript.lapCountIncrement = true;
	        	// Resetting the distance means another exit of the same collider soon after cannot
	        	// count a second lap until more than 3000 is covered again.
	        	DirectionScript.distanceCovered = 0;
        }
        
        // Opponent laps have no direction or distance check: each exit of the named collider adds
        // one lap.
        if (other.name == "E1_Collider2") Enemy1PositionScript.lapCount++;
        if (other.name == "E2_Collider2") Enemy2PositionScript.lapCount++;
        if (other.name == "E3_Collider2") Enemy3PositionScript.lapCount++;
        if (other.name == "E4_Collider2") Enemy4PositionScript.lapCount++;	
	}
	
	/// <summary>
	/// Unity can call OnGUI several times per frame; each call redraws the place label from the
	/// last computed playerPosition.
	/// </summary>
	public void OnGUI () {
	// The custom skin is applied only when one is assigned in the Inspector; otherwise the current
	// skin is kept.
	if (newGUISkin != null) GUI.skin = newGUISkin;
		
		string converted;
		// Builds text such as "3 / 5", with the total fixed at five racers.
		converted = playerPosition + " / 5";
		
		// The red tint applies to GUI controls drawn after this line in the same pass.
		GUI.color = Color.red;
		// Places a 200 by 100 label 250 pixels in from the right edge of the screen and 10 pixels
		// from the top, so it stays at the top right at any resolution.
		GUI.Label(new Rect(Screen.width - 250, 10, 200, 100), "Position::: " + converted);
	}
}
