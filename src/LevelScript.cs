/*
 * Button handlers that load one of two scenes set by name, or quit the application.
 */
using UnityEngine;

public class LevelScript : MonoBehaviour {

	public string Level;
	public string Level2;

	public void NextLevel() {

		Application.LoadLevel (Level);

	}

	public void NextLevel2() {

		Application.LoadLevel (Level2);

	}

	public void QuitGame() {
		
		Application.Quit ();


	}

}
