using UnityEngine;

/// <summary>
/// Sets its ball running when it starts; the tutorial holds it disabled until tapped.
/// </summary>
public class running_ball : MonoBehaviour {
	public Vector3 Start_Velocity;

	void Start () {
		rigidbody.velocity = Start_Velocity;
	}
}
