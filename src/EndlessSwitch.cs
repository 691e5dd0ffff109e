/*
 * On any trigger contact, asks RandomScript to spawn SpawnCount boxes, sets AnimState to 1, and
 * removes itself 0.2 seconds later.
 */
using UnityEngine;

public class EndlessSwitch : MonoBehaviour {

	private Animator animator;
	private int SpawnCount = 1;

	void Start () {

		animator = GetComponent<Animator> ();

	}

	void OnTriggerEnter2D(Collider2D target) {

		for (int i = 0; i < SpawnCount; i++) {

			RandomScript.Instance.SpawnBox ();

		}

		animator.SetInteger ("AnimState", 1);
		Destroy (gameObject, 0.2f);

	}

}
