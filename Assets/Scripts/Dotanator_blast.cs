using UnityEngine;

/// <summary>
/// Blast tin: scored like a tin, and a ball's direct hit blasts the bodies around it away.
/// </summary>
public class Dotanator_blast : MonoBehaviour {
	public bool hitBlast;
	public bool Directhit;

	void Start () {
		Camera.main.GetComponent<Score_Management>().tinCount++;
		hitBlast = true;
	}

	void OnCollisionEnter(Collision C) {
		if (C.gameObject.tag == "Ball" && !Directhit) {
			Directhit = true;
			Camera.main.GetComponent<Score_Management>().Total_Score += 200;
			foreach (Collider near in Physics.OverlapSphere(transform.position, 3f)) {
				if (near.rigidbody) {
					near.rigidbody.AddExplosionForce(500f, transform.position, 3f);
				}
			}
		}
	}
}
