/*
 * At start, picks one random entry from Colors, which must not be empty, and applies it to both
 * images and the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageColor : MonoBehaviour {

	public Color[] Colors;

	private int RandomColor;

	public Image Image1;
	public Image Image2;

	public Text Text1;

	void Start () {
	
		RandomColor = Random.Range (0, Colors.Length);
		Image1.color = Colors [RandomColor];
		Image2.color = Colors [RandomColor];
		Text1.color = Colors [RandomColor];

	}

}
