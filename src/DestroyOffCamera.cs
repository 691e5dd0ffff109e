using UnityEngine;

public class DestroyOffCamera : MonoBehaviour {

	void Update () {

		Vector2 vec2 = Camera.main.WorldToScreenPoint (transform.position);

		// Removed once above or below the screen; horizontal position is ignored.
		if (vec2.y > Screen.height || vec2.y < 0) {

			Destroy (gameObject);

		}
	
	}
}
