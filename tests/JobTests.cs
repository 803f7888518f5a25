/*
 * Runs the game's scripts one fact at a time. Each fact builds a scene with the Scenes or
 * OverlayTest helpers and drives it with Host.Frame steps, pointer presses, and collisions or
 * trigger entries sent with SendMessage. It then reads the result back from component fields,
 * static counters and PlayerPrefs. The expected numbers follow from the stub maths; for example,
 * AddForce adds the force times 0.02 to velocity.
 */
using UnityEngine;
using Xunit;

/// <summary>One test a job of ../shared/jobs.md, through the game's scripts on the engine stand-in.</summary>
public class JobTests : OverlayTest {
	[Fact]
	public void Job01_Start() {
		Scenes.First();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal("Main page", Application.loadedLevelName);
	}

	[Fact]
	public void Job02_ThrowABall() {
		Scenes.Level(3);
		GameObject ball = Find("Ball1"), other = Find("Ball2");
		// Pressing on Ball1 is expected to freeze Ball2 at once, making it kinematic with its
		// SphereCollider off.
		Scenes.Press(ball.transform.position);
		Assert.True(other.rigidbody.isKinematic);
		Assert.False(other.GetComponent<SphereCollider>().enabled);
		Host.pointer = new Vector3(0, 10, 0);
		Host.Frame(0.1f);
		Scenes.Release();
		// The drag ends at pointer (0, 10) and the main camera sits at the origin, so its ray runs
		// along +z from (0, 10, 0) and first meets Tin_Collider's near face at z = 30 - 1/2 =
		// 29.5. Force_Forward 1000 and Force_Up 200 become 20 and 4 after AddForce's 0.02 step.
		Vector3 aim = (new Vector3(0, 10, 29.5f) - ball.transform.position).normalized;
		Near(aim * 20 + new Vector3(0, 4, 0), ball.rigidbody.velocity);
		Assert.True(ball.GetComponent<Ball_Status>().IsThrown);
		Assert.True(other.rigidbody.isKinematic);
		// Ball2 stays frozen right after the throw and is expected to be released within 0.2 s,
		// slightly above its start at (4, -5, 5).
		Scenes.Run(0.2f);
		Assert.False(other.rigidbody.isKinematic);
		Assert.True(other.GetComponent<SphereCollider>().enabled);
		Near(new Vector3(4, -4.99f, 5), other.transform.position);
	}

	[Fact]
	public void Job03_KnockDownScoring() {
		Scenes.Level(3);
		// The expected 400 comes from tin1's direct hit scoring 200, its zone entry adding
		// nothing, and tin2 scoring 200 once although it enters twice. Ball1 also enters twice but
		// takes only one ball off the three.
		Scenes.Hit(Find("tin1"), Find("Ball1"));
		Scenes.IntoZone("tin1", "tin2", "tin2", "Ball1", "Ball1");
		Assert.Equal(400, Score_Management.reference.Total_Score);
		Assert.Equal(2, Score_Management.reference.ballCount);
	}

	[Fact]
	public void Job04_LeftoverBallBonusAndInterstitial() {
		// adCount starts at 2; with it, this level's bonuses are expected to show exactly one
		// interstitial.
		Score_Management.adCount = 2;
		Scenes.Level(1);
		Score_Management score = Score_Management.reference;
		// The bonus tin's hit is expected to add 500 and an extra ball, raising ballCount from 1
		// to 2.
		Scenes.Hit(Find("bonus_tin"), Find("Ball1"));
		Assert.Equal(500, score.Total_Score);
		Assert.Equal(2, score.ballCount);
		Scenes.IntoZone("bonus_tin", "tin1", "tin1");
		Scenes.Run(4);
		// tin1 enters the zone twice but scores once, so 500 + 200 = 700; one tin still counts as
		// standing, so the level is not won yet.
		Assert.Equal(700, score.Total_Score);
		Assert.Equal(1, score.tinCount);
		Assert.False(score.win);
		Scenes.IntoZone("tin2", "tin1");
		Assert.Equal(0, score.tinCount);
		Assert.True(score.win);
		// After the win the score is expected to keep rising with time: 900 after two seconds and
		// 2900 four seconds later.
		Scenes.Run(2);
		Assert.Equal(900, score.Total_Score);
		Scenes.Run(4);
		Assert.Equal(2900, score.Total_Score);
		Assert.Equal(1, AdMobAndroid.interstitialsShown);
	}

	[Fact]
	public void Job05_WinLoseStopThrowing() {
		Scenes.Level(1);
		Scenes.IntoZone("tin1", "tin2", "bonus_tin");
		Assert.True(Score_Management.reference.win);
		Assert.False(Score_Management.reference.lose);
		// Stars are Mathf.Min(ballCount + 1, 3); one unthrown ball gives min(2, 3) = 2.
		Assert.Equal(2, Score_Management.reference.Current_Level_Stars);
		Assert.False(Camera.main.GetComponent<Throw_ball>().enabled);
	}

	[Fact]
	public void Job06_BonusTin() {
		Scenes.Level(1);
		Score_Management score = Score_Management.reference;
		Scenes.Hit(Find("bonus_tin"), Find("Ball1"));
		// The extra ball is a copy of the far-off "extra ball", carrying the "(Clone)" suffix that
		// Instantiate adds. It is expected at inisial_points, which then moves up by 2.
		GameObject extra = Find("extra ball(Clone)");
		Near(new Vector3(-6, 1, 5), extra.transform.position);
		Assert.Equal(3, Find("inisial_points").transform.position.y);
		Assert.Contains(extra, Camera.main.GetComponent<Throw_ball>().Total_Balls);
		Assert.Equal(2, score.ballCount);
		Assert.Equal(500, score.Total_Score);
		Assert.NotNull(Find("blank(Clone)"));
		// A bonus hit is expected to slow time to a quarter. A second hit on the same tin adds no
		// score, and after 1.3 s of frames time runs at 1.3.
		Assert.Equal(0.25f, Time.timeScale);
		Scenes.Hit(Find("bonus_tin"), Find("Ball1"));
		Assert.Equal(500, score.Total_Score);
		Scenes.Run(1.3f);
		Assert.Equal(1.3f, Time.timeScale);
	}

	[Fact]
	public void Job07_BlastTin() {
		Scenes.Level(3);
		// The blast at x = 0 is 2 away from tin1 and tin2, so each gets 500 × (1 - 2/3) ≈ 167, a
		// velocity change of about 3.3 away from it. bonus_tin's box starts at x = 5.5, beyond
		// OverlapSphere's radius of 3, so it stays still.
		GameObject blast = Scenes.Body("blast", "blast_tin", new Vector3(0, 5, 40));
		blast.AddComponent<Dotanator_blast>();
		Host.Frame(0.02f);
		Scenes.Hit(blast, Find("Ball1"));
		Assert.True(Find("tin1").rigidbody.velocity.x < 0);
		Assert.True(Find("tin2").rigidbody.velocity.x > 0);
		Assert.Equal(new Vector3(), Find("bonus_tin").rigidbody.velocity);
		Assert.Equal(200, Score_Management.reference.Total_Score);
	}

	[Fact]
	public void Job08_NextLevelButtonByStars() {
		Scenes.Level(1);
		GameObject next11 = new GameObject("next 11"), next21 = new GameObject("next 21");
		new GameObject("stars 11").AddComponent<Starcollect_11thi20>().nextbtn = next11;
		new GameObject("stars 21").AddComponent<Starcollect_21thi30>().nextbtn = next21;
		// Both next buttons are expected hidden after the first frame; after the two-star win only
		// the first counter's button shows.
		Host.Frame(0.02f);
		Assert.False(next11.activeSelf);
		Scenes.IntoZone("tin1", "tin2", "bonus_tin");
		Assert.True(next11.activeSelf);
		Assert.False(next21.activeSelf);
	}

	[Fact]
	public void Job09_MasterVolume() {
		Scenes.MainPage();
		GameObject minus = Find("volume_minus");
		Scenes.Press(minus.transform.position);
		// Holding the minus button shows Downimages, and releasing it shows UpImages, one step
		// down from full volume to 0.9.
		Assert.Same(minus.GetComponent<Volumeminus_Down>().Downimages, minus.renderer.material.mainTexture);
		Scenes.Release();
		Assert.Same(minus.GetComponent<Volumeminus_UP>().UpImages, minus.renderer.material.mainTexture);
		Assert.Equal(0.9f, AudioListener.volume);
		// Loading the main page again builds a new Volume_Control1, so step 9 must come from state
		// kept across the load: bar 9 keeps its color and bar 10 shows DisableColor.
		Scenes.MainPage();
		Volume_Control1 volume = Camera.main.GetComponent<Volume_Control1>();
		Assert.Equal(9, volume.Current_Volume);
		Assert.Equal(volume.volumeColor[8], volume.Color_Object[8].renderer.material.color);
		Assert.Equal(volume.DisableColor, volume.Color_Object[9].renderer.material.color);
		Scenes.Click(Find("volume_plus"));
		Assert.Equal(10, volume.Current_Volume);
		Assert.Equal(volume.volumeColor[9], volume.Color_Object[9].renderer.material.color);
		// After plus, full volume is expected to be stored under Set_volume as 1.
		Assert.Equal(1f, PlayerPrefs.GetFloat("Set_volume"));
	}

	[Fact]
	public void Job10_SoundOnOff() {
		Scenes.MainPage();
		Scenes.Click(Find("sound_btn"));
		// Muting is expected on both the camera's and the music's AudioSource and stops the music.
		// The reloaded page keeps the mute and shows soundOff until the next click turns sound
		// back on.
		Assert.True(Camera.main.audio.mute);
		Assert.True(Find("playsound").audio.mute);
		Assert.False(Find("playsound").audio.isPlaying);
		Scenes.MainPage();
		Sound_btn sound = Camera.main.GetComponent<Sound_btn>();
		Assert.True(Camera.main.audio.mute);
		Assert.Same(sound.soundOff, Find("sound_btn").renderer.material.mainTexture);
		Scenes.Click(Find("sound_btn"));
		Assert.False(Find("playsound").audio.mute);
		Assert.True(Find("playsound").audio.isPlaying);
		Assert.Same(sound.soundOn, Find("sound_btn").renderer.material.mainTexture);
	}

	[Fact]
	public void Job11_BackgroundMusic() {
		GameObject music = new GameObject("music");
		music.AddComponent<AudioSource>();
		// addsound is expected to put Bgsound on its object's AudioSource and start it within one
		// frame.
		AudioClip clip = music.AddComponent<addsound>().Bgsound = new AudioClip();
		Host.Frame(0.02f);
		Assert.Same(clip, music.audio.clip);
		Assert.True(music.audio.isPlaying);
	}

	[Fact]
	public void Job12_Tutorial() {
		Tutorial_script tutorial = Tutorial();
		GameObject ball = tutorial.Runningball[2];
		// Half a second in, the first image shows. The first tap keeps the overlay up with the
		// running balls frozen and the star text off.
		Scenes.Run(0.5f);
		Assert.Same(tutorial.Tutorial_Image1, tutorial.renderer.material.mainTexture);
		Scenes.Click(tutorial.gameObject);
		Assert.True(tutorial.gameObject.activeSelf);
		Assert.True(ball.rigidbody.isKinematic);
		Assert.False(tutorial.StarShow_text.GetComponent<Star_text_Lerp>().enabled);
		// After 2.5 more seconds the third image is expected. The second tap closes the overlay,
		// sets the balls running at running_ball's Start_Velocity and sets time to 1.3.
		Scenes.Run(2.5f);
		Assert.Same(tutorial.Tutorial_Image3, tutorial.renderer.material.mainTexture);
		Scenes.Click(tutorial.gameObject);
		Assert.False(tutorial.gameObject.activeSelf);
		Assert.False(ball.rigidbody.isKinematic);
		Assert.Equal(new Vector3(5, 0, 0), ball.rigidbody.velocity);
		Assert.True(tutorial.StarShow_text.GetComponent<Star_text_Lerp>().enabled);
		Assert.Equal(1.3f, Time.timeScale);
	}

	[Fact]
	public void Job13_BlastWarning() {
		GameObject warning = BlastWarning();
		// The warning is expected to pause time at 0 from its first frame; a tap hides it and sets
		// time to 1.3.
		Assert.Equal(0, Time.timeScale);
		Assert.True(warning.activeSelf);
		Scenes.Click(warning);
		Assert.False(warning.activeSelf);
		Assert.Equal(1.3f, Time.timeScale);
	}

	[Fact]
	public void Job14_StarText() {
		GameObject star = new GameObject("star text");
		star.transform.localPosition = new Vector3(0, 5, 0);
		star.AddComponent<Star_text_Lerp>();
		// The star text is expected to go below -9 within 4.9 s and come back above 4 five seconds
		// later.
		Scenes.Run(4.9f);
		Assert.True(star.transform.localPosition.y < -9);
		Scenes.Run(5);
		Assert.True(star.transform.localPosition.y > 4);
	}

	[Fact]
	public void Job15_MovingStands() {
		GameObject across = new GameObject("stand x"), upDown = new GameObject("stand y"), still = new GameObject("stand still");
		// Only movers tagged Animation_obj are expected to move their stand between -5 and 5:
		// along x for animation_obj and along y for Up_Down_animation. The untagged mover leaves
		// its stand at the origin.
		animation_obj mover = new GameObject("mover x") { tag = "Animation_obj" }.AddComponent<animation_obj>();
		mover.stand1 = across;
		mover.Left_Pos = -5; mover.Right_Pos = 5; mover.Speed = 10; mover.Delay = 2; mover.StartDelay = 1;
		Up_Down_animation lift = new GameObject("mover y") { tag = "Animation_obj" }.AddComponent<Up_Down_animation>();
		lift.stand1 = upDown;
		lift.Left_Pos = -5; lift.Right_Pos = 5; lift.Speed = 10; lift.Delay = 2; lift.StartDelay = 1;
		animation_obj untagged = new GameObject("mover untagged").AddComponent<animation_obj>();
		untagged.stand1 = still;
		untagged.Right_Pos = 5; untagged.Speed = 10;
		Scenes.Run(0.9f);
		Assert.Equal(new Vector3(5, 0, 0), across.transform.position);
		Assert.Equal(new Vector3(0, 5, 0), upDown.transform.position);
		Scenes.Run(2);
		Assert.Equal(-5, across.transform.position.x);
		Assert.Equal(-5, upDown.transform.position.y);
		Scenes.Run(1.5f);
		Assert.Equal(5, across.transform.position.x);
		Assert.Equal(new Vector3(), still.transform.position);
	}

	[Fact]
	public void Job16_LooseOnHit() {
		Application.LoadLevel(38);
		GameObject part = new GameObject("part");
		part.transform.parent = new GameObject("holder").transform;
		part.AddComponent<ConfigurableJoint>();
		part.AddComponent<Transform_null>();
		Host.Frame(0.02f);
		// A ball's hit is expected to detach the part from its holder and remove its
		// ConfigurableJoint.
		Scenes.Hit(part, new GameObject("ball") { tag = "Ball" });
		Assert.Null(part.transform.parent);
		Assert.Null(part.GetComponent<ConfigurableJoint>());
	}

	[Fact]
	public void Job17_LightButtonAndWindows() {
		GameObject right = new GameObject("Window_Right"), left = new GameObject("Window_Left");
		right.AddComponent<Animation>().Play("Right_window");
		left.AddComponent<Animation>().Play("left_window");
		GameObject button = Scenes.Body("light", "Untagged", new Vector3(0, 0, 10));
		button.AddComponent<Renderer>();
		button_light light = button.AddComponent<button_light>();
		light.Window_Right = right;
		light.Window_Left = left;
		light.Green_Light = new Texture();
		Host.Frame(0.02f);
		// Both animations were started above, yet after the button's first frame they are expected
		// to be stopped. They play again only on a ball's hit, which also shows Green_Light and
		// turns off the button's collider.
		Assert.False(right.animation.IsPlaying("Right_window"));
		Scenes.Hit(button, new GameObject("ball") { tag = "Ball" });
		Assert.True(right.animation.IsPlaying("Right_window"));
		Assert.True(left.animation.IsPlaying("left_window"));
		Assert.Same(light.Green_Light, button.renderer.material.mainTexture);
		Assert.False(button.collider.enabled);
	}

	[Fact]
	public void Job18_NextButtonAndAdvertPage() {
		GameObject cam = Scenes.Camera("Level");
		// Camera_UI is untagged, so Camera.main still returns the level's camera, whose
		// AudioSource is expected to play the button sound.
		new GameObject("Camera_UI").AddComponent<Camera>();
		GameObject page = new GameObject("advert page");
		GameObject next = Scenes.Body("next_btn", "Untagged", new Vector3(0, 0, 10));
		next.AddComponent<Renderer>();
		advortise_page advert = next.AddComponent<advortise_page>();
		advert.AdvortisePage = page;
		advert.image1 = new Texture();
		advert.image2 = new Texture();
		advert.buttonsound = new AudioClip();
		Host.Frame(0.02f);
		Assert.False(page.activeSelf);
		// Pressing is expected to open the advert page, set time to 1.3 and show image2; releasing
		// goes back to image1.
		Scenes.Press(next.transform.position);
		Assert.True(page.activeSelf);
		Assert.Equal(1.3f, Time.timeScale);
		Assert.Same(advert.buttonsound, cam.audio.clip);
		Assert.True(cam.audio.isPlaying);
		Assert.Same(advert.image2, next.renderer.material.mainTexture);
		Scenes.Release();
		Assert.Same(advert.image1, next.renderer.material.mainTexture);
	}

	[Fact]
	public void Job19_Banner() {
		// The GameTest constructor does not reset the banner fields, so the id is cleared here to
		// show that bannerAd sets it.
		AdMobAndroid.bannerAdUnitId = null;
		new GameObject("banner").AddComponent<bannerAd>();
		Host.Frame(0.02f);
		Assert.NotNull(AdMobAndroid.bannerAdUnitId);
		Assert.Equal(AdMobAndroidAd.Banner, AdMobAndroid.bannerType);
		Assert.Equal(AdMobAdPlacement.BottomCenter, AdMobAndroid.bannerPlacement);
	}
}
