/*
 * Keeps a sound on/off setting in PlayerPrefs under "sound_status" and mirrors it on the main
 * camera's audio, the "playsound" object's audio and the button's texture. Start applies the saved
 * value, and each left click that raycasts from cam onto a collider named "sound_btn" flips it,
 * updates audio and texture, and saves at once.
 */
using UnityEngine;

public class Sound_btn : MonoBehaviour {
	private Ray ray;
	public GameObject soundbutton;
	public Texture soundOff;
	public Texture soundOn;
	public bool soundstatus;
	public GameObject music;
	public Camera cam;
	void Start () {
		// A missing key reads as 1, so sound starts on until the player turns it off.
		if (PlayerPrefs.GetInt ("sound_status", 1) == 1) {
			soundstatus = true;
			soundbutton.renderer.material.mainTexture = soundOn;
			Camera.main.audio.mute = false;
			GameObject.Find("playsound").audio.mute = false;
			GameObject.Find("playsound").audio.Play();
				}else{
			Camera.main.audio.mute = true;
			GameObject.Find("playsound").audio.mute = true;
			soundstatus = false;
			soundbutton.renderer.material.mainTexture = soundOff;
			
			}
	
	
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			ray = cam.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit)) {
				// The hit is matched by collider name, so soundbutton is used only for its
				// texture.
				if (hit.collider.name == "sound_btn") {
                    if (soundstatus) {
                        Camera.main.audio.mute = true;
                        GameObject.Find("playsound").audio.mute = true;
                        // After Stop, the later Play restarts the track from its beginning.
                        GameObject.Find("playsound").audio.Stop();
                        soundstatus = false;
                        soundbutton.renderer.material.mainTexture = soundOff;
                        PlayerPrefs.SetInt("sound_status", 0);
                        PlayerPrefs.Save();
                        Debug.Log(soundstatus);
                    } else {
                        GameObject.Find("playsound").audio.Play();
                        GameObject.Find("playsound").audio.mute = false;
                        Camera.main.audio.mute = false;
                        soundstatus = true;
                        soundbutton.renderer.material.mainTexture = soundOn;
                        PlayerPrefs.SetInt("sound_status", 1);
                        PlayerPrefs.Save();
                    }
				}
			}
		}
	}
}
