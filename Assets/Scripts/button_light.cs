/*
 * When a ball hits this button, it switches to the green texture and plays the two window
 * animations, which are stopped on Awake. It then disables its own collider so it fires only once.
 */
using UnityEngine;

public class button_light : MonoBehaviour {
	
	public GameObject Window_Right;
	public GameObject Window_Left;
	public Texture Green_Light;
	public Texture red_Light;
	// Use this for initialization
	void Awake () {
		Window_Right.animation.Stop("Right_window");
		Window_Left.animation.Stop("left_window");
	}
	void OnCollisionEnter(Collision C){
		if(C.gameObject.tag=="Ball"){
			renderer.material.mainTexture=Green_Light;
			Window_Right.animation.Play("Right_window");
			Window_Left.animation.Play("left_window");
			this.gameObject.collider.enabled=false;
			}	
		}
}
