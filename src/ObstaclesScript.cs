/*
 * When an enabled shape flag meets an obstacle with that shape's tag, plays an explosion and a
 * fail sound, moves Player to SpawnPoint, and one second later freezes time and shows the retry
 * panel. RetryGame and MainMenu restore time before loading a scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ObstaclesScript : MonoBehaviour {

	public bool Triangle;
	public bool Square;
	public bool Circle;

	public GameObject Player;
	public Transform SpawnPoint;
	public GameObject RetryPanel;

	void OnTriggerEnter2D(Collider2D col) {

		// The three flags are checked independently, so an object with several flags set reacts to
		// each matching tag.
		if (Triangle == true) {

			if (col.tag == "ObstacleTirangle") {
		
				SpecialEffectsHelper.Instance.Explosion (transform.position);
				SoundEffectsHelper.Instance.MakeFailSound ();
				Player.transform.position = SpawnPoint.position;
				StartCoroutine (ShowRetryPanel ());
		
			}

		} 

		if (Square == true) {

			if (col.tag == "ObstacleSquare") {

				SpecialEffectsHelper.Instance.Explosion (transform.position);
				SoundEffectsHelper.Instance.MakeFailSound ();
				Player.transform.position = SpawnPoint.position;
				StartCoroutine (ShowRetryPanel ());

			}

		}

		if (Circle == true) {

			if (col.tag == "ObstacleCircle") {

				SpecialEffectsHelper.Instance.Explosion (transform.position);
				SoundEffectsHelper.Instance.MakeFailSound ();
				Player.transform.position = SpawnPoint.position;
				StartCoroutine (ShowRetryPanel ());

			}

		}

	}

	IEnumerator ShowRetryPanel() {

		// WaitForSeconds runs on scaled time, so it must finish before timeScale is set to 0
		// below.
		yield return new WaitForSeconds (1f);
		Time.timeScale = 0;
		RetryPanel.SetActive (true);

	}

	public void RetryGame() {

		Time.timeScale = 1;
		Application.LoadLevel ("StageScene");

	}

	public void MainMenu() {

		Time.timeScale = 1;
		Application.LoadLevel ("FirstScene");

	}

}
