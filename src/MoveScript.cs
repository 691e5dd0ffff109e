/*
 * Moves its object along its local right axis at speed units per second.
 */
using UnityEngine;

public class MoveScript : MonoBehaviour {

	public float speed;

	private Vector3 Dir;

	void Start () {
	
		Dir = Vector3.right;

	}


	void Update () {

		transform.Translate (Dir * speed * Time.deltaTime);
	
	}
}
