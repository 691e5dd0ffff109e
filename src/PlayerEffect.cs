/*
 * Drives the player's jumps and boosts: Jump sets an upward velocity of OriginalJump and plays the
 * jump sound, while a SpeedEffect trigger launches the body at jumpVelocity, switches the Player's
 * collider, consumes the pickup and hides Click until EndBoost restores both.
 */
using UnityEngine;
using System.Collections;

public class PlayerEffect : MonoBehaviour 
{
	Rigidbody2D myBody;
	public float jumpVelocity = 25.0f;
    public float OriginalJump = 10.0f;
    public GameObject Player;
    Collider2D m_Collider;
    public GameObject Click;



    // Use this for initialization
    void Start () 
	{
		myBody = GetComponent<Rigidbody2D> ();
        // myBody is this object's body, but the collider is taken from the separate Player object.
        m_Collider = Player.GetComponent<Collider2D>();
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "SpeedEffect")
        {
            myBody.velocity = jumpVelocity * Vector2.up;
            m_Collider.enabled = !m_Collider.enabled;
            // EndBoost turns the collider back on and shows Click again after 0.6 s.
            StartCoroutine(EndBoost());
            Destroy(col.gameObject);
            Click.SetActive(false);
        }

		
	}
	IEnumerator EndBoost()
	{
        yield return new WaitForSeconds(0.6f);
        m_Collider.enabled = true;
        Click.SetActive(true);    
    }

    public void Jump()
    {
     myBody.velocity = OriginalJump * Vector2.up;
     SoundEffectsHelper.Instance.MakeJumpSound();
    }



}
