/*
 * Eases the object's local y toward -10, then after five seconds back to its starting height.
 */
using UnityEngine;

public class Star_text_Lerp : MonoBehaviour {
	private float UpPosition;
	private float targetPos;
	private float DownPosition;
	private float Delay;
	private float Speed;
	void Start () {
		Delay = 5f;
		Speed = 1.5f;
		DownPosition = -10f;
		UpPosition = this.transform.localPosition.y;
		targetPos = DownPosition;
		Invoke ("sendUp", Delay);
	}

	void sendUp(){
	
		targetPos = UpPosition;

	
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame covers deltaTime*1.5 of the remaining gap, about 2.5% at 60 fps, so motion
		// slows near the target.
		this.transform.localPosition= new Vector3(this.transform.localPosition.x,Mathf.Lerp(this.transform.localPosition.y,targetPos,Time.deltaTime*Speed),this.transform.localPosition.z);





	}
}
