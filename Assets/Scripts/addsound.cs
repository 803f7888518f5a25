/*
 * On start, assigns the Bgsound clip to the object's audio component and plays it.
 */
using UnityEngine;

public class addsound : MonoBehaviour {

public AudioClip Bgsound;
public static GameObject maincamera;
public AudioSource audioS;


	// Use this for initialization
   
	void Start () {
	
		audioS=GetComponent<AudioSource>();
		audio.clip=Bgsound;
		audio.Play();
	
	}
	
}
