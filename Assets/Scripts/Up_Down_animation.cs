/*
 * Moves stand1 vertically between two heights. After StartDelay the target becomes Left_Pos, then
 * flips every Delay seconds, while Update steps stand1's y toward it at Speed units per second,
 * but only if this object is tagged Animation_obj.
 */
using UnityEngine;

public class Up_Down_animation : MonoBehaviour {
	public GameObject stand1;
	public float Left_Pos;
	public float Right_Pos;
	
	private float Target_Pos;
	public float Speed;
	public float Delay;
	public float StartDelay;
	
	// Use this for initialization
	void Start () {
		Target_Pos = Right_Pos;
		Invoke("dir_left",StartDelay);
	}
	
	void dir_left(){
		Target_Pos = Left_Pos;
		Invoke("dir_right",Delay);
	}
	
	void dir_right(){
		Target_Pos = Right_Pos;
		Invoke("dir_left",Delay);
	}
	// Update is called once per frame
	void Update () {
		if (gameObject.tag == "Animation_obj") {
				stand1.transform.position = new Vector3 (stand1.transform.position.x, Mathf.MoveTowards (stand1.transform.position.y, Target_Pos, Time.deltaTime*Speed), stand1.transform.position.z);
		}
	}
}
