/*
 * Applies one random colour from Colors to this object's sprite and three assigned sprites;
 * whatever was set in Obstacle is replaced by this object's own renderer.
 */
using UnityEngine;

public class ObstacleColor1 : MonoBehaviour {

	public Color[] Colors;

	private int RandomColor;

	public SpriteRenderer Obstacle;
	public SpriteRenderer Obstacle1;
	public SpriteRenderer Obstacle2;
	public SpriteRenderer Obstacle3;



	void Start () {

		RandomColor = Random.Range (0, Colors.Length);

		Obstacle = GetComponent<SpriteRenderer> ();
		Obstacle.color = Colors [RandomColor];
		Obstacle1.color = Colors [RandomColor];
		Obstacle2.color = Colors [RandomColor];
		Obstacle3.color = Colors [RandomColor];

	}

}
