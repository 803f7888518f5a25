/*
 * Detaches this object from its parent on its first ball hit, and removes its ConfigurableJoint in
 * the listed scene indices. A slope contact detaches it too while Hit is still true.
 */
using UnityEngine;

public class Transform_null : MonoBehaviour {

	public bool Hit;

	// Use this for initialization
	void Start () {
		Hit = true;
	}
	void OnCollisionEnter(Collision C)
	{
		if(C.gameObject.tag == "Ball" && Hit)
		{
			transform.parent = null;
			if(Application.loadedLevel == 38 || Application.loadedLevel == 50 || Application.loadedLevel == 53 || Application.loadedLevel == 55
			   || Application.loadedLevel == 57 || Application.loadedLevel == 58)
			{
				Destroy(gameObject.GetComponent<ConfigurableJoint>());
			}
			
			Hit = false;
		}

		if(C.gameObject.tag == "slope" && Hit)
		{
			transform.parent = null;
		}
	}
}
