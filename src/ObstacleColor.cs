/*
 * Paints this object's sprite and two other sprites with one random colour from Colors; the
 * Obstacle field is replaced by this object's own renderer.
 */
using UnityEngine;

public class ObstacleColor : MonoBehaviour {

	public Color[] Colors;

	private int RandomColor;

	public SpriteRenderer Obstacle;
	public SpriteRenderer Obstacle1;
	public SpriteRenderer Obstacle2;



	void Start () {
	
		RandomColor = Random.Range (0, Colors.Length);

		Obstacle = GetComponent<SpriteRenderer> ();
		Obstacle.color = Colors [RandomColor];
		Obstacle1.color = Colors [RandomColor];
		Obstacle2.color = Colors [RandomColor];

	}
	
}
