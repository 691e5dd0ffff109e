/*
 * The first instance plays and survives scene loads; the static flag makes later copies destroy
 * themselves.
 */
using UnityEngine;

public class MusicInScene : MonoBehaviour {

	private static bool AudioBegin = false;

	void Awake () {
	
		if (!AudioBegin) {

			GetComponent<AudioSource> ().Play ();
			DontDestroyOnLoad (gameObject);
			AudioBegin = true;


		} else {

			DestroyImmediate (gameObject);

		}

	}

}
