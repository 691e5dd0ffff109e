/*
 * Loads the saved master volume into the AudioListener and the slider at start; VolumeControl
 * stores each change straight away.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicScript : MonoBehaviour {

	public Slider Slider;

	public const float DefaultVolumeLevel = 0.5f;

	void Start () {

		// Uses 0.5 until a volume has been saved.
		AudioListener.volume = PlayerPrefs.HasKey("CurVol1") ? PlayerPrefs.GetFloat("CurVol1") : DefaultVolumeLevel;
		Slider.value = AudioListener.volume;

	}

	public void VolumeControl(float volume) {

		AudioListener.volume = volume;
		PlayerPrefs.SetFloat ("CurVol1", AudioListener.volume);
		PlayerPrefs.Save ();

	}

}
