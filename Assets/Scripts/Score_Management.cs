using UnityEngine;

/// <summary>
/// The level's score and counts, on the Main Camera: the level is won once no tins are left, and lost
/// when the balls run out with tins standing or a danger tin is hit.
/// </summary>
public class Score_Management : MonoBehaviour {
	public int Total_Score;
	// Balls left; the level sets its start value.
	public int ballCount;
	public int tinCount;
	public int inisialCount;
	public int Current_Level_Stars;
	public bool win;
	public bool lose;
	// Counts the 1000 and 2000 bonuses across levels for the interstitial.
	public static int adCount;
	public static Score_Management reference;

	void Awake () {
		reference = this;
		danger_hit.dangerZone = false;
	}

	void Update () {
		// A won or lost level stays so.
		if (win || lose) {
			return;
		}
		if (tinCount == 0) {
			win = true;
			Current_Level_Stars = Mathf.Min(ballCount + 1, 3);
		} else if (danger_hit.dangerZone || ballCount <= 0) {
			lose = true;
		}
	}
}
