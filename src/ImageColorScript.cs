/*
 * Gives PauseImage one colour picked at random from Colors when the scene starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageColorScript : MonoBehaviour {

	public Color[] Colors;

	private int RandomColor;

	public Image PauseImage;

	void Start () {

		RandomColor = Random.Range (0, Colors.Length);
		PauseImage.color = Colors [RandomColor];

	}
}
