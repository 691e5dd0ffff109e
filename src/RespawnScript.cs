using UnityEngine;

/// <summary>
/// On the player passing through, sets the Animator "Random" integer to ShapeNumber, applies a
/// color chosen once in Start, spawns SpawnCount obstacles (one) and destroys Switcher; Colors must
/// be non-empty.
/// </summary>
public class RespawnScript : MonoBehaviour {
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
				RandomScriptObstacle.Instance.SpawnBox();
			}
			Destroy(Switcher);
		}
	}
}
