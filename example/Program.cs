// The engine's part, for one short run: builds the objects that the stage scene would hold, then
// steps frames and gives taps and contacts to the game's scripts, printing what a player would see
// and hear. Saved values are kept in the PlayerPrefs file, so the next run goes on from this one.
using System;
using System.Linq;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;

static class Program {

	/// <summary>
	/// Shared by Main and Show: Show reads the sound list, the score and star labels and the retry
	/// panel after each step of the run.
	/// </summary>
	static AudioSource sounds;
	static ScoreScript score;
	static StarScript stars;
	static GameObject retryPanel;

	static void Main () {
		// Each AddComponent runs the script's Awake at once, so the ad and Play Games services are
		// set up before the first frame is stepped.
		GameObject services = new GameObject ("Services");
		services.AddComponent<AdmobAD> ();
		services.AddComponent<AdInterstitial> ();
		services.AddComponent<AdAppLovin> ();
		services.AddComponent<PlayGamesScript> ();

		GameObject helpers = new GameObject ("Helpers");
		sounds = helpers.AddComponent<AudioSource> ();
		SoundEffectsHelper sfx = helpers.AddComponent<SoundEffectsHelper> ();
		sfx.Fail = new AudioClip ("fail");
		sfx.Switch = new AudioClip ("switch");
		sfx.Diamond = new AudioClip ("diamond");
		sfx.Jump = new AudioClip ("jump");
		sfx.Button = new AudioClip ("button");
		SpecialEffectsHelper effects = helpers.AddComponent<SpecialEffectsHelper> ();
		// Prefab takes the effect out of the live scene, so GameObject.Find ("FailEffect") in the
		// crash step below only finds a clone made by an explosion.
		effects.FailEffect = Engine.Prefab (new GameObject ("FailEffect")).AddComponent<ParticleSystem> ();
		effects.FailEffect2 = Engine.Prefab (new GameObject ("FailEffect2")).AddComponent<ParticleSystem> ();

		// The player is a child of the object tagged BigPlayer, so moving that object moves the
		// player; the camera follower tracks this tagged object.
		GameObject big = new GameObject ("BigPlayer") { tag = "BigPlayer" };
		GameObject player = Contact ("Player", "Player");
		player.transform.SetParent (big.transform);
		Rigidbody2D body = player.AddComponent<Rigidbody2D> ();
		player.AddComponent<Animator> ();
		SpriteRenderer sprite = player.AddComponent<SpriteRenderer> ();
		PlayerEffect tap = player.AddComponent<PlayerEffect> ();
		tap.Player = player;
		tap.Click = new GameObject ("Click");
		GravityScript gravity = player.AddComponent<GravityScript> ();

		new GameObject ("InGameScoreText").AddComponent<Text> ();
		// One palette shared by ScoreScript and the shape switch, so the colour printed after the
		// shape switch is one of these two.
		Color[] colors = { new Color (1f, 0.8f, 0f), new Color (0f, 0.7f, 1f) };
		score = player.AddComponent<ScoreScript> ();
		score.CurrentScoreText = Label ();
		score.CurrentScoreText2 = Label ();
		score.HighScoreText = Label ();
		score.HighScoreText2 = Label ();
		score.Colors = colors;
		stars = player.AddComponent<StarScript> ();
		stars.StarScoreText = Label ();
		stars.PlusOne = new GameObject ("PlusOne");
		stars.PlusOne.AddComponent<Animator> ();
		stars.TimeToAds = 3;
		stars.TimeToApplovin = 5;

		retryPanel = new GameObject ("RetryPanel");
		// Hidden at the start; the crash shows it only after a delay, which is why ten frames are
		// stepped after the contact below.
		retryPanel.SetActive (false);
		ObstaclesScript crash = player.AddComponent<ObstaclesScript> ();
		crash.Triangle = true;
		crash.Player = player;
		crash.SpawnPoint = new GameObject ("SpawnPoint").transform;
		crash.RetryPanel = retryPanel;
		RestartScript restart = retryPanel.AddComponent<RestartScript> ();

		GameObject camera = new GameObject ("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera> ();
		CameraFollow follow = camera.AddComponent<CameraFollow> ();
		follow.smoothTimeX = follow.smoothTimeY = 0.2f;

		RandomScript track = new GameObject ("TrackSpawner").AddComponent<RandomScript> ();
		// Each piece's anchor sits 10 units above the piece, so the first switch moves the next
		// track piece and the next obstacles to (0, 10).
		track.Prefab0 = new [] { Engine.Prefab (Piece ("Track")) };
		track.CurrentPrefab = Piece ("FirstTrack");
		RandomScriptObstacle obstacles = new GameObject ("ObstacleSpawner").AddComponent<RandomScriptObstacle> ();
		obstacles.Prefab0 = new [] { Engine.Prefab (Piece ("Triangles")), Engine.Prefab (Piece ("Squares")) };
		obstacles.RandomLimit = 2;
		obstacles.CurrentPrefab = Piece ("FirstObstacles");

		GameObject begin = Contact ("SwitchBegin", "Untagged");
		begin.AddComponent<SwitchBegin> ();
		GameObject shapeSwitch = Contact ("ShapeSwitch", "Switcher");
		RespawnScript shape = shapeSwitch.AddComponent<RespawnScript> ();
		shape.Switcher = shapeSwitch;
		shape.ShapeNumber = 1;
		shape.Colors = colors;
		GameObject star = Contact ("Star", "Star");
		GameObject obstacle = Contact ("Triangle", "ObstacleTirangle");

		Console.WriteLine ("Stage scene built.");
		Frames (3);
		Show ("Start");

		tap.Jump ();
		Frames (1);
		Show ("Tap: jump, velocity " + body.velocity);

		// Gravity scale starts at 1, so one flip prints -1.
		gravity.MovePlayer ();
		Show ("Gravity flipped: scale " + body.gravityScale);

		Touch (begin, player);
		Frames (3);
		Show ("Start switch passed: track piece at " + track.CurrentPrefab.transform.position + ", obstacles at " + obstacles.CurrentPrefab.transform.position);

		Touch (shapeSwitch, player);
		// The shape number is written to the Animator's "Random" integer and the sprite colour is
		// taken from the shared palette.
		Show ("Shape switch passed: shape " + player.GetComponent<Animator> ().GetInteger ("Random") + ", colour " + string.Format ("({0}, {1}, {2})", sprite.color.r, sprite.color.g, sprite.color.b));

		Touch (star, player);
		Show ("Star collected");

		Touch (obstacle, player);
		Show ("Hit the triangle: explosion " + (GameObject.Find ("FailEffect") != null));
		// Ten frames of 0.1 s give the one second that the crash waits before it shows the retry
		// panel and sets the time scale to 0.
		Frames (10);
		Show ("One second later: time scale " + Time.timeScale);

		stars.TimeToShOwAds ();
		// RetryGame loads StageScene, which destroys every root object not kept by
		// DontDestroyOnLoad; Show then reads the retry panel through the destroyed-is-null check.
		restart.RetryGame ();
		Show ("Retry pressed: level " + Application.loadedLevelName + ", time scale " + Time.timeScale);
		// Quit writes PlayerPrefs to its file, so the next run starts from the saved high score
		// and stars.
		Application.Quit ();
	}

	/// <summary>
	/// The Collider2D is what Touch hands to the other object's OnTriggerEnter2D.
	/// </summary>
	static GameObject Contact (string name, string tag) {
		GameObject g = new GameObject (name) { tag = tag };
		g.AddComponent<Collider2D> ();
		return g;
	}

	static Text Label () { return new GameObject ("Label").AddComponent<Text> (); }

	// A track piece whose first grandchild, 10 units up, anchors the next piece.
	static GameObject Piece (string name) {
		// The anchor's world position is set after parenting, so it is kept as an offset of 10
		// from the piece: a piece moved to (0, 10) has its anchor at (0, 20).
		GameObject piece = new GameObject (name);
		GameObject holder = new GameObject ("Holder");
		GameObject anchor = new GameObject ("Anchor");
		holder.transform.SetParent (piece.transform);
		anchor.transform.SetParent (holder.transform);
		anchor.transform.position = new Vector3 (0f, 10f);
		return piece;
	}

	// A contact, reported to both objects as the physics engine does.
	static void Touch (GameObject a, GameObject b) {
		// The first object is told first, so its script reacts before the second object's script
		// does.
		a.SendMessage ("OnTriggerEnter2D", b.GetComponent<Collider2D> ());
		b.SendMessage ("OnTriggerEnter2D", a.GetComponent<Collider2D> ());
	}

	/// <summary>
	/// Each frame adds 0.1 s times Time.timeScale, so at time scale 0 no time passes and delayed
	/// work never becomes due.
	/// </summary>
	static void Frames (int count) {
		for (int i = 0; i < count; i++) {
			Engine.Step (0.1f);
		}
	}

	/// <summary>
	/// Clearing the played clips afterwards makes each Show list only the sounds since the previous
	/// Show.
	/// </summary>
	static void Show (string what) {
		Console.WriteLine ("== " + what);
		Console.WriteLine ("   score " + score.CurrentScoreText.text + ", high score " + score.HighScoreText.text + ", stars " + stars.StarScoreText.text
			+ (PlayGamesPlatform.Instance.best.Count > 0 ? ", leaderboard " + PlayGamesPlatform.Instance.best.Values.Max () : ""));
		Console.WriteLine ("   sounds: " + (sounds.played.Count > 0 ? string.Join (", ", sounds.played.Select (c => c.name)) : "none")
			+ "; retry panel " + (retryPanel && retryPanel.activeSelf ? "shown" : "hidden")
			+ "; ads shown: interstitial " + InterstitialAd.shows + ", AppLovin " + AppLovin.shows);
		sounds.played.Clear ();
	}

}
