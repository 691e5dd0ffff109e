/*
 * Applies one random colour from Colors to both the background sprite and the UI image.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObstacleColorBackGround : MonoBehaviour {

	public Color[] Colors;

	private int RandomColor;

	public SpriteRenderer Back01;
	public Image Back02;

	void Start () {

		RandomColor = Random.Range (0, Colors.Length);
		Back01.color = Colors [RandomColor];
		Back02.color = Colors [RandomColor];

	}
}
