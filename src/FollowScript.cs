/*
 * Each frame, copies the y position of the object named Follow and keeps its own x and z.
 */
using UnityEngine;

public class FollowScript : MonoBehaviour {

	private Transform Bar;

	public string Follow;

	void Start () {
	
		Bar = GameObject.Find (Follow).transform;

	}

	void Update () {

		transform.position = new Vector3 (transform.position.x, Bar.position.y, transform.position.z);
	
	}
}
