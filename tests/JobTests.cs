/*
 * xUnit facts that each build a small scene from plain GameObjects and components, step frames
 * with Engine.Step and hand contacts over with Touch, then check what a player would see:
 * velocities, animator states, label texts, saved PlayerPrefs, the loaded scene name, the time
 * scale and the ad and leaderboard counters. Most facts step one frame before the first contact,
 * so that each script's Start has run. ScoreScene, Characters, CrashScene and FinishScene build
 * the scenes that need many fields set, and Image, Sprite and Shared serve the colour fact.
 */
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each job of shared/jobs.md, in its order.
public class JobTests : GameTest {

	[Fact]
	public void TapJumpsWithTheJumpSound () {
		AudioSource sounds = Sounds ();
		GameObject player = Make ("Player", "Player");
		Rigidbody2D body = player.AddComponent<Rigidbody2D> ();
		PlayerEffect effect = player.AddComponent<PlayerEffect> ();
		effect.Player = player;
		PlayerController controller = player.AddComponent<PlayerController> ();
		Engine.Step (0.1f);
		// A non-zero velocity shows that Jump replaces both parts: (2, -7) becomes (0, 10), not
		// (2, 3).
		body.velocity = new Vector2 (2f, -7f);
		effect.Jump ();
		Assert.Equal (new Vector2 (0f, 10f), body.velocity);
		Assert.Equal ("Jump", Heard (sounds));
		// PlayerController's Jump uses its jumpVelocity field, so setting 12 gives (0, 12).
		controller.jumpVelocity = 12f;
		controller.Jump ();
		Assert.Equal (new Vector2 (0f, 12f), body.velocity);
	}

	[Fact]
	public void GravityFlipsAndTwiceRestores () {
		GameObject player = Make ("Player", "Player");
		Rigidbody2D body = player.AddComponent<Rigidbody2D> ();
		GravityScript gravity = player.AddComponent<GravityScript> ();
		// Each call negates the gravity scale: 1 becomes -1, and a second call brings it back to
		// 1.
		gravity.MovePlayer ();
		Assert.Equal (-1f, body.gravityScale);
		gravity.MovePlayer ();
		Assert.Equal (1f, body.gravityScale);
	}

	[Fact]
	public void SpeedBoostLiftsThePlayerThroughTheBars () {
		GameObject player = Make ("Player", "Player");
		Rigidbody2D body = player.AddComponent<Rigidbody2D> ();
		Animator anim = player.AddComponent<Animator> ();
		PlayerEffect effect = player.AddComponent<PlayerEffect> ();
		effect.Player = player;
		effect.Click = new GameObject ("Click");
		PlayerControllerAnim rise = player.AddComponent<PlayerControllerAnim> ();
		GameObject bar = Make ("Bar");
		Animator barAnim = bar.AddComponent<Animator> ();
		bar.AddComponent<DisableColliderScript> ();
		Engine.Step (0.1f);
		GameObject pickup = Make ("Boost", "SpeedEffect");
		// One contact with a SpeedEffect pickup gives an upward (0, 25), turns the player's
		// collider off, hides the Click object, plays "Speed" and destroys the pickup.
		Touch (player, pickup);
		Assert.Equal (new Vector2 (0f, 25f), body.velocity);
		Assert.False (player.GetComponent<Collider2D> ().enabled);
		Assert.False (effect.Click.activeSelf);
		Assert.Equal ("Speed", anim.state);
		Assert.True (pickup == null);
		// The collider and the Click object come back after a wait, which fits within this 0.7 s
		// frame.
		Engine.Step (0.7f);
		Assert.True (player.GetComponent<Collider2D> ().enabled);
		Assert.True (effect.Click.activeSelf);
		// With SpeedEffect set, the next frame's update drives the velocity to (0, 30).
		rise.SpeedEffect = true;
		Engine.Step (0.1f);
		Assert.Equal (new Vector2 (0f, 30f), body.velocity);
		GameObject second = Make ("Boost", "SpeedEffect");
		// A bar touched by a pickup plays "SpeedTouch" and destroys that pickup.
		Touch (bar, second);
		Assert.Equal ("SpeedTouch", barAnim.state);
		Assert.True (second == null);
	}

	[Fact]
	public void SwitchesGrowTheTrackFromEachAnchor () {
		(RandomScript track, RandomScriptObstacle obstacles) = Spawners ();
		GameObject begin = Make ("SwitchBegin");
		begin.AddComponent<SwitchBegin> ();
		GameObject endless = Make ("EndlessSwitch");
		Animator anim = endless.AddComponent<Animator> ();
		endless.AddComponent<EndlessSwitch> ();
		GameObject player = Make ("Player", "Player");
		Engine.Step (0.1f);
		Touch (begin, player);
		// The start switch moves both spawners' current pieces to the first anchor, 10 units above
		// the pieces at the origin.
		Assert.Equal (new Vector3 (0f, 10f), track.CurrentPrefab.transform.position);
		Assert.Equal (new Vector3 (0f, 10f), obstacles.CurrentPrefab.transform.position);
		Touch (endless, player);
		// The endless switch grows only the track, from the anchor of the piece now at (0, 10), so
		// it lands at (0, 20).
		Assert.Equal (new Vector3 (0f, 20f), track.CurrentPrefab.transform.position);
		Assert.Equal (1, anim.GetInteger ("AnimState"));
		// Both switches are gone within 0.3 s, so they are removed after a delay of at most that.
		Engine.Step (0.3f);
		Assert.True (begin == null && endless == null);
	}

	[Fact]
	public void ShapeSwitchesChangeThePlayerAndSpawn () {
		(RandomScript track, RandomScriptObstacle obstacles) = Spawners ();
		GameObject player = Make ("Player", "Player");
		Animator anim = player.AddComponent<Animator> ();
		SpriteRenderer sprite = player.AddComponent<SpriteRenderer> ();
		Color red = new Color (1f, 0f, 0f), blue = new Color (0f, 0f, 1f);
		GameObject obstacleSwitch = Make ("Switch", "Switcher");
		RespawnScript respawn = obstacleSwitch.AddComponent<RespawnScript> ();
		respawn.Switcher = obstacleSwitch;
		respawn.ShapeNumber = 2;
		// A one-colour palette makes the colour pick certain, whichever index is drawn.
		respawn.Colors = new [] { red };
		GameObject bothSwitch = Make ("Switch3", "Switcher");
		Respawn3Script respawn3 = bothSwitch.AddComponent<Respawn3Script> ();
		respawn3.Switcher = bothSwitch;
		respawn3.ShapeNumber = 3;
		respawn3.Colors = new [] { blue };
		Engine.Step (0.1f);
		Touch (obstacleSwitch, player);
		Assert.Equal (2, anim.GetInteger ("Random"));
		Assert.Equal (red, sprite.color);
		// Shape number 2 moves only the obstacles on by one anchor (y 0 to 10); the track stays at
		// y 0.
		Assert.Equal (0f, track.CurrentPrefab.transform.position.y);
		Assert.Equal (10f, obstacles.CurrentPrefab.transform.position.y);
		Assert.True (obstacleSwitch == null);
		Touch (bothSwitch, player);
		Assert.Equal (3, anim.GetInteger ("Random"));
		Assert.Equal (blue, sprite.color);
		// Respawn3Script moves both on: the track from 0 to 10 and the obstacles from 10 to 20.
		Assert.Equal (10f, track.CurrentPrefab.transform.position.y);
		Assert.Equal (20f, obstacles.CurrentPrefab.transform.position.y);
		Assert.True (bothSwitch == null);
	}

	[Fact]
	public void PassingSwitchesScoresAndReportsTheHighScore () {
		AudioSource sounds = Sounds ();
		// The Play Games script is added first, since its AddComponent makes the platform
		// Social.Active, and ReportScore goes through that platform.
		new GameObject ("PlayGames").AddComponent<PlayGamesScript> ();
		Text inGame = new GameObject ("InGameScoreText").AddComponent<Text> ();
		ScoreScript score = ScoreScene ();
		Engine.Step (0.1f);
		// Each contact with a Switcher scores one, so two give "2" in the in-game label, the
		// current label and the high-score label, with one switch sound each.
		Touch (score.gameObject, Make ("Switch", "Switcher"));
		Touch (score.gameObject, Make ("Switch", "Switcher"));
		Assert.Equal ("2", inGame.text);
		Assert.Equal ("2", score.CurrentScoreText2.text);
		Assert.Equal ("2", score.HighScoreText2.text);
		Assert.Equal ("Switch Switch", Heard (sounds));
		Assert.Equal (2, PlayerPrefs.GetInt ("HighScore"));
		Assert.Equal (2, PlayGamesPlatform.Instance.best ["LEADERBOARD_ID_PLACEHOLDER"]);
	}

	internal static ScoreScript ScoreScene () {
		ScoreScript score = Make ("Player", "Player").AddComponent<ScoreScript> ();
		score.CurrentScoreText = Label ();
		score.CurrentScoreText2 = Label ();
		score.HighScoreText = Label ();
		score.HighScoreText2 = Label ();
		// One colour, so that whatever colour the script picks is known.
		score.Colors = new [] { new Color (1f, 1f, 0f) };
		return score;
	}

	[Fact]
	public void StarsAreCollectedAndBuyCharacters () {
		AudioSource sounds = Sounds ();
		StarScript stars = Stars ();
		GameObject[] locks = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			// The six lock and tag pairs are numbered fields, so they are set by reflection in one
			// loop.
			typeof (StarScript).GetField ("levelTag" + i).SetValue (stars, "Character" + i);
			typeof (StarScript).GetField ("LockCharacter" + i).SetValue (stars, locks [i] = new GameObject ("Lock" + i));
		}
		PlayerPrefs.SetInt ("StarScore", 1851);
		Engine.Step (0.1f);
		GameObject star = Make ("Star", "Star");
		// The star contact adds one to the saved 1851, shows it, plays the diamond sound, starts
		// the PlusOne animation and destroys the star.
		Touch (stars.gameObject, star);
		Assert.Equal ("1852", stars.StarScoreText.text);
		Assert.Equal (1852, PlayerPrefs.GetInt ("StarScore"));
		Assert.Equal ("Diamond", Heard (sounds));
		Assert.Equal (1, stars.PlusOne.GetComponent<Animator> ().GetInteger ("AnimState"));
		Assert.True (star == null);
		// 2 + 50 + 100 + 200 + 500 + 1000 spends all 1852.
		for (int i = 0; i < 6; i++) {
			// Each unlock spends that character's price, saves 1 under its tag and destroys its
			// lock object.
			typeof (StarScript).GetMethod ("UnlockCharacter" + i).Invoke (stars, null);
			Assert.Equal (1, PlayerPrefs.GetInt ("Character" + i));
			Assert.True (locks [i] == null);
		}
		Assert.Equal (0, PlayerPrefs.GetInt ("StarScore"));
	}

	internal static GameObject[] Characters () {
		GameObject chooser = new GameObject ("Characters");
		GameObject[] models = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			(models [i] = new GameObject ("Model" + i)).transform.SetParent (chooser.transform);
		}
		// The chooser is added after its children exist, so its scripts see all three models.
		chooser.AddComponent<CharacterScript> ();
		return models;
	}

	[Fact]
	public void TheChosenCharacterIsShownAndSaved () {
		AudioSource sounds = Sounds ();
		GameObject[] models = Characters ();
		PlayerPrefs.SetInt ("Character", 1);
		Engine.Step (0.1f);
		// The saved choice 1 is applied in Start, so only the second model is active after the
		// first frame.
		Assert.Equal (new [] { false, true, false }, System.Array.ConvertAll (models, m => m.activeSelf));
		// Selecting shows only model 2, saves 2 under "Character" and plays the button sound.
		GameObject.Find ("Characters").GetComponent<CharacterScript> ().SelectCharacter (2);
		Assert.Equal (new [] { false, false, true }, System.Array.ConvertAll (models, m => m.activeSelf));
		Assert.Equal (2, PlayerPrefs.GetInt ("Character"));
		Assert.Equal ("Button", Heard (sounds));
	}

	internal static ObstaclesScript CrashScene (GameObject retry) {
		GameObject player = Make ("Player", "Player");
		// Different heights for the player and the spawn point, so that moving the player is
		// visible.
		player.transform.position = new Vector3 (0f, 4f);
		GameObject spawn = new GameObject ("SpawnPoint");
		spawn.transform.position = new Vector3 (0f, -3f);
		ObstaclesScript crash = player.AddComponent<ObstaclesScript> ();
		crash.Player = player;
		crash.SpawnPoint = spawn.transform;
		crash.RetryPanel = retry;
		return crash;
	}

	[Fact]
	public void CrashingShowsRetryAndRetryReloads () {
		AudioSource sounds = Sounds ();
		Effects ();
		GameObject retry = new GameObject ("RetryPanel");
		retry.SetActive (false);
		ObstaclesScript crash = CrashScene (retry);
		crash.Triangle = true;
		Engine.Step (0.1f);
		Touch (crash.gameObject, Make ("Obstacle", "ObstacleTirangle"));
		// The crash moves the player to the spawn point at once.
		Assert.Equal (new Vector3 (0f, -3f), crash.transform.position);
		Assert.Equal ("Fail", Heard (sounds));
		Assert.NotNull (GameObject.Find ("FailEffect"));
		// The retry panel is not shown at the moment of the crash; it appears in the one-second
		// frame below, with the time scale set to 0.
		Assert.False (retry.activeSelf);
		Engine.Step (1f);
		Assert.True (retry.activeSelf);
		Assert.Equal (0f, Time.timeScale);
		crash.RetryGame ();
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal ("StageScene", Application.loadedLevelName);
		crash.MainMenu ();
		Assert.Equal ("FirstScene", Application.loadedLevelName);

		// The loads above destroyed every unkept object, so the effects and a new player are made
		// again for the second part.
		Effects ();
		GameObject player = Make ("Player", "Player");
		GameObject restart = new GameObject ("RestartPanel");
		restart.SetActive (false);
		SpawnScript spawn = player.AddComponent<SpawnScript> ();
		spawn.Player = player;
		spawn.SpawnPoint = new GameObject ("SpawnPoint").transform;
		spawn.RestartPanel = restart;
		player.transform.position = new Vector3 (0f, 4f);
		Engine.Step (0.1f);
		Touch (player, Make ("Obstacle", "ObstacleTirangle"));
		// SpawnScript moves the player to its spawn point, here left at the origin.
		Assert.Equal (new Vector3 (0f, 0f), player.transform.position);
		Engine.Step (1f);
		// This crash path also pauses all audio, which RetryGame turns back on below.
		Assert.True (restart.activeSelf && AudioListener.pause);
		Assert.Equal (0f, Time.timeScale);
		player.AddComponent<RestartScript> ().RetryGame ();
		Assert.False (AudioListener.pause);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal ("StageScene", Application.loadedLevelName);
	}

	internal static FinishScript FinishScene () {
		FinishScript finish = Make ("Player", "Player").AddComponent<FinishScript> ();
		finish.Cover = new GameObject ("Cover");
		finish.Cover.SetActive (false);
		finish.MainMenu = new GameObject ("MainMenu");
		finish.MainMenu.SetActive (false);
		finish.levelTag = "Level2";
		finish.Level = "Level2Scene";
		return finish;
	}

	[Fact]
	public void TheFinishLineUnlocksAndLoadsTheNextLevel () {
		FinishScript finish = FinishScene ();
		Engine.Step (0.1f);
		// The cover shows at once, but the level is unlocked and loaded only after a delay, within
		// the one-second frame below.
		Touch (finish.gameObject, Make ("Finish", "FinishLine"));
		Assert.True (finish.Cover.activeSelf);
		Assert.False (PlayerPrefs.HasKey ("Level2"));
		Engine.Step (1f);
		Assert.Equal (1, PlayerPrefs.GetInt ("Level2"));
		Assert.Equal ("Level2Scene", Application.loadedLevelName);
		LevelUnlock unlock = new GameObject ("Unlock").AddComponent<LevelUnlock> ();
		unlock.levelTag = "Level3";
		unlock.Level = "Level3Scene";
		// LevelUnlock saves and loads at once, with no delay.
		unlock.Damage (0);
		Assert.Equal (1, PlayerPrefs.GetInt ("Level3"));
		Assert.Equal ("Level3Scene", Application.loadedLevelName);
	}

	[Fact]
	public void ThePauseMenuPausesResumesAndSaves () {
		GameObject menu = new GameObject ("PauseMenu");
		AudioSource music = menu.AddComponent<AudioSource> ();
		PauseMenuScript pause = menu.AddComponent<PauseMenuScript> ();
		pause.pauseMenuPanel = new GameObject ("Panel");
		Animator anim = pause.pauseMenuPanel.AddComponent<Animator> ();
		Engine.Step (0.1f);
		// Start turns the panel's animator off, and pausing turns it back on.
		Assert.False (anim.enabled);
		pause.NewPause ();
		Assert.True (anim.enabled && AudioListener.pause);
		Assert.Equal ("Show", anim.state);
		Assert.Equal (0f, Time.timeScale);
		pause.Resume ();
		Assert.Equal ("Hide", anim.state);
		Assert.False (AudioListener.pause);
		Assert.Equal (1f, Time.timeScale);
		// Escape, read in the next frame's Update, opens the pause menu just as NewPause does.
		Engine.Press (KeyCode.Escape);
		Engine.Step (0.1f);
		Assert.Equal ("Show", anim.state);
		Assert.True (AudioListener.pause);
		// The volume goes to the AudioSource on the menu object and is saved as "CurVol".
		pause.VolumeControl (0.3f);
		Assert.Equal (0.3f, music.volume);
		Assert.Equal (0.3f, PlayerPrefs.GetFloat ("CurVol"));
		// DeleteLock removes every saved key, so "CurVol" is gone too.
		pause.DeleteLock ();
		Assert.False (PlayerPrefs.HasKey ("CurVol"));
		pause.ChangeScene ("FirstScene");
		Assert.Equal ("FirstScene", Application.loadedLevelName);
		// Changing or restarting a scene unpauses the audio that the Escape press paused.
		Assert.False (AudioListener.pause);
		pause.Restart ("StageScene");
		Assert.Equal ("StageScene", Application.loadedLevelName);
		Assert.False (AudioListener.pause);
		pause.Exit ();
		Assert.True (Application.quitAsked);
	}

	[Fact]
	public void TheLoadingPanelShowsAndScalesOut () {
		PauseScript01 loading = new GameObject ("Loading").AddComponent<PauseScript01> ();
		loading.LoadingPanel = new GameObject ("LoadingPanel");
		Animator anim = loading.LoadingPanel.AddComponent<Animator> ();
		Engine.Step (0.1f);
		Assert.False (anim.enabled);
		// The time scale is set to 0 first, to show that ShowLoading sets it back to 1.
		Time.timeScale = 0f;
		loading.ShowLoading ();
		Assert.True (anim.enabled);
		Assert.Equal ("ShowLoading", anim.state);
		Assert.Equal (1f, Time.timeScale);
		loading.No ();
		Assert.Equal ("ScaleOut1", anim.state);
	}

	[Fact]
	public void MenusChangeScenesAndPanels () {
		GameObject menu = new GameObject ("Menu");
		LevelScript levels = menu.AddComponent<LevelScript> ();
		levels.Level = "StageScene";
		levels.Level2 = "FirstScene";
		levels.NextLevel ();
		Assert.Equal ("StageScene", Application.loadedLevelName);
		levels.NextLevel2 ();
		Assert.Equal ("FirstScene", Application.loadedLevelName);
		levels.QuitGame ();
		Assert.True (Application.quitAsked);

		LoadLevelScript load = new GameObject ("Load").AddComponent<LoadLevelScript> ();
		Time.timeScale = 0f;
		AudioListener.pause = true;
		// Restart loads the scene and undoes both a pause of time and a pause of audio.
		load.Restart ("Level1");
		Assert.Equal ("Level1", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (AudioListener.pause);

		new GameObject ("Loader").AddComponent<LoadStageScene> ().Stage = "Stage1";
		// LoadStageScene loads its Stage from Start, in the first frame after it is added.
		Engine.Step (0.1f);
		Assert.Equal ("Stage1", Application.loadedLevelName);

		NextLevel next = new GameObject ("Next").AddComponent<NextLevel> ();
		// Escape, read in NextLevel's Update, loads StageScene.
		Engine.Press (KeyCode.Escape);
		Engine.Step (0.1f);
		Assert.Equal ("StageScene", Application.loadedLevelName);
		Time.timeScale = 0f;
		next.Next ("Level2");
		Assert.Equal ("Level2", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);

		SettingsScript settings = new GameObject ("Settings").AddComponent<SettingsScript> ();
		settings.SettingsPanel = new GameObject ("SettingsPanel");
		settings.QuitPanel = new GameObject ("QuitPanel");
		settings.SettingOff ();
		settings.QuitOn ();
		Assert.False (settings.SettingsPanel.activeSelf);
		Assert.True (settings.QuitPanel.activeSelf);
		settings.SettingOn ();
		settings.QuitOff ();
		Assert.True (settings.SettingsPanel.activeSelf);
		Assert.False (settings.QuitPanel.activeSelf);
	}

	[Fact]
	public void MusicPlaysOnceAcrossScenesAndVolumeIsRestored () {
		GameObject music = new GameObject ("Music");
		AudioSource source = music.AddComponent<AudioSource> ();
		music.AddComponent<MusicInScene> ();
		GameObject copy = new GameObject ("Music");
		copy.AddComponent<AudioSource> ();
		// A second music object finds the first one and destroys itself, so the first keeps
		// playing and the copy compares equal to null.
		copy.AddComponent<MusicInScene> ();
		Assert.True (source.isPlaying);
		Assert.True (copy == null);
		MusicScript volume = new GameObject ("Volume").AddComponent<MusicScript> ();
		volume.Slider = new GameObject ("Slider").AddComponent<Slider> ();
		Engine.Step (0.1f);
		volume.VolumeControl (0.8f);
		Assert.Equal (0.8f, AudioListener.volume);
		// The music object is kept by DontDestroyOnLoad, so it survives the load.
		Application.LoadLevel ("StageScene");
		Assert.True (music != null);
		AudioListener.volume = 1f;
		// A new volume script restores the saved 0.8 in Start, both to its slider and to the
		// listener volume.
		MusicScript again = new GameObject ("Volume").AddComponent<MusicScript> ();
		again.Slider = new GameObject ("Slider").AddComponent<Slider> ();
		Engine.Step (0.1f);
		Assert.Equal (0.8f, again.Slider.value);
		Assert.Equal (0.8f, AudioListener.volume);
		// Kept objects survive every later LoadLevel, so this one is destroyed by hand.
		Object.Destroy (music);
	}

	[Fact]
	public void AdsInitialiseLoadAndShow () {
		// The show counters are static and shared, so the fact compares with their values before
		// it runs.
		int interstitials = InterstitialAd.shows, appLovins = AppLovin.shows;
		Ads ();
		// The app id is set as soon as the services are added, before any frame.
		Assert.Equal ("YOUR_ADMOB_APP_ID", MobileAds.appId);
		Engine.Step (0.1f);
		Engine.Step (0.1f);
		AdInterstitial.Instance.ShowInterstitial ();
		AdAppLovin.Instance.AppLovinShow ();
		Assert.Equal (interstitials + 1, InterstitialAd.shows);
		Assert.Equal (appLovins + 1, AppLovin.shows);
	}

	[Fact]
	public void TheLeaderboardSignsInAndShows () {
		PlayGamesScript games = new GameObject ("PlayGames").AddComponent<PlayGamesScript> ();
		Assert.Same (PlayGamesPlatform.Instance, Social.Active);
		games.ShowLeaderboard ();
		Engine.Step (0.1f);
		Assert.True (Social.localUser.authenticated);
		Assert.Equal (1, PlayGamesPlatform.Instance.leaderboardShows);
	}

	[Fact]
	public void CameraAndFollowersTrackTheirTargets () {
		GameObject big = new GameObject ("BigPlayer") { tag = "BigPlayer" };
		big.transform.position = new Vector3 (2f, 8f);
		CameraFollow follow = new GameObject ("Camera").AddComponent<CameraFollow> ();
		follow.smoothTimeX = follow.smoothTimeY = 0.1f;
		FollowScript bar = new GameObject ("Bar").AddComponent<FollowScript> ();
		bar.Follow = "BigPlayer";
		bar.transform.position = new Vector3 (3f, 0f);
		MoveScript mover = new GameObject ("Mover").AddComponent<MoveScript> ();
		mover.speed = 2f;
		// Thirty frames of 0.1 s make 3 s: enough for a 0.1 s smooth time to bring the camera
		// within 0.05 of (2, 8), and for the mover at speed 2 to travel 2 × 3 = 6.
		for (int i = 0; i < 30; i++) {
			Engine.Step (0.1f);
		}
		Assert.Equal (2f, follow.transform.position.x, 0.05f);
		Assert.Equal (8f, follow.transform.position.y, 0.05f);
		// The follower takes only the target's y, so it ends at (3, 8) and keeps its own x of 3.
		Assert.Equal (new Vector3 (3f, 8f), bar.transform.position);
		Assert.Equal (6f, mover.transform.position.x, 0.01f);
		follow.bounds = true;
		follow.UP = 2f;
		follow.mincameraPos = new Vector3 (-1f, -100f, -10f);
		follow.maxcameraPos = new Vector3 (1f, 100f, 10f);
		Engine.Step (0.1f);
		// With bounds on, x is clamped to maxcameraPos.x = 1, and y aims at 8 + UP 2 = 10.
		Assert.Equal (1f, follow.transform.position.x);
		Assert.Equal (10f, follow.transform.position.y, 0.05f);
		float x = mover.transform.position.x;
		// At time scale 0 the frame's deltaTime is 0, so the mover stays put.
		Time.timeScale = 0f;
		Engine.Step (0.1f);
		Assert.Equal (x, mover.transform.position.x);
	}

	[Fact]
	public void ColourThemesShareOnePick () {
		Color[] colors = { new Color (1f, 0f, 0f), new Color (0f, 1f, 0f), new Color (0f, 0f, 1f) };
		ImageColor image = new GameObject ("ImageColor").AddComponent<ImageColor> ();
		image.Image1 = Image ();
		image.Image2 = Image ();
		image.Text1 = Label ();
		ImageColorScript pause = new GameObject ("ImageColorScript").AddComponent<ImageColorScript> ();
		pause.PauseImage = Image ();
		ImageColorScript2 pause2 = new GameObject ("ImageColorScript2").AddComponent<ImageColorScript2> ();
		pause2.PauseImage = Image ();
		pause2.PauseImage2 = Image ();
		ObstacleColor obstacle = Sprite ().gameObject.AddComponent<ObstacleColor> ();
		obstacle.Obstacle1 = Sprite ();
		obstacle.Obstacle2 = Sprite ();
		ObstacleColor1 obstacle1 = Sprite ().gameObject.AddComponent<ObstacleColor1> ();
		obstacle1.Obstacle1 = Sprite ();
		obstacle1.Obstacle2 = Sprite ();
		obstacle1.Obstacle3 = Sprite ();
		ObstacleColor2 obstacle2 = Sprite ().gameObject.AddComponent<ObstacleColor2> ();
		ObstacleColorBackGround back = new GameObject ("Back").AddComponent<ObstacleColorBackGround> ();
		back.Back01 = Sprite ();
		back.Back02 = Image ();
		// Every script gets the same three-colour palette, and each one picks from it in Start.
		image.Colors = pause.Colors = pause2.Colors = obstacle.Colors = obstacle1.Colors = obstacle2.Colors = back.Colors = colors;
		Engine.Step (0.1f);
		Shared (colors, image.Image1.color, image.Image2.color, image.Text1.color);
		Shared (colors, pause.PauseImage.color);
		Shared (colors, pause2.PauseImage.color, pause2.PauseImage2.color);
		Shared (colors, obstacle.GetComponent<SpriteRenderer> ().color, obstacle.Obstacle1.color, obstacle.Obstacle2.color);
		Shared (colors, obstacle1.GetComponent<SpriteRenderer> ().color, obstacle1.Obstacle1.color, obstacle1.Obstacle2.color, obstacle1.Obstacle3.color);
		Shared (colors, obstacle2.GetComponent<SpriteRenderer> ().color);
		Shared (colors, back.Back01.color, back.Back02.color);
	}

	static Image Image () { return new GameObject ("Image").AddComponent<Image> (); }
	static SpriteRenderer Sprite () { return new GameObject ("Sprite").AddComponent<SpriteRenderer> (); }

	/// <summary>
	/// The first part must be a palette colour and every other part must equal it, so each script
	/// paints all its parts with a single pick.
	/// </summary>
	static void Shared (Color[] colors, params Color[] parts) {
		Assert.Contains (parts [0], colors);
		Assert.All (parts, p => Assert.Equal (parts [0], p));
	}

	[Fact]
	public void OffScreenObjectsAreRemoved () {
		GameObject camera = new GameObject ("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera> ();
		GameObject above = new GameObject ("Above");
		above.AddComponent<DestroyOffCamera> ();
		GameObject below = new GameObject ("Below");
		below.AddComponent<DestroyOffCamera> ();
		GameObject touched = Make ("Touched");
		touched.AddComponent<DestroyOffCamera2> ();
		Engine.Step (0.1f);
		Assert.True (above != null && below != null);
		// The objects start at the origin, on screen, and are moved only after the first frame.
		// With orthographic size 5 on a 1920-pixel height, one unit is 192 pixels, so y 6 maps to
		// 960 + 1152 = 2112 (above 1920) and y -6 maps to -192 (below 0).
		above.transform.position = new Vector3 (0f, 6f);
		below.transform.position = new Vector3 (0f, -6f);
		// The second kind of remover is first touched by the player and then moved off screen.
		Touch (touched, Make ("Player", "Player"));
		touched.transform.position = new Vector3 (0f, -6f);
		Engine.Step (0.1f);
		Assert.True (above == null && below == null && touched == null);
	}

	[Fact]
	public void EffectsExplodeSoundAndShowTheScore () {
		AudioSource sounds = Sounds ();
		Effects ();
		// Explosion puts clones of both effects at the given point.
		SpecialEffectsHelper.Instance.Explosion (new Vector3 (1f, 2f));
		Assert.Equal (new Vector3 (1f, 2f), GameObject.Find ("FailEffect").transform.position);
		Assert.Equal (new Vector3 (1f, 2f), GameObject.Find ("FailEffect2").transform.position);
		// The first effect is gone after one second, but the second lasts into the next second, so
		// the two have different lifetimes.
		Engine.Step (1f);
		Assert.Null (GameObject.Find ("FailEffect"));
		Assert.NotNull (GameObject.Find ("FailEffect2"));
		Engine.Step (1f);
		Assert.Null (GameObject.Find ("FailEffect2"));
		SoundEffectsHelper.Instance.MakeFailSound ();
		SoundEffectsHelper.Instance.MakeSwitchSound ();
		SoundEffectsHelper.Instance.MakeDiamondSound ();
		SoundEffectsHelper.Instance.MakeJumpSound ();
		SoundEffectsHelper.Instance.MakeButtonSound ();
		// Each helper call plays its own clip once, in call order.
		Assert.Equal ("Fail Switch Diamond Jump Button", Heard (sounds));
		ShowScoreScript score = new GameObject ("Score").AddComponent<ShowScoreScript> ();
		Animator anim = score.gameObject.AddComponent<Animator> ();
		Engine.Step (0.1f);
		// ShowScore plays the "ShowScore" state on the object's own animator.
		score.ShowScore ();
		Assert.Equal ("ShowScore", anim.state);
	}

}
