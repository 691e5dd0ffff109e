/*
 * On touching a SpeedEffect-tagged object, plays SpeedTouch and destroys that object.
 */
using UnityEngine;

public class DisableColliderScript : MonoBehaviour {

	private Animator anim;

	void Start () {

		anim = GetComponent<Animator> ();

	}

	void OnTriggerEnter2D(Collider2D col) {

		if (col.tag == "SpeedEffect") {

			anim.Play ("SpeedTouch");

			Destroy (col.gameObject);

		}

	}

}
