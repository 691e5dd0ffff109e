using UnityEngine;

/// <summary>
/// Same as Respawn3Script, but spawns only an obstacle piece.
/// </summary>
public class RespawnScript : MonoBehaviour {
	Animator anim;
	public GameObject Switcher;
	GameObject Player;
	public int ShapeNumber;
	public Color[] Colors;
	int RandomColor;
	SpriteRenderer S;
	int Num=1;



	// Use this for initialization
	void Start () {
		Player = GameObject.Find ("Player");
		anim = Player.GetComponent<Animator>();
		S = Player.GetComponent<SpriteRenderer>();
		// Picked once per switch. An empty Colors array throws on trigger.
		RandomColor = Random.Range(0, Colors.Length);
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag == "Player")
		{
			anim.SetInteger ("Random", ShapeNumber);
			S.color=Colors[RandomColor];
			print ("Done");
			for (int a = 0 ; a<Num; a++)
			{
				RandomScriptObstacle.Instance.SpawnBox();
			}
			Destroy(Switcher);
		}
	}
}
