/*
 * Hides the next button at start and shows it once the main camera's Score_Management reports two
 * or three stars.
 */
using UnityEngine;

public class Starcollect_11thi20 : MonoBehaviour {
	public GameObject nextbtn;
	void Start () {
		nextbtn.SetActive (false);
	}

	void Update () {

	if(Camera.main.GetComponent <Score_Management>().Current_Level_Stars==2||Camera.main.GetComponent <Score_Management>().Current_Level_Stars==3){

			nextbtn.SetActive(true);
			}	
	
	


}

}
