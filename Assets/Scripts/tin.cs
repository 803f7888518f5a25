using UnityEngine;

public class tin : MonoBehaviour {
	public bool hit;
	public bool DirectHit;

	void Start () {
		Camera.main.GetComponent<Score_Management>().tinCount++;
		hit = true;
	}

	void OnCollisionEnter(Collision C) {
		// A ball's first direct hit scores here, so the knock-down zone does not score it again.
		if (C.gameObject.tag == "Ball" && !DirectHit) {
			DirectHit = true;
			Camera.main.GetComponent<Score_Management>().Total_Score += 200;
		}
	}
}
