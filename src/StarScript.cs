/*
 * Keeps a persistent star count: a Star trigger adds one, saves it, plays the diamond sound and
 * sets the +1 animation to state 1, which leaving any trigger sets to 2. Six unlock methods spend
 * a fixed number of stars to mark a character owned under a configured PlayerPrefs key and remove
 * its lock object. TimeToShOwAds counts calls in two saved counters and shows an interstitial or
 * AppLovin ad when either reaches its threshold.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarScript : MonoBehaviour {
	int StarScore;
	public Text StarScoreText;
	GameObject[] StarObject;
	public GameObject PlusOne;
	Animator Anim;
    public int PlayTime;
    public int PlayTime2;
    public int TimeToAds;
    public int TimeToApplovin;


	// Use this for initialization
	void Start () {
		// The zero assignments are replaced at once by the saved values, which also default to 0
		// when a key is absent.
		StarScore = 0;
		StarScore = PlayerPrefs.GetInt("StarScore",0);

        PlayTime = 0;
        PlayTime = PlayerPrefs.GetInt("PlayTime",0);

        PlayTime2 = 0;
        PlayTime2 = PlayerPrefs.GetInt("PlayTime2",0);

        EnterScore();
		Anim=PlusOne.GetComponent<Animator>();
	}

	void OnTriggerEnter2D(Collider2D col)
	{
        if (col.tag == "Star")
        {
            Anim.SetInteger("AnimState", 1);
            StarScore++;
            StarScoreText.text = StarScore.ToString();
            SoundEffectsHelper.Instance.MakeDiamondSound();
            PlayerPrefs.SetInt("StarScore", StarScore);
            Destroy(col.gameObject);
        }
	}

	/// <summary>
	/// Fires on leaving any trigger, not only stars, so the animation goes to state 2 after each.
	/// </summary>
	void OnTriggerExit2D(Collider2D col)
	{
		Anim.SetInteger("AnimState",2);
	}


	public void EnterScore()
	{
		StarScoreText.text = StarScore.ToString ();
	} 

	/// <summary>
	/// PlayerPrefs keys set to 1 when the matching character is unlocked; the LockCharacter objects
	/// are the overlays removed on purchase.
	/// </summary>
	public string levelTag0;
    public string levelTag1;
    public string levelTag2;
    public string levelTag3;
    public string levelTag4;
    public string levelTag5;
    public GameObject LockCharacter0;
    public GameObject LockCharacter1;
    public GameObject LockCharacter2;
	public GameObject LockCharacter3;
	public GameObject LockCharacter4;
	public GameObject LockCharacter5;
	/// <summary>
	/// Costs 2 stars, e.g. 5 stars leaves 3 saved and levelTag0 set to 1; with fewer stars nothing
	/// changes.
	/// </summary>
	public void UnlockCharacter0()
	{
		if (StarScore >= 2) 
		{
			StarScore = StarScore-2;
			PlayerPrefs.SetInt("StarScore",StarScore);
			
			PlayerPrefs.SetInt(levelTag0,1);
			
			Destroy (LockCharacter0);
		}
	}
	/// <summary>
	/// The other unlocks follow the same steps at 50, 100, 200, 500 and 1000 stars.
	/// </summary>
	public void UnlockCharacter1()
	{
        if (StarScore >= 50)
        {
            StarScore = StarScore - 50;
            PlayerPrefs.SetInt("StarScore", StarScore);
            
            PlayerPrefs.SetInt(levelTag1, 1);
            
            Destroy(LockCharacter1);
        }
    }
    public void UnlockCharacter2()
    {
        if (StarScore >= 100)
        {
            StarScore = StarScore - 100;
            PlayerPrefs.SetInt("StarScore", StarScore);
            
            PlayerPrefs.SetInt(levelTag2, 1);
            
            Destroy(LockCharacter2);
        }
    }
    public void UnlockCharacter3()
    {
        if (StarScore >= 200)
        {
            StarScore = StarScore - 200;
            PlayerPrefs.SetInt("StarScore", StarScore);
            
            PlayerPrefs.SetInt(levelTag3, 1);

            Destroy(LockCharacter3);
        }
    }
    public void UnlockCharacter4()
    {
        if (StarScore >= 500)
        {
            StarScore = StarScore - 500;
            PlayerPrefs.SetInt("StarScore", StarScore);

            PlayerPrefs.SetInt(levelTag4, 1);

            Destroy(LockCharacter4);
        }
    }
    public void UnlockCharacter5()
    {
        if (StarScore >= 1000)
        {
            StarScore = StarScore - 1000;
            PlayerPrefs.SetInt("StarScore", StarScore);

            PlayerPrefs.SetInt(levelTag5, 1);

            Destroy(LockCharacter5);
        }
    }


    /// <summary>
    /// Both counters persist across sessions, so ads are paced by total calls, e.g. with TimeToAds
    /// 3 the third, sixth and ninth calls show the interstitial.
    /// </summary>
    public void TimeToShOwAds()
    {
        PlayTime++;
            PlayerPrefs.SetInt("PlayTime",PlayTime);

        PlayTime2++;
        PlayerPrefs.SetInt("PlayTime2",PlayTime2);

        if (PlayTime == TimeToAds)
		{ 
			// Resets the counter to zero and saves it before showing the ad.
			PlayTime = PlayTime-TimeToAds;
            PlayerPrefs.SetInt("PlayTime",PlayTime);
			AdInterstitial.Instance. ShowInterstitial();
		}

        if (PlayTime2 == TimeToApplovin)
        {
            // PlayTime2 wraps back to zero every TimeToApplovin calls, and the AppLovin ad shows.
            PlayTime2 = PlayTime2 - TimeToApplovin;
            PlayerPrefs.SetInt("PlayTime2", PlayTime2);
            AdAppLovin.Instance.AppLovinShow();
        }
        


    }
}
