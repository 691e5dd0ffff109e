/*
 * On touching an ObstacleTirangle-tagged trigger, shows an explosion, moves the player back to
 * SpawnPoint, and one second later opens RestartPanel and freezes time and audio.
 */
using UnityEngine;
using System.Collections;

public class SpawnScript : MonoBehaviour {

	public GameObject Player;
	public Transform SpawnPoint;
	public GameObject RestartPanel;


	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.tag == "ObstacleTirangle")
		{
			SpecialEffectsHelper.Instance.Explosion( transform.position );
			Player.transform.position = SpawnPoint.position;
			StartCoroutine(ShowRestartPanel());
		}
	}

	IEnumerator ShowRestartPanel()
	{
		yield return new WaitForSeconds(1);
		RestartPanel.SetActive (true);
		Time.timeScale = 0;
		AudioListener.pause=true;
	}	


}
