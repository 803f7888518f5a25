/*
 * Moves stand1 along x between Right_Pos and Left_Pos: chained Invoke calls flip the target every
 * Delay seconds after StartDelay, and Update steps toward it at Speed units per second.
 */
using UnityEngine;

public class animation_obj : MonoBehaviour {
	public GameObject stand1;
	
	public float Left_Pos;
	public float Right_Pos;
	float Target_Pos;
	public float Speed;
	
	public float Delay;
	

	public float StartDelay;
	void Start () {
		Target_Pos=Right_Pos;
		Invoke("dir_left", StartDelay);
	}
	void dir_left(){
		Target_Pos=Left_Pos;
		Invoke("dir_right",Delay);
		}
	void dir_right(){
		Target_Pos=Right_Pos;
		Invoke("dir_left",Delay);
		}
		void Update () {
			// The target keeps flipping when untagged; only the movement stops.
			if(this.gameObject.tag=="Animation_obj"){
				stand1.transform.position=new	Vector3(Mathf.MoveTowards(stand1.transform.position.x,Target_Pos,Time.deltaTime*Speed),stand1.transform.position.y,stand1.transform.position.z);
              }
		}
}
