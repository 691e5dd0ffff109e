/*
 * Each physics step, eases the camera toward the object tagged BigPlayer and can clamp it inside a
 * min/max box.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {

	private Vector2 velocity;

	public float smoothTimeY;
	public float smoothTimeX;

	private GameObject player;

	public bool bounds;

	public Vector3 mincameraPos;
	public Vector3 maxcameraPos;

	public float UP;

	void Start () {

		player = GameObject.FindGameObjectWithTag ("BigPlayer");
	
	}

	void FixedUpdate () {

		// SmoothDamp keeps each axis's speed in velocity between calls; a smaller smoothTime
		// catches up faster.
		float posX = Mathf.SmoothDamp (transform.position.x, player.transform.position.x, ref velocity.x, smoothTimeX);
		float posY = Mathf.SmoothDamp (transform.position.y, player.transform.position.y, ref velocity.y, smoothTimeY);

		transform.position = new Vector3 (posX, posY, transform.position.z);

		if (bounds) {

			// UP is added to y only when bounds is on, so the camera sits UP higher unless a limit
			// stops it.
			transform.position = new Vector3(Mathf.Clamp(transform.position.x, mincameraPos.x, maxcameraPos.x),
				Mathf.Clamp(transform.position.y + UP, mincameraPos.y, maxcameraPos.y),
				Mathf.Clamp(transform.position.z, mincameraPos.z, maxcameraPos.z));


		}
	}
}
