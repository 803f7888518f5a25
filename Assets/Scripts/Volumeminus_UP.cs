/*
 * On mouse release, restores UpImages and lowers the volume one step through the main camera's
 * Volume_Control1.
 */
using UnityEngine;

public class Volumeminus_UP : MonoBehaviour {
	
	public  Texture UpImages;
	// Use this for initialization
	void Start () {
		
	}
	void OnMouseUp(){
		
		renderer.material.mainTexture = UpImages;
		Camera.main.GetComponent<Volume_Control1>().Decrease_Volume();
	}
	
}
