/*
 * Gives each game test a fresh starting state and helpers that build scene objects by hand. The
 * constructor resets the scene, quit flag, saved values, time scale and audio pause, so one test's
 * state cannot leak into the next. The helpers create objects, add components and fill their
 * public fields. Prefabs go through Engine.Prefab so they stay out of the scene and appear only as
 * clones from Instantiate.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test begins from an empty scene, cleared saved values and running time, and builds the
// objects that its scene would hold.
public abstract class GameTest {

	/// <summary>
	/// Time scale and audio pause are reset because a test may leave the game frozen and silent,
	/// and Engine.Step multiplies each frame's seconds by the time scale, so a zero would stop
	/// time.
	/// </summary>
	protected GameTest () {
		Application.LoadLevel ("");
		Application.quitAsked = false;
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1f;
		AudioListener.pause = false;
	}

	/// <summary>
	/// The Collider2D lets Touch pass this object as the other party of a contact.
	/// </summary>
	protected static GameObject Make (string name, string tag = "Untagged") {
		GameObject g = new GameObject (name) { tag = tag };
		g.AddComponent<Collider2D> ();
		return g;
	}

	protected static Text Label () { return new GameObject ("Label").AddComponent<Text> (); }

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

	/// <summary>
	/// Played clip names joined by spaces, e.g. "Jump Diamond" after those two plays, or an empty
	/// string if none played.
	/// </summary>
	protected static string Heard (AudioSource source) { return string.Join (" ", source.played.Select (c => c.name)); }

	protected static void Effects () {
		SpecialEffectsHelper effects = new GameObject ("SpecialEffectsHelper").AddComponent<SpecialEffectsHelper> ();
		effects.FailEffect = Engine.Prefab (new GameObject ("FailEffect")).AddComponent<ParticleSystem> ();
		effects.FailEffect2 = Engine.Prefab (new GameObject ("FailEffect2")).AddComponent<ParticleSystem> ();
		effects.FailEffect2.startLifetime = 2f;
	}

	// A track piece whose first grandchild, 10 units up, anchors the next piece.
	protected static GameObject Piece (string name) {
		GameObject piece = new GameObject (name);
		GameObject holder = new GameObject ("Holder");
		GameObject anchor = new GameObject ("Anchor");
		// The Holder and Anchor nesting matches SpawnBox's GetChild(0).GetChild(0) lookup. With
		// the anchor at (0,10), the first piece spawned from it is placed at (0,10).
		holder.transform.SetParent (piece.transform);
		anchor.transform.SetParent (holder.transform);
		anchor.transform.position = new Vector3 (0f, 10f);
		return piece;
	}

	protected static (RandomScript, RandomScriptObstacle) Spawners () {
		RandomScript track = new GameObject ("Track").AddComponent<RandomScript> ();
		track.Prefab0 = new [] { Engine.Prefab (Piece ("TrackPiece")) };
		track.CurrentPrefab = Piece ("FirstTrack");
		RandomScriptObstacle obstacles = new GameObject ("Obstacles").AddComponent<RandomScriptObstacle> ();
		obstacles.Prefab0 = new [] { Engine.Prefab (Piece ("ObstaclePiece")) };
		// With one prefab and a limit of 1, Random.Range(0, 1) always picks index 0.
		obstacles.RandomLimit = 1;
		obstacles.CurrentPrefab = Piece ("FirstObstacles");
		return (track, obstacles);
	}

	protected static StarScript Stars () {
		StarScript stars = Make ("Player", "Player").AddComponent<StarScript> ();
		stars.StarScoreText = Label ();
		stars.PlusOne = new GameObject ("PlusOne");
		stars.PlusOne.AddComponent<Animator> ();
		return stars;
	}

	protected static void Ads () {
		GameObject ads = new GameObject ("Ads");
		ads.AddComponent<AdmobAD> ();
		ads.AddComponent<AdInterstitial> ();
		ads.AddComponent<AdAppLovin> ();
	}

}
