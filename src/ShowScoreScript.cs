/*
 * Plays the ShowScore animation state on demand; Start must run before ShowScore.
 */
using UnityEngine;

public class ShowScoreScript : MonoBehaviour {
	Animator Anim;


	// Use this for initialization
	void Start () {
		Anim = GetComponent<Animator>();
	}
	public void ShowScore()
	{
		Anim.Play("ShowScore");
		
	}

}
