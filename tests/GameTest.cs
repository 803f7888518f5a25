using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene, with nothing saved and time at normal speed.</summary>
public abstract class GameTest {
	protected GameTest() {
		Application.LoadLevel("");
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Screen.sleepTimeout = 0;
		AudioListener.volume = 1;
		Host.held = false;
		Host.Frame(0);
		Score_Management.adCount = 0;
		AdMobAndroid.interstitialsShown = 0;
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static void Near(Vector3 expected, Vector3 actual) {
		Assert.True((expected - actual).magnitude < 0.001f, "expected " + expected + ", got " + actual);
	}
}

/// <summary>Scenes that only the tests load, built as their levels would hold them.</summary>
public abstract class OverlayTest : GameTest {
	/// <summary>The tutorial overlay holding three running balls and the star text.</summary>
	protected static Tutorial_script Tutorial() {
		Scenes.Camera("Level");
		GameObject overlay = Scenes.Body("tutorial", "Untagged", new Vector3(0, 0, 10));
		overlay.collider.enabled = false;
		overlay.AddComponent<Renderer>();
		Tutorial_script tutorial = overlay.AddComponent<Tutorial_script>();
		tutorial.Tutorial_Image1 = new Texture();
		tutorial.Tutorial_Image2 = new Texture();
		tutorial.Tutorial_Image3 = new Texture();
		tutorial.Runningball = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			tutorial.Runningball[i] = Scenes.Body("running" + i, "Untagged", new Vector3(i * 2, -5, 5));
			tutorial.Runningball[i].AddComponent<running_ball>().Start_Velocity = new Vector3(5, 0, 0);
		}
		tutorial.StarShow_text = new GameObject("star text");
		tutorial.StarShow_text.AddComponent<Star_text_Lerp>();
		Host.Frame(0.02f);
		return tutorial;
	}

	protected static GameObject BlastWarning() {
		Scenes.Camera("Level");
		GameObject warning = Scenes.Body("warning", "Untagged", new Vector3(0, 0, 10));
		warning.AddComponent<blast_warning>().warning = warning;
		Host.Frame(0.02f);
		return warning;
	}
}
