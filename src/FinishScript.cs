/*
 * On reaching a FinishLine trigger, shows the cover, waits one second, saves levelTag as unlocked,
 * and loads Level; Escape opens the menu and pauses time and audio.
 */
using UnityEngine;
using System.Collections;

public class FinishScript : MonoBehaviour {

	public GameObject Cover;
	public GameObject MainMenu;
	public GameObject RestartPanel;

	public string levelTag, Level;

	void OnTriggerEnter2D(Collider2D col) {

		if (col.tag == "FinishLine") {

			StartCoroutine (WinScreen ());
			Cover.SetActive (true);

		}

	}

	IEnumerator WinScreen() {

		yield return new WaitForSeconds (1f);
		PlayerPrefs.SetInt (levelTag, 1);
		Application.LoadLevel (Level);

	}

	void Update() {

		if (Input.GetKeyDown ("escape")) {

			MainMenu.SetActive (true);
			Time.timeScale = 0f;
			AudioListener.pause = true;

		}



	}

	/// <summary>
	/// Undoes the Escape pause by hiding the menu and restoring time and audio.
	/// </summary>
	public void MainMenuOff() {

		MainMenu.SetActive (false);
		Time.timeScale = 1;
		AudioListener.pause = false;


	}

}
