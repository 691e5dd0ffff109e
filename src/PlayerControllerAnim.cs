/*
 * While SpeedEffect is set, each frame replaces the body's velocity with straight-up motion at
 * jumpVelocity; touching a SpeedEffect-tagged trigger plays the Speed animation state.
 */
using UnityEngine;


public class PlayerControllerAnim : MonoBehaviour
{
	Rigidbody2D myBody;
    Animator anim;
    public bool SpeedEffect;
	public float jumpVelocity = 30.0f;
	
	// Use this for initialization
	void Start ()
	{
		myBody = GetComponent<Rigidbody2D> ();
		anim = GetComponent<Animator> ();
	}

	void Update ()
	{
        if(SpeedEffect)
        {
		myBody.velocity = jumpVelocity * Vector2.up;  
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "SpeedEffect")
        {
            anim.Play("Speed");
        }
    }
}
