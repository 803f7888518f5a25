/*
 * Hides the next button until Score_Management on the main camera reports three stars.
 */
using UnityEngine;

public class Starcollect_21thi30 : MonoBehaviour {
	public GameObject nextbtn;
	void Start () {
		nextbtn.SetActive (false);
	}
	
	void Update () {
		
		if(Camera.main.GetComponent <Score_Management>().Current_Level_Stars==3){
			
			nextbtn.SetActive(true);
		}	
		
	}
}
