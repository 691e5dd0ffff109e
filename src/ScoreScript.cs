/*
 * Counts Switcher-tagged triggers as points, updating the in-game label and playing the switch
 * sound; a new best is saved to PlayerPrefs under HighScore and sent to the leaderboard. Start
 * loads the stored best, fills the four score labels, and gives three of them one shared random
 * color.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreScript : MonoBehaviour {
public static ScoreScript Instance;
	int CurrentScore;
	int HighScore;
	public Text CurrentScoreText;
	public Text CurrentScoreText2;
	public Text HighScoreText;
	public Text HighScoreText2;
	Text IngameScoreText;
	public Color[] Colors;
	int RandomColor;
	
	

	// Use this for initialization
	void Start () {
		Instance = this;
		IngameScoreText = GameObject.Find ("InGameScoreText").GetComponent<Text> ();
		HighScore = PlayerPrefs.GetInt ("HighScore", 0);
		EnterScore ();
		RandomColor = Random.Range(0, Colors.Length);
		CurrentScoreText.color=Colors[RandomColor];
		CurrentScoreText2.color=Colors[RandomColor];
		HighScoreText.color=Colors[RandomColor];
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag == "Switcher")
		{
			CurrentScore++;
			IngameScoreText.text = CurrentScore.ToString ();
			SoundEffectsHelper.Instance.MakeSwitchSound();
			// This runs on every point while the score beats the old best, e.g. past a best of 5,
			// scoring 6 then 7 saves and posts 6, then 7.
			if(CurrentScore > HighScore)
			{
				HighScore = CurrentScore;
				PlayerPrefs.SetInt ("HighScore", HighScore);
				PlayGamesScript.AddScoreToLeaderboard(
					"LEADERBOARD_ID_PLACEHOLDER", HighScore);
			}
			CurrentScoreText.text = CurrentScore.ToString ();
			CurrentScoreText2.text=CurrentScoreText.text;
			HighScoreText.text = HighScore.ToString ();
			HighScoreText2.text=HighScore.ToString();
		}
	}
	
	public void EnterScore()
	{
		CurrentScoreText.text = CurrentScore.ToString ();
		CurrentScoreText2.text=CurrentScoreText.text;
		HighScoreText.text = HighScore.ToString ();
		HighScoreText2.text=HighScore.ToString();
		
	}


}
