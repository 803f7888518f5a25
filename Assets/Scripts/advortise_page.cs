/*
 * Handles clicks on the next button seen through the UI camera: a hit plays the click sound on the
 * main camera, shows the pressed texture and the advertise page, and releasing the mouse restores
 * the normal texture.
 */
using UnityEngine;

public class advortise_page : MonoBehaviour {

	Ray ray;
	RaycastHit H;
	public Camera cam;
	public GameObject maincamera;
	public AudioClip buttonsound;
	public Texture image1;
	public Texture image2;
	public GameObject AdvortisePage;
	public GameObject winnerPage;
	

	void Awake(){
	maincamera=GameObject.Find("Main Camera");
	cam = GameObject.Find("Camera_UI").camera;
	AdvortisePage.SetActive(false);
   }
	

// Update is called once per frame
	void Update () {

	  if(Input.GetKeyDown(KeyCode.Mouse0)){
		ray = cam.ScreenPointToRay(Input.mousePosition);
		// Only the nearest collider hit counts, so if it is not named next_btn the click is
		// ignored.
		if((Physics.Raycast(ray, out H))&&(H.collider.name=="next_btn")){
				
			Time.timeScale=1.3f;
			maincamera.GetComponent<AudioSource>().audio.clip=buttonsound;
			maincamera.GetComponent<AudioSource>().audio.Play ();
			renderer.material.mainTexture=image2;
   			AdvortisePage.SetActive(true);
				
		   }
		}
		if(Input.GetKeyUp(KeyCode.Mouse0)){
   			renderer.material.mainTexture=image1;
   				
		}
	
    }
}
