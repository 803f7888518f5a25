/*
 * On mouse release, restores NorTexture and raises the volume one step through the main camera's
 * Volume_Control1.
 */
using UnityEngine;

public class VolumePlus_UP : MonoBehaviour {

	public  Texture NorTexture;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnMouseUp(){
		
		renderer.material.mainTexture = NorTexture;
		Camera.main.GetComponent<Volume_Control1>().Increase_Volume();
	}
}
