using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test begins from an empty scene, cleared saved values and running time, and builds the
// objects that its scene would hold.
public abstract class GameTest {

	protected GameTest () {
		Application.LoadLevel ("");
		Application.quitAsked = false;
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1f;
		AudioListener.pause = false;
	}

	protected static GameObject Make (string name, string tag = "Untagged") {
		GameObject g = new GameObject (name) { tag = tag };
		g.AddComponent<Collider2D> ();
		return g;
	}

	// A contact, as the physics engine reports it to the object that is touched.
	protected static void Touch (GameObject touched, GameObject other) {
		touched.SendMessage ("OnTriggerEnter2D", other.GetComponent<Collider2D> ());
	}

	protected static AudioSource Sounds () {
		GameObject g = new GameObject ("SoundEffectsHelper");
		AudioSource source = g.AddComponent<AudioSource> ();
		SoundEffectsHelper sounds = g.AddComponent<SoundEffectsHelper> ();
		sounds.Fail = new AudioClip ("Fail");
		sounds.Switch = new AudioClip ("Switch");
		sounds.Diamond = new AudioClip ("Diamond");
		sounds.Jump = new AudioClip ("Jump");
		sounds.Button = new AudioClip ("Button");
		return source;
	}

	protected static string Heard (AudioSource source) { return string.Join (" ", source.played.Select (c => c.name)); }

}
