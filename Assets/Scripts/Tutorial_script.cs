/*
 * Plays a looping three-image tutorial and starts the level when it is clicked. On first play,
 * Awake freezes the three running balls and disables their scripts and the star text; if the
 * tutorial was seen before, the object deactivates itself instead. The images cycle every 5.6 s (1
 * + 1.8 + 2.8). OnMouseDown saves the seen flag, sets time scale to 1.3 and releases everything.
 */
using UnityEngine;

public class Tutorial_script : MonoBehaviour {

	Ray ray;
	RaycastHit H;

	public GameObject[] Runningball; 
	public Texture Tutorial_Image1;
	public Texture Tutorial_Image2;
	public Texture Tutorial_Image3;
	public GameObject StarShow_text;

	void Awake()
	{
		if(PlayerPrefs.GetInt("TutorialSeen",0) == 1)
		{
			gameObject.SetActive(false);
		}
		else
		{
			// Runningball must hold at least three entries.
			Runningball[0].GetComponent<Rigidbody>().isKinematic = true;
			Runningball[1].GetComponent<Rigidbody>().isKinematic = true;
			Runningball[2].GetComponent<Rigidbody>().isKinematic = true;
			
			Runningball[0].GetComponent<running_ball>().enabled = false;
			Runningball[1].GetComponent<running_ball>().enabled = false;
			Runningball[2].GetComponent<running_ball>().enabled = false;
			
			StarShow_text.GetComponent<Star_text_Lerp>().enabled = false;
		}
	}
	// Use this for initialization
	void Start () {
        Invoke("tutorial1", 0.1f);
	}
	void tutorial1()
	{
		renderer.material.mainTexture = Tutorial_Image1;
		Invoke ("tutorial2",1f);
	}

	void tutorial2()
	{
		renderer.material.mainTexture = Tutorial_Image2;
		Invoke ("tutorial3",1.8f);
	}

	void tutorial3()
	{
		renderer.material.mainTexture = Tutorial_Image3;
		// Enables the collider that OnMouseDown needs for the click.
		collider.enabled = true;
		Invoke ("tutorial1",2.8f);
	}
		void OnMouseDown()
		{
		Time.timeScale = 1.3f;
			// Saved at once, so Awake skips the tutorial next time.
			PlayerPrefs.SetInt("TutorialSeen", 1);
			PlayerPrefs.Save();
		
		Runningball[0].GetComponent<Rigidbody>().isKinematic = false;
		Runningball[1].GetComponent<Rigidbody>().isKinematic = false;
		Runningball[2].GetComponent<Rigidbody>().isKinematic = false;
		
		Runningball[0].GetComponent<running_ball>().enabled = true;
		Runningball[1].GetComponent<running_ball>().enabled = true;
		Runningball[2].GetComponent<running_ball>().enabled = true;
		
		StarShow_text.GetComponent<Star_text_Lerp>().enabled = true;
		
		gameObject.SetActive(false);
		}
}
