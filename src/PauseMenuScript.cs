/*
 * Controls the pause panel: Escape or NewPause plays Show and stops time and audio, and Resume
 * reverses this, with isPaused blocking repeated calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseMenuScript : MonoBehaviour {

	public GameObject pauseMenuPanel;

	private Animator anim;
	private bool isPaused;

	void Start () {

		// timeScale keeps its value across scene loads, so without this a scene entered while
		// paused would stay frozen.
		Time.timeScale = 1;
		anim = pauseMenuPanel.GetComponent<Animator>();
		// The animator stays off until the first pause, so the panel does not animate at start.
		anim.enabled = false;

	}

	public void NewPause() {

		if (isPaused == false) {
			
			PauseGame ();
			AudioListener.pause = true;

		}

	}

	public void Update() {
		
		if (Input.GetKeyUp (KeyCode.Escape) && isPaused == false) {
			
            PauseGame();
			AudioListener.pause = true;

		}

	}

	public void PauseGame () {
		
		anim.enabled = true;
		anim.Play ("Show");
		isPaused = true;
		Time.timeScale = 0;

	}

	public void UnpauseGame () {
		
		isPaused = false;
		anim.Play ("Hide");
		Time.timeScale = 1;

	}

	public void Restart(string LoadLevel) {
		
		Application.LoadLevel (LoadLevel);
		AudioListener.pause = false;

	}

	public void ChangeScene(string LoadLevel) {

		Application.LoadLevel (LoadLevel);
		AudioListener.pause = false;

	}

	public void Exit() {
		
		Application.Quit ();

	}

	public void Resume() {
		
		if (isPaused == true) {

			UnpauseGame ();
			AudioListener.pause = false;
		
		}

	}

	public void VolumeControl(float volume) {

		GetComponent<AudioSource> ().volume = volume;
		// Saved under CurVol, a different key from the CurVol1 used for master volume.
		PlayerPrefs.SetFloat ("CurVol", GetComponent<AudioSource> ().volume);

	}

	public void DeleteLock() {

		PlayerPrefs.DeleteAll ();

	}

}
