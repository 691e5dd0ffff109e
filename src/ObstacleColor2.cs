/*
 * Tints this object's own sprite with one colour chosen at random from Colors.
 */
using UnityEngine;

public class ObstacleColor2 : MonoBehaviour {

	public Color[] Colors;

	private int RandomColor;

	private SpriteRenderer Obstacle;

	void Start () {

		RandomColor = Random.Range (0, Colors.Length);
		Obstacle = GetComponent<SpriteRenderer> ();
		Obstacle.color = Colors [RandomColor];

	}

}
