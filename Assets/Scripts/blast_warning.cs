using UnityEngine;

public class blast_warning : MonoBehaviour {


	
	public GameObject warning;
	// Use this for initialization
	void Start () {
	
		// A stored 1 means the warning was already dismissed.
		if(PlayerPrefs.GetInt("Blast_Warning")==1){
		warning.SetActive(false);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Runs every frame, so the warning stays shown and time frozen until clicked.
		warning.SetActive(true);
		
		Time.timeScale=0;
				
	}
	
	
	void OnMouseDown(){
		
		// Saved so the warning is hidden on later launches.
		PlayerPrefs.SetInt("Blast_Warning",1);
		PlayerPrefs.Save ();
		warning.SetActive(false);
		Time.timeScale=1.3f;
		
		
		Debug.Log("press");
		
	}		
}
