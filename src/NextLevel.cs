/*
 * Escape returns to StageScene; Next restores time and audio, then loads the named scene.
 */
using UnityEngine;

public class NextLevel : MonoBehaviour {
	
	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) {

			Application.LoadLevel ("StageScene");

		}
	
	}

	public void Next(string LoadLevel) {

		Time.timeScale = 1;
		AudioListener.pause = false;
		Application.LoadLevel (LoadLevel);

	}

}
