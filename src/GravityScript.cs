/*
 * Each call negates gravityScale, which flips the direction gravity pulls.
 */
using UnityEngine;

public class GravityScript : MonoBehaviour {

	public void MovePlayer() {
		
		GetComponent<Rigidbody2D> ().gravityScale *= -1;

	}

}
