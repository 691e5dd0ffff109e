/*
 * When the player passes through, sets the player's Animator "Random" integer to ShapeNumber,
 * tints its sprite, spawns one box and one obstacle, and destroys Switcher.
 */
using UnityEngine;

public class Respawn3Script : MonoBehaviour {
	Animator anim;
	public GameObject Switcher;
	GameObject Player;
	public int ShapeNumber;
	public Color[] Colors;
	int RandomColor;
	SpriteRenderer PlayerSprite;
	int SpawnCount=1;



	// Use this for initialization
	void Start () {
		Player = GameObject.Find ("Player");
		anim = Player.GetComponent<Animator>();
		PlayerSprite = Player.GetComponent<SpriteRenderer>();
		// Picked once, so each pass through this object uses the same color; Colors must not be
		// empty.
		RandomColor = Random.Range(0, Colors.Length);
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag == "Player")
		{
			anim.SetInteger ("Random", ShapeNumber);
			PlayerSprite.color=Colors[RandomColor];
			print ("Done");
			for (int a = 0 ; a<SpawnCount; a++)
			{
				RandomScript.Instance.SpawnBox();
				RandomScriptObstacle.Instance.SpawnBox();
			}
			Destroy(Switcher);
		}
	}
}
