/*
 * Scores objects entering this trigger and, once all tins are down, awards a bonus for the balls
 * left. OnTriggerEnter adds 200 points for tagged objects whose hit flag is set and direct-hit
 * flag is clear. It also lowers the ballCount and tinCount kept on the main camera's
 * Score_Management, and schedules BallReScore 3 s after tinCount reaches zero while hit is true.
 * BallReScore pays 1000 to 3000 points by ball count and may show an interstitial ad.
 */
using UnityEngine;
using System.Collections.Generic;

public class TinScoreManager : MonoBehaviour {
	public Transform scoreInstantiate;
	public bool twoThousand;
	public bool oneThousand;
	public bool threeThousand;

	public Transform remainingScore2000;
	public Transform remainingScore1000;
	public Transform remainingScore3000;

	public Transform extra_Ball_point;

	public int BallRemainigscore;
	/// <summary>
	/// Cleared when a bonus is paid; with CancelInvoke dropping any other pending call, this
	/// component pays at most one bonus.
	/// </summary>
	public bool hit;
	public bool ballHit;
	// The tins this zone has already counted down.
	private List<GameObject> Down_Tins = new List<GameObject>();

	void Start () {
		AdMobAndroid.requestInterstital("ca-app-pub-0000000000000000/0000000000");
		hit = true;
	}

	void OnTriggerEnter(Collider C)
	{ 
		// Each scoring check clears the object's flag, so it scores again only if that flag is set
		// once more.
		if(C.gameObject.tag=="Player" && C.collider.GetComponent<tin>().hit && !C.collider.GetComponent<tin>().DirectHit)
		{
		Camera.main.GetComponent<Score_Management>().Total_Score +=200;
		Instantiate(scoreInstantiate,C.transform.position,Quaternion.identity);
			C.collider.GetComponent<tin>().hit = false;
		}
		// A ball entering with ballHit set costs one ball, and the flag is then cleared.
		if(C.gameObject.tag == "Ball" && C.collider.GetComponent<ball_count>().ballHit)
		{
			Camera.main.GetComponent<Score_Management>().ballCount--;
			C.collider.GetComponent<ball_count>().ballHit = false;
		}
		if(C.gameObject.tag=="blast_tin" && C.collider.GetComponent<Dotanator_blast>().hitBlast && !C.collider.GetComponent<Dotanator_blast>().Directhit)
		{
		Camera.main.GetComponent<Score_Management>().Total_Score +=200;
		Instantiate(scoreInstantiate,C.transform.position,Quaternion.identity);
			C.collider.GetComponent<Dotanator_blast>().hitBlast =false;
		}
		if(C.gameObject.tag=="extra_ball" && C.collider.GetComponent<bonus_tin>().bonusHit && !C.collider.GetComponent<bonus_tin>().directBonusHit)
		{
		Camera.main.GetComponent<Score_Management>().Total_Score +=200;
		Instantiate(scoreInstantiate,C.transform.position,Quaternion.identity);
			C.collider.GetComponent<bonus_tin>().bonusHit = false;
		}
		if(C.gameObject.tag=="danger" && C.collider.GetComponent<danger_hit>().DangerHit && !C.collider.GetComponent<danger_hit>().DirectDangerHit)
		{
			
			// Sets only a static flag on danger_hit; the score is untouched.
			danger_hit.dangerZone =true;
		}

		// Each tin, blast tin or bonus tin lowers tinCount the first time it enters, hit directly or not.
		if((C.gameObject.tag=="Player"||C.gameObject.tag=="blast_tin"||C.gameObject.tag=="extra_ball") && !Down_Tins.Contains(C.gameObject))
		{
			// The list, not the object's flags, stops one object lowering tinCount twice.
			Down_Tins.Add(C.gameObject);
			Camera.main.GetComponent<Score_Management>().tinCount--;
		}

		// Checked on every entry, balls included, so several calls may be pending; each waits 3 s.
		if(Camera.main.GetComponent<Score_Management>().tinCount==0 && hit)
		{
			Invoke("BallReScore",3f);
		}
	}
	void BallReScore()
	{
		// Exactly one flag is set from ballCount: 3, 2 or 1. Any other count pays nothing and
		// leaves hit true. E.g. ballCount 2 adds 2000 to Total_Score.
		if(Camera.main.GetComponent<Score_Management>().ballCount==3)
	{threeThousand =true;
		oneThousand =false;
		twoThousand = false;
	}
		if(Camera.main.GetComponent<Score_Management>().ballCount==2)
	{twoThousand=true;
		oneThousand = false;
		threeThousand = false;
	}
		if(Camera.main.GetComponent<Score_Management>().ballCount==1)
	{oneThousand =true;
		twoThousand = false;
		threeThousand = false;
	}

		if(threeThousand)
		{
			Instantiate(remainingScore3000,extra_Ball_point.transform.position,Quaternion.identity);
			BallRemainigscore =3000;
			Camera.main.GetComponent<Score_Management>().Total_Score +=BallRemainigscore;
			threeThousand =false;
			hit =false;
			CancelInvoke("BallReScore");
		}
		if(twoThousand)
		{
			Instantiate(remainingScore2000,extra_Ball_point.transform.position,Quaternion.identity);
			BallRemainigscore =2000;
			Camera.main.GetComponent<Score_Management>().Total_Score +=BallRemainigscore;
			oneThousand =false;
			hit =false;
			CancelInvoke("BallReScore");
			// Only the 2000 and 1000 awards count toward the ad; on the third one the interstitial
			// shows and the static counter resets to 0.
			Score_Management.adCount ++;
			if(Score_Management.adCount==3)
			{
				AdMobAndroid.displayInterstital();
				Score_Management.adCount = 0;
			}
		}
		if(oneThousand)
		{
			Instantiate(remainingScore1000,extra_Ball_point.transform.position,Quaternion.identity);
			BallRemainigscore =1000;
			Camera.main.GetComponent<Score_Management>().Total_Score +=BallRemainigscore;
			twoThousand=false;
			hit =false;
			Score_Management.adCount ++;
			if(Score_Management.adCount==3)
			{
				AdMobAndroid.displayInterstital();
				Score_Management.adCount = 0;
			}
			CancelInvoke("BallReScore");
		}
	}
}
