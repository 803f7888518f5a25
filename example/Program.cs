// The start: does the Unity engine's part on its stand-in (stubs/) and plays the game from its first
// scene. There are no scene files, so the scenes are built here as they would hold their objects;
// textures, clips and prefabs are blank placeholders.
using System;
using UnityEngine;

Scenes.First();
Console.WriteLine("Start: screen sleep " + Screen.sleepTimeout + ", level asked for \"" + Application.loadedLevelName + "\"");

Scenes.MainPage();
Scenes.Click(GameObject.Find("volume_minus"));
Scenes.Click(GameObject.Find("sound_btn"));
Console.WriteLine("Main page: volume step " + Camera.main.GetComponent<Volume_Control1>().Current_Volume
	+ ", listener volume " + AudioListener.volume + ", sound muted " + GameObject.Find("playsound").audio.mute);

Scenes.Level(3);
GameObject ball = GameObject.Find("Ball1");
Scenes.Throw(ball);
Console.WriteLine("Thrown: Ball1 velocity " + ball.rigidbody.velocity);
Scenes.Hit(GameObject.Find("tin1"), ball);
Scenes.Hit(GameObject.Find("bonus_tin"), ball);
Scenes.IntoZone("tin1", "tin2", "bonus_tin", "Ball1");
Scenes.Run(4);
Score_Management score = Score_Management.reference;
Console.WriteLine("Level: score " + score.Total_Score + ", balls left " + score.ballCount + ", win " + score.win + ", stars " + score.Current_Level_Stars);

/// <summary>The scenes as the engine would load them, and the device's part.</summary>
public static class Scenes {
	public static void First() {
		Application.LoadLevel(0);
		new GameObject("PlayVideo").AddComponent<PlayVideo>();
		Host.Frame(0.02f);
	}

	public static void MainPage() {
		GameObject cam = Camera("Main page");
		Volume_Control1 volume = cam.AddComponent<Volume_Control1>();
		volume.DisableColor = new Color(0.5f, 0.5f, 0.5f);
		volume.volumeColor = new System.Collections.Generic.List<Color>();
		volume.Color_Object = new System.Collections.Generic.List<GameObject>();
		for (int i = 0; i < 10; i++) {
			volume.volumeColor.Add(new Color(0, 1, i / 10f));
			GameObject bar = new GameObject("bar" + (i + 1));
			bar.AddComponent<Renderer>();
			volume.Color_Object.Add(bar);
		}
		GameObject music = new GameObject("playsound");
		music.AddComponent<AudioSource>();
		music.AddComponent<addsound>().Bgsound = new AudioClip();
		Sound_btn sound = cam.AddComponent<Sound_btn>();
		sound.soundbutton = Button("sound_btn", 0);
		sound.soundOn = new Texture();
		sound.soundOff = new Texture();
		sound.music = music;
		sound.cam = cam.camera;
		GameObject plus = Button("volume_plus", 3);
		plus.AddComponent<VolumePlus_DOWN>().DownTexture = new Texture();
		plus.AddComponent<VolumePlus_UP>().NorTexture = new Texture();
		GameObject minus = Button("volume_minus", -3);
		minus.AddComponent<Volumeminus_Down>().Downimages = new Texture();
		minus.AddComponent<Volumeminus_UP>().UpImages = new Texture();
		Host.Frame(0.02f);
	}

	/// <summary>A level with its balls Ball1 to BallN in front of Tin_Collider, two tins and a bonus
	/// tin behind it, and the knock-down zone.</summary>
	public static void Level(int balls) {
		GameObject cam = Camera("Level");
		cam.AddComponent<Score_Management>().ballCount = balls;
		Throw_ball thrower = cam.AddComponent<Throw_ball>();
		thrower.Cam = cam.camera;
		thrower.Direction_Vector = new GameObject("Direction_Vector").transform;
		thrower.Force_Forward = 1000;
		thrower.Force_Up = 200;
		for (int i = 1; i <= balls; i++) {
			Ball("Ball" + i, new Vector3(i * 2, -5, 5));
		}
		Body("Tin_Collider", "Untagged", new Vector3(0, 0, 30)).GetComponent<BoxCollider>().size = new Vector3(100, 100, 1);
		Body("tin1", "Player", new Vector3(-2, 5, 40)).AddComponent<tin>();
		Body("tin2", "Player", new Vector3(2, 5, 40)).AddComponent<tin>();
		GameObject blank = new GameObject("blank");
		bonus_tin bonus = Body("bonus_tin", "extra_ball", new Vector3(6, 5, 40)).AddComponent<bonus_tin>();
		bonus.Blast = bonus.scoreDisplay = bonus.explosionSound = blank.transform;
		bonus.inisialball = Ball("extra ball", new Vector3(0, -1000, 0)).transform;
		new GameObject("inisial_points").transform.position = new Vector3(-6, 1, 5);
		TinScoreManager zone = new GameObject("zone").AddComponent<TinScoreManager>();
		zone.scoreInstantiate = zone.remainingScore1000 = zone.remainingScore2000 = zone.remainingScore3000 = blank.transform;
		zone.extra_Ball_point = blank.transform;
		Host.Frame(0.02f);
	}

	/// <summary>Presses on the ball, drags over Tin_Collider for a tenth of a second, and releases.</summary>
	public static void Throw(GameObject ball) {
		Press(ball.transform.position);
		Host.pointer = new Vector3(0, 10, 0);
		Host.Frame(0.1f);
		Release();
	}

	/// <summary>What physics would send when the ball hits the object.</summary>
	public static void Hit(GameObject target, GameObject ball) {
		target.SendMessage("OnCollisionEnter", new Collision(ball));
		Host.Frame(0.02f);
	}

	/// <summary>What physics would send when the objects fall into the knock-down zone.</summary>
	public static void IntoZone(params string[] names) {
		foreach (string name in names) {
			GameObject.Find("zone").SendMessage("OnTriggerEnter", GameObject.Find(name).collider);
		}
		Host.Frame(0.02f);
	}

	public static void Click(GameObject target) {
		Press(target.transform.position);
		Release();
	}

	public static void Press(Vector3 at) {
		Host.pointer = at;
		Host.held = true;
		Host.Frame(0.02f);
	}

	public static void Release() {
		Host.held = false;
		Host.Frame(0.02f);
	}

	/// <summary>Frames of 0.02 s for that many seconds.</summary>
	public static void Run(float seconds) {
		for (float t = 0; t < seconds; t += 0.02f) {
			Host.Frame(0.02f);
		}
	}

	/// <summary>Loads the level with its Main Camera.</summary>
	public static GameObject Camera(string level) {
		Application.LoadLevel(level);
		GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		return cam;
	}

	static GameObject Button(string name, float x) {
		GameObject button = Body(name, "Untagged", new Vector3(x, 0, 10));
		button.AddComponent<Renderer>();
		return button;
	}

	public static GameObject Ball(string name, Vector3 at) {
		GameObject ball = new GameObject(name) { tag = "Ball" };
		ball.transform.position = at;
		ball.AddComponent<SphereCollider>();
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Ball_Status>();
		ball.AddComponent<ball_count>();
		return ball;
	}

	public static GameObject Body(string name, string tag, Vector3 at) {
		GameObject body = new GameObject(name) { tag = tag };
		body.transform.position = at;
		body.AddComponent<BoxCollider>();
		body.AddComponent<Rigidbody>();
		return body;
	}
}
