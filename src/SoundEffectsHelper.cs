/*
 * Scene-wide access point for one-shot sound effects: Awake caches the AudioSource and publishes
 * itself as Instance, and each Make…Sound method plays its clip once at full volume, overlapping
 * any sound already playing.
 */
using UnityEngine;

//SoundEffectsHelper מטפל בהשמעת כל הייפקטים בסביבת המשחק

public class SoundEffectsHelper : MonoBehaviour
{

    public static SoundEffectsHelper Instance;
    public AudioClip Fail;
    public AudioClip Switch;
    public AudioClip Diamond;
    public AudioClip Jump;
    public AudioClip Button;
    AudioSource Source;

	void Awake()
    {
		Source = GetComponent<AudioSource> ();
        // A second copy only logs an error; the newest one still takes over Instance.
        if(Instance != null)
        {
            Debug.LogError("Multiple instances of SoundEffectsHelper!");
        }

        Instance = this; 
    }


    public void MakeFailSound()
    {
        Source.PlayOneShot(Fail, 1f);
    }

    public void MakeSwitchSound()
    {
        Source.PlayOneShot(Switch, 1f);
    }
    public void MakeDiamondSound()
    {
        Source.PlayOneShot(Diamond, 1f);
    }

    public void MakeJumpSound()
    {
        Source.PlayOneShot(Jump, 1f);
    }

    public void MakeButtonSound()
    { 
     Source.PlayOneShot(Button, 1f); 
    }


}
