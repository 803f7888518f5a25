/*
 * Shows DownTexture on this object's material when the mouse is pressed on it.
 */
using UnityEngine;

public class VolumePlus_DOWN : MonoBehaviour {
	
	public  Texture DownTexture;
	public AudioClip buttonSound;
	// Use this for initialization
	void Start () {
		
	}
	 void OnMouseDown(){
		renderer.material.mainTexture = DownTexture;
	}
}
