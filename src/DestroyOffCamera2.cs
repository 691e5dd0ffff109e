/*
 * Arms itself when a Player-tagged collider touches it, then destroys its object once its screen
 * position falls below the bottom edge.
 */
using UnityEngine;

public class DestroyOffCamera2 : MonoBehaviour {

	public GameObject BigObstacle;

	private bool OutScreen;

	void Start () {
	
		OutScreen = false;

	}

	void OnTriggerEnter2D(Collider2D col) {

		if (col.tag == "Player") {

			OutScreen = true;
			print ("OffScreenActive");

		} 

	}

	void Update () {

		if (OutScreen) {

			Vector2 screenPoint = Camera.main.WorldToScreenPoint (transform.position);

			if (screenPoint.y < 0) {

				Destroy (gameObject);

			}

		}

	}

}
