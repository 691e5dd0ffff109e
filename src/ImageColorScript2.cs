/*
 * At start, picks one random entry from Colors and paints both pause images with it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageColorScript2 : MonoBehaviour {

	public Color[] Colors;

	private int RandomColor;

	public Image PauseImage;
	public Image PauseImage2;

	void Start () {

		RandomColor = Random.Range (0, Colors.Length);
		PauseImage.color = Colors [RandomColor];
		PauseImage2.color = Colors [RandomColor];

	}
}
