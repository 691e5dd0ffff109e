/*
 * Jump sets velocity to jumpVelocity straight up, discarding any horizontal motion or fall speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour
{
	private Rigidbody2D myBody;
	public float jumpVelocity = 10f;

	void Start()
	{

		myBody = GetComponent <Rigidbody2D> ();

	}
   
	public void Jump()
	{
		
		myBody.velocity = jumpVelocity * Vector2.up;

	}
}
