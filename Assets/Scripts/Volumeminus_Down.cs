/*
 * Shows Downimages on this object's material when the mouse is pressed on it.
 */
using UnityEngine;

public class Volumeminus_Down : MonoBehaviour {
	
	public  Texture Downimages;
	public AudioClip buttonSound;
	// Use this for initialization
	void Start () {
		
	}
	void OnMouseDown(){
		renderer.material.mainTexture = Downimages;
	}
}
