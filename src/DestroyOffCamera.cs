/*
 * Destroys its object once it moves above or below the main camera's view.
 */
using UnityEngine;

public class DestroyOffCamera : MonoBehaviour {

	void Update () {

		Vector2 screenPoint = Camera.main.WorldToScreenPoint (transform.position);

		if (screenPoint.y > Screen.height || screenPoint.y < 0) {

			Destroy (gameObject);

		}
	
	}
}
