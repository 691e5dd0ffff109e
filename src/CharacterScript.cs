/*
 * Keeps exactly one child model active, chosen by the saved "Character" index; SelectCharacter
 * switches to another child and saves the choice.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterScript : MonoBehaviour {

	private List<GameObject> Models;
	private int SelectionIndex;

	void Start () 
	{

		// When the key is unset this is 0, so the first child is shown.
		SelectionIndex = PlayerPrefs.GetInt ("Character");

		Models = new List<GameObject> ();

		foreach (Transform _Character in transform) 
		{

			Models.Add (_Character.gameObject);
			_Character.gameObject.SetActive (false);

		}

		Models [SelectionIndex].SetActive (true);
		 
	}

	public void SelectCharacter(int index)
	{


		if (index == SelectionIndex) 
		{

			return;

		}

		// Out-of-range indices are ignored, so the current model and the saved value stay
		// unchanged.
		if (index < 0 || index >= Models.Count) 
		{

			return;

		}

		Models [SelectionIndex].SetActive (false);
		SelectionIndex = index;
		Models [SelectionIndex].SetActive (true);

		PlayerPrefs.SetInt ("Character", SelectionIndex);

		SoundEffectsHelper.Instance.MakeButtonSound ();

	}

	void Update () {
	
	}

}
