/*
 * Loads the scene named Stage as soon as this object starts.
 */
using UnityEngine;

public class LoadStageScene : MonoBehaviour {

	public string Stage;

	void Start () {

		Application.LoadLevel (Stage);

	}

}
