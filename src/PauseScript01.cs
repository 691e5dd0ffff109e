/*
 * Plays animations on LoadingPanel: ShowLoading also restores normal time, and No plays ScaleOut1;
 * the animator stays off until first used.
 */
using UnityEngine;

public class PauseScript01 : MonoBehaviour {

	public GameObject LoadingPanel;

	private bool isPaused;
	private Animator anim;

	void Start () {

		anim = LoadingPanel.GetComponent<Animator>();
		anim.enabled = false;

	}

	public void ShowLoading() {

		anim.enabled = true;
		anim.Play ("ShowLoading");
		Time.timeScale = 1;

	}

	public void No() {

		anim.enabled = true;
		anim.Play ("ScaleOut1");

	}

}
