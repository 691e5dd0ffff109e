/*
 * Restores normal time and audio before loading a named scene, or quits.
 */
using UnityEngine;

public class LoadLevelScript : MonoBehaviour {

	public void Restart(string LoadLevel) {

		Time.timeScale = 1;
		AudioListener.pause = false;
		Application.LoadLevel (LoadLevel);

	}

	public void Exit() {

		Application.Quit ();
		print ("Exit");

	}

}
