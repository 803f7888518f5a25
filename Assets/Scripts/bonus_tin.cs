/*
 * Registers each bonus tin with Score_Management on start. On its first ball collision, it spawns
 * an extra ball at the spawn point and adds it to Throw_ball's list. It also lifts the spawn
 * point, plays the blast, score and sound effects, adds 500 points and a ball, and briefly slows
 * time.
 */
using UnityEngine;

public class bonus_tin : MonoBehaviour {
	public Transform Blast;
	public Transform scoreDisplay;
	public Transform inisialball;
	public Transform inisial_point;
	public bool directBonusHit;
	public bool bonusHit;

	public Transform explosionSound;

	public int extraCount;
	
	public GameObject New_Ball;

	// Use this for initialization
	void Start () {
		
		extraCount=0;
		Camera.main.GetComponent<Score_Management>().tinCount++;
			inisial_point=GameObject.Find("inisial_points").transform;
		
		// Cleared after the first award, so later ball hits on this tin give nothing.
		bonusHit=true;
		
	
	}
	
		
		
		

	
	 void OnCollisionEnter(Collision col){
		
				if((col.gameObject.tag=="Ball")&&(bonusHit)){
			
			New_Ball=(GameObject)Instantiate(inisialball.gameObject,inisial_point.transform.position,Quaternion.identity);
			Camera.main.GetComponent<Throw_ball>().Total_Balls.Add(New_Ball);
				Camera.main.GetComponent<Score_Management>().inisialCount++;
		
				// The count is shared by all tins; the first three bonuses lift the spawn point to
				// y=3, 5 and 7, and later ones leave it in place.
				if(Camera.main.GetComponent<Score_Management>().inisialCount==1){
						inisial_point.transform.position=new Vector3(inisial_point.transform.position.x,3,inisial_point.transform.position.z);

				}
				
				if(Camera.main.GetComponent<Score_Management>().inisialCount==2){
						inisial_point.transform.position=new Vector3(inisial_point.transform.position.x,5,inisial_point.transform.position.z);

				}
				
				if(Camera.main.GetComponent<Score_Management>().inisialCount==3){
						inisial_point.transform.position=new Vector3(inisial_point.transform.position.x,7,inisial_point.transform.position.z);

				}

			Instantiate(Blast,transform.position,Quaternion.identity);
			Instantiate(scoreDisplay,transform.position,Quaternion.identity);
						Instantiate(explosionSound,Camera.main.transform.position,Quaternion.identity);
		
			
			Camera.main.GetComponent<Score_Management>().ballCount++;
			directBonusHit=true;
				
			Camera.main.GetComponent<Score_Management>().Total_Score+=500;
			Invoke("false_time",0.3f);
			// Invoke runs on scaled time, so the 0.3 s delay at quarter speed lasts about 1.2 real
			// seconds before false_time sets 1.3.
			Time.timeScale=0.25f;
			bonusHit=false;
		}
		
	}
	
	
	void false_time(){
		Time.timeScale=1.3f;
	CancelInvoke("false_time");
	}
}
