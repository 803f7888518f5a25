using UnityEngine;

/// <summary>
/// Danger tin: hitting it, or knocking it into the zone, loses the level.
/// </summary>
public class danger_hit : MonoBehaviour {
	public static bool dangerZone;
	public bool DangerHit;
	public bool DirectDangerHit;

	void Start () {
		DangerHit = true;
	}

	void OnCollisionEnter(Collision C) {
		if (C.gameObject.tag == "Ball") {
			DirectDangerHit = true;
			dangerZone = true;
		}
	}
}
