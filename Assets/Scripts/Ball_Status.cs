using UnityEngine;

public class Ball_Status : MonoBehaviour {
	// Set by Throw_ball when the ball is picked and when it is thrown.
	public bool IsCounted;
	public bool IsThrown;
}
