using UnityEngine;

public class ball_count : MonoBehaviour {
	
	public bool ballHit;

	// Use this for initialization
	void Start () {
	ballHit=true;
		}
	void OnTriggerEnter(Collider col){
		
		
			// Clears ballHit once, on the first slope trigger.
			if((col.collider.tag=="slope")&&(ballHit)){
				
				ballHit=false;
				
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		
		
		
		// Stops throwing as soon as the round is won or lost.
		if((Score_Management.reference.win)||(Score_Management.reference.lose)){
				Camera.main.GetComponent<Throw_ball>().enabled=false;
			
		}
		
	}
}
