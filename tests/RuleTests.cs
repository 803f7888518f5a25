/*
 * Checks gameplay rules end to end: each test loads a scene through the Scenes helpers, drives
 * input, collisions or zone entries, advances time with Scenes.Run or Host.Frame, then asserts on
 * physics, score, ad count, volume or saved choices. Score_Management.reference and
 * AdMobAndroid.interstitialsShown are static, so one test's assertions depend on what Scenes.Level
 * resets between levels.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : OverlayTest {
	[Fact]
	public void Throw_HoldPastLimitThrows_ReleaseWithoutAimDrops() {
		Scenes.Level(3);
		GameObject held = Find("Ball1"), dropped = Find("Ball2");
		Scenes.Press(held.transform.position);
		Host.pointer = new Vector3(0, 10, 0);
		Scenes.Run(0.4f);
		// Holding for 0.4 seconds throws the ball forward before any release.
		Assert.True(held.rigidbody.velocity.z > 0);
		Scenes.Release();
		Scenes.Press(dropped.transform.position);
		Scenes.Release();
		// A press away from the released ball must leave it untouched: at rest, not kinematic,
		// collider on and not flagged thrown.
		Scenes.Press(new Vector3(0, 10, 0));
		Scenes.Run(0.4f);
		Assert.Equal(new Vector3(), dropped.rigidbody.velocity);
		Assert.False(dropped.rigidbody.isKinematic);
		Assert.True(dropped.GetComponent<SphereCollider>().enabled);
		Assert.False(dropped.GetComponent<Ball_Status>().IsThrown);
	}

	[Fact]
	public void Zone_ScoresBlastAndBonusTinsNotHitDirectly_AndNoBallAfterSlope() {
		Scenes.Level(3);
		Scenes.Body("blast", "blast_tin", new Vector3(0, 5, 40)).AddComponent<Dotanator_blast>();
		GameObject slope = Scenes.Body("slope", "slope", new Vector3(0, -50, 40));
		Host.Frame(0.02f);
		// The blast tin is struck by a ball before it reaches the zone, and the test still expects
		// 400 for the two tins.
		Scenes.Hit(Find("blast"), Find("Ball2"));
		Scenes.IntoZone("blast", "bonus_tin");
		Assert.Equal(400, Score_Management.reference.Total_Score);
		// Ball1 touches the slope first, so its later zone entry leaves ballCount at 3.
		Find("Ball1").SendMessage("OnTriggerEnter", slope.collider);
		Scenes.IntoZone("Ball1");
		Assert.Equal(3, Score_Management.reference.ballCount);
	}

	[Theory]
	[InlineData(3, 3000)]
	[InlineData(2, 2000)]
	[InlineData(1, 1000)]
	[InlineData(0, 0)]
	public void Zone_LeftoverBallBonusOnce(int balls, int bonus) {
		Scenes.Level(balls);
		// The repeated tin1 entry and the later tin2 entry add nothing, so the base stays 600 and
		// the leftover-ball bonus is added once.
		Scenes.IntoZone("tin1", "tin2", "bonus_tin", "tin1");
		Scenes.Run(4);
		Scenes.IntoZone("tin2");
		Scenes.Run(4);
		Assert.Equal(600 + bonus, Score_Management.reference.Total_Score);
	}

	[Fact]
	public void Zone_InterstitialOnEveryThirdThousandOrTwoThousandBonus() {
		// These levels give bonuses of 3000, 2000, 1000 and 2000, so only the fourth level, the
		// third 3000 or 2000 bonus, shows an interstitial.
		foreach (int balls in new[] { 3, 2, 1, 2 }) {
			Assert.Equal(0, AdMobAndroid.interstitialsShown);
			Scenes.Level(balls);
			Scenes.IntoZone("tin1", "tin2", "bonus_tin");
			Scenes.Run(4);
		}
		Assert.Equal(1, AdMobAndroid.interstitialsShown);
	}

	[Fact]
	public void Level_LostByBallsOrDangerTin_NotCarriedToNextLevel() {
		Scenes.Level(1);
		Scenes.IntoZone("Ball1");
		Assert.True(Score_Management.reference.lose);
		Assert.False(Camera.main.GetComponent<Throw_ball>().enabled);
		for (int knocked = 0; knocked < 2; knocked++) {
			// Reloading must clear the lose flag from the previous pass, which the next assertion
			// checks.
			Scenes.Level(3);
			Scenes.Body("danger", "danger", new Vector3(0, 5, 40)).AddComponent<danger_hit>();
			Host.Frame(0.02f);
			Assert.False(Score_Management.reference.lose);
			// Pass 0 loses by a ball hitting the danger tin, pass 1 by the tin entering the zone.
			if (knocked == 1) {
				Scenes.IntoZone("danger");
			} else {
				Scenes.Hit(Find("danger"), Find("Ball1"));
			}
			Assert.True(Score_Management.reference.lose);
		}
	}

	[Fact]
	public void Volume_CappedAtTenFlooredAtZero() {
		Scenes.MainPage();
		Volume_Control1 volume = Camera.main.GetComponent<Volume_Control1>();
		Scenes.Click(Find("volume_plus"));
		Assert.Equal(10, volume.Current_Volume);
		// Eleven clicks from 10 check that the volume stops at 0.
		for (int i = 0; i < 11; i++) {
			Scenes.Click(Find("volume_minus"));
		}
		Assert.Equal(0, volume.Current_Volume);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(volume.DisableColor, volume.Color_Object[0].renderer.material.color);
	}

	[Fact]
	public void SavedChoices_TutorialAndBlastWarningNotShownAgain() {
		PlayerPrefs.SetInt("TutorialSeen", 1);
		Tutorial_script tutorial = Tutorial();
		Assert.False(tutorial.gameObject.activeSelf);
		// With the tutorial marked seen, the first running ball still gets velocity (5, 0, 0).
		Assert.Equal(new Vector3(5, 0, 0), tutorial.Runningball[0].rigidbody.velocity);
		PlayerPrefs.SetInt("Blast_Warning", 1);
		Assert.False(BlastWarning().activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LooseOnHit_JointKeptOnOtherLevels_SlopeFrees() {
		Application.LoadLevel(1);
		GameObject part = new GameObject("part"), slid = new GameObject("slid");
		part.transform.parent = slid.transform.parent = new GameObject("holder").transform;
		part.AddComponent<ConfigurableJoint>();
		part.AddComponent<Transform_null>();
		slid.AddComponent<Transform_null>();
		Host.Frame(0.02f);
		// On this level a ball hit detaches the part but leaves its joint in place.
		Scenes.Hit(part, new GameObject("ball") { tag = "Ball" });
		Scenes.Hit(slid, new GameObject("slope") { tag = "slope" });
		Assert.Null(part.transform.parent);
		Assert.NotNull(part.GetComponent<ConfigurableJoint>());
		Assert.Null(slid.transform.parent);
	}
}
