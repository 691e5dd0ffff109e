/*
 * Undoes the game-over pause by restoring time and audio, then reloads StageScene.
 */
using UnityEngine;

public class RestartScript : MonoBehaviour {



	public void RetryGame()
	{
		Time.timeScale = 1;
		AudioListener.pause=false;

		Application.LoadLevel("StageScene");
	}
}
