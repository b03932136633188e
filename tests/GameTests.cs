// One test a job of the game, driven through the console host as a user would.
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Each test resets the game with Play.Start, giving a random seed and name=value settings such as
/// help=1. It then drives the game with Play.Run commands: wait n frames, touch or key for n
/// frames, click a GUI label, tap a point, or show. The text that comes back is a log of level
/// loads, URLs, sounds and Play Games lines, and after show it also holds a snapshot of the player,
/// camera, texts, images and settings. Scene objects stay readable between runs, so a Transform
/// fetched once can be checked again after later frames.
/// </summary>
public class GameTests {
	[Fact]
	public void ComingFromTheTutorialPlaysAtOnceWithTheSavedAvatar () {
		// help=1 skips the tutorial and passplay=1 starts play without a Play click; the snapshot
		// must show the setting cleared to passplay=0 and the saved avatar 2 used as the player.
		Play.Start(1, "help=1", "passplay=1", "avatar=2");
		string shown = Play.Run("wait 1", "show");
		Assert.Contains("player Avatar2(Clone) at (-1.25, -0.5)", shown);
		Assert.Contains("text Score '0'", shown);
		Assert.DoesNotContain("image TouchArea", shown);
		Assert.Contains("passplay=0", shown);
		Assert.True(GameObject.Find("Stick(Clone)"));
		// The plane's x is sampled before the 60-frame wait, so the check proves it scrolled more
		// than 2 units left while the camera settled at the origin.
		float planeX = Play.NextPlane().position.x;
		shown = Play.Run("wait 60", "show");
		Assert.True(Play.NextPlane().position.x < planeX - 2);
		Assert.Contains("camera at (0, 0)", shown);
		Assert.Contains("image TouchArea", shown);
	}

	[Fact]
	public void PlayOpensTheTutorialTheFirstTimeThenSlidesTheCameraIn () {
		// With no help setting, the Play click loads the InHelp tutorial level, and no score or
		// touch area shows before that.
		Play.Start(1);
		string shown = Play.Run("wait 1", "show");
		Assert.DoesNotContain("text Score", shown);
		Assert.DoesNotContain("image TouchArea", shown);
		Assert.Contains("LoadLevel InHelp", Play.Run("click Play"));
		Assert.True(GameObject.Find("LetPlay"));
		Play.Start(1, "help=1");
		// With help=1 the same click starts play in place; 20 frames later the camera is still
		// sliding (x -0.58), and 40 more frames bring it to (0, 0) with the touch area shown.
		shown = Play.Run("wait 1", "click Play", "wait 20", "show");
		Assert.Contains("camera at (-0.58, 0)", shown);
		Assert.DoesNotContain("image TouchArea", shown);
		shown = Play.Run("wait 40", "show");
		Assert.Contains("camera at (0, 0)", shown);
		Assert.Contains("image TouchArea", shown);
		Assert.Contains("text Score '0'", shown);
	}

	[Fact]
	public void TouchGrowsTheInstantiatedStickWhichIsKickedAndLaidFlat () {
		Play.Start(1, "help=1");
		Play.Run("wait 1", "click Play", "wait 60");
		Transform stick = GameObject.Find("Stick(Clone)").transform;
		// Ten touched frames grow the tube to a y scale of 0.6, and ten idle frames leave it there
		// with no TubeSound yet.
		Play.Run("touch 10");
		Assert.Equal(0.6f, stick.FindChild("Tube").localScale.y, 4);
		Assert.DoesNotContain("TubeSound", Play.Run("wait 10", "show"));
		Assert.Equal(0.6f, stick.FindChild("Tube").localScale.y, 4);
		// The prefab's tube keeps 0.12, so growth acts on the Stick(Clone) copy only.
		Transform prefab = GameObject.Find("GameManager").GetComponent<ControllerManagement>().tubePref.transform;
		Assert.Equal(0.12f, prefab.FindChild("Tube").localScale.y, 4);
		Assert.Contains("TubeSound", Play.Run("wait 20", "show"));
		Play.Run("wait 40");
		// -0.7071 is the z of a -90 degree turn: half the angle is -45 degrees, and sin(-45°) =
		// -0.7071.
		Assert.Equal(-0.7071f, stick.localRotation.z, 3);
	}

	[Fact]
	public void CrossingScoresAndScrollsToANewPlaneAndStick () {
		Play.Start(1, "help=1");
		Play.Run("wait 1", "click Play", "wait 60");
		Transform next = Play.NextPlane();
		Material background = GameObject.Find("Background").renderer.material;
		// TouchTo aims the stick 0.03 past the next plane's x minus its Plane child's x scale,
		// which must count as a crossing.
		Play.Run(Play.TouchTo(next.position.x - next.FindChild("Plane").localScale.x + 0.03f), "wait 65");
		// The background offset is sampled 5 frames apart twice: it rises while the view scrolls
		// and stays the same once scrolling ends.
		float offset = background.mainTextureOffset.x;
		Play.Run("wait 5");
		Assert.True(background.mainTextureOffset.x > offset);
		string shown = Play.Run("wait 200", "show");
		Assert.Contains("text Score '1'", shown);
		Assert.Contains("player Player(Clone) at (-1.25, -0.5)", shown);
		// After the crossing, the crossed plane rests at x -1.16, a new plane is next, and only
		// two sticks exist.
		Assert.Equal(-1.16f, next.position.x, 3);
		Assert.True(Play.NextPlane() != next);
		Assert.Equal(2, Object.FindObjectsOfType<TubeController>().Length);
		offset = background.mainTextureOffset.x;
		Play.Run("wait 5");
		Assert.Equal(offset, background.mainTextureOffset.x);
	}

	[Fact]
	public void StickInThePlaneMiddleAddsAPerfectPoint () {
		Play.Start(1, "help=1");
		Play.Run("wait 1", "click Play", "wait 60");
		// A stick ending where Play.Middle aims earns the perfect bonus: +1 shows within 3 frames,
		// and the crossing then adds the second point.
		Play.Run(Play.Middle(), "wait 60");
		string shown = Play.Run("wait 3", "show");
		Assert.Contains("PerfectSound", shown);
		Assert.Contains("text PerfectText(Clone) 'Perfect'", shown);
		Assert.Contains("text PointFly(Clone) '+1'", shown);
		Assert.Contains("text Score '1'", shown);
		Assert.Contains("text Score '2'", Play.Run("wait 200", "show"));
	}

	[Fact]
	public void ShortStickDropsThePlayerShakesAndEndsOnGameOverWithBestSaved () {
		Play.Start(1, "help=1");
		Play.Run("wait 1", "click Play", "wait 60");
		// After a perfect first round (score 2), one touched frame makes a stick too short and the
		// player falls.
		Play.Run(Play.Middle(), "wait 300", "touch 1");
		string log = "", shown = "";
		bool shook = false;
		// Frames are stepped singly so that a snapshot during the brief camera shake is caught;
		// the cap of 300 makes a missing game over fail instead of looping.
		for (int i = 0; i < 300 && !shown.Contains("OverBest"); i++) {
			shown = Play.Run("wait 1", "show");
			log += shown;
			shook |= !shown.Contains("turned 0");
		}
		Assert.True(shook);
		Assert.Contains("DeadSound", shown);
		shown = Play.Run("wait 20", "show");
		log += shown;
		Assert.Contains("camera at (0, 0) turned 0", shown);
		Assert.Contains("text OverScore '2'", shown);
		Assert.Contains("text OverBest '2'", shown);
		// score=2 is the saved best, and the Play Games log must post the same best to the
		// leaderboard.
		Assert.Contains("score=2", shown);
		Assert.Contains("Play Games: best on LEADERBOARD_ID_PLACEHOLDER is 2", log);
		// No message sent during the fall may lack a receiver.
		Assert.DoesNotContain("has no receiver", log);
		Assert.Contains("LoadLevel InGame", Play.Run("click Home"));
		shown = Play.Run("show");
		Assert.DoesNotContain("OverBest", shown);
		Assert.Contains("player Player(Clone) at (-1.25, -0.5)", shown);
	}

	[Fact]
	public void StickPastThePlaneDropsThePlayerToo () {
		Play.Start(1, "help=1");
		Play.Run("wait 1", "click Play", "wait 60");
		// Aiming 0.2 past the next plane's x makes the stick too long, and the game ends at 0.
		Play.Run(Play.TouchTo(Play.NextPlane().position.x + 0.2f), "wait 200");
		Assert.True(GameObject.Find("GameOver(Clone)"));
		Assert.Contains("text OverScore '0'", Play.Show());
	}

	[Fact]
	public void TouchOffThePlaneFlipsThePlayerWhoFallsIntoTheNextPlane () {
		Play.Start(1, "help=1");
		Play.Run("wait 1", "click Play", "wait 60");
		Play.Run(Play.Middle());
		// One touched frame while walking at x -1.1 flips the player under the stick; it meets the
		// next plane, and the game ends on the single perfect point.
		Play.WalkTo(-1.1f);
		string shown = Play.Run("touch 1", "show");
		Assert.Contains("flipped", shown);
		Assert.Contains("FlipSound", shown);
		Play.Run("wait 200");
		Assert.Contains("text OverScore '1'", Play.Show());
	}

	[Fact]
	public void FlippedPlayerPicksTheCandyInTheGap () {
		Play.Start(2, "help=1", "candy=7");
		Play.Run("wait 1", "click Play", "wait 60");
		Play.Run(Play.Middle(), "wait 300");
		// With seed 2, a candy-tagged object exists after the first perfect round; it is fetched
		// before the player walks to it.
		Transform candy = GameObject.FindGameObjectWithTag("candy").transform;
		Play.Run(Play.Middle());
		Play.WalkTo(-1.1f);
		Play.Run("touch 1");
		// Walking flipped past the candy and touching picks it, so 7 becomes 8 both on screen and
		// in the saved setting, and the score still reaches 4.
		Play.WalkTo(candy.position.x + 0.2f);
		string shown = Play.Run("touch 1", "show");
		Assert.Contains("CandySound", shown);
		Assert.Contains("text CandyCount '8'", shown);
		Assert.Contains("candy=8", shown);
		Assert.Contains("text Score '4'", Play.Run("wait 200", "show"));
	}

	[Fact]
	public void ShopSlidesUpAndBuysOnlyWithEnoughCandy () {
		Play.Start(1, "help=1", "candy=60");
		// Opening the shop slides its candy count up to y 2 within 20 frames.
		string shown = Play.Run("wait 1", "click AvatarButton", "wait 20", "show");
		Assert.Contains("text ShopCandy '60' at (0, 2)", shown);
		// 60 candy pays for Buy20 and leaves 40, which is below 50, so Buy50 does nothing and
		// keeps its button while Buy20's button goes.
		shown = Play.Run("click Buy20", "click Buy50", "show");
		Assert.Contains("text ShopCandy '40'", shown);
		Assert.Contains("candy=40", shown);
		Assert.DoesNotContain("text Buy20", shown);
		Assert.Contains("text Buy50", shown);
		// Escape held for one frame, and later a click on the shop background, each slide the shop
		// back down to y -6.5.
		Assert.Contains("text ShopCandy '40' at (0, -6.5)", Play.Run("key escape 1", "wait 20", "show"));
		Play.Run("click AvatarButton", "wait 20", "click ShopBG", "wait 20");
		Assert.Contains("text ShopCandy '40' at (0, -6.5)", Play.Show());
		// Home after a game over rebuilds the level with the avatar just bought.
		Play.ToGameOver();
		Assert.Contains("player Avatar1(Clone)", Play.Run("click Home", "wait 1", "show"));
	}

	[Fact]
	public void SoundButtonMutesEverySoundNowAndAtTheNextStart () {
		Play.Start(1, "help=1");
		// Sound is muted first, so the key presses that follow must play no ClickSound.
		string shown = Play.Run("wait 1", "click Sound", "key p 1", "key g 2", "show");
		Assert.Contains("mute=1", shown);
		Assert.DoesNotContain("ClickSound", shown);
		// Host.Start restarts without Play.Start's settings, so all 7 AudioSources must come up
		// muted from the saved mute=1, and one click unmutes them all.
		Host.Start();
		Play.Run("wait 1");
		AudioSource[] sounds = Object.FindObjectsOfType<AudioSource>();
		Assert.Equal(7, sounds.Length);
		Assert.All(sounds, a => Assert.True(a.mute));
		Play.Run("click Sound");
		Assert.All(sounds, a => Assert.False(a.mute));
		Assert.Contains("mute=0", Play.Show());
	}

	[Fact]
	public void TutorialRoundsPlayFromTheSameLayoutThenLetsPlay () {
		Play.Start(1);
		Play.Run("wait 1", "click Play", "wait 1");
		// Layout records both planes' x and the player's position one frame into the tutorial.
		string layout = Layout();
		// The scripted round flips the player with a 2.82 tube, then turns it upright, plays
		// CandySound, and scrolls PlaneManager left of -0.5.
		string log = Play.Run("wait 135", "show");
		Assert.Contains("flipped", log);
		Assert.Equal(2.82f, GameObject.Find("Stick(Clone)").transform.FindChild("Tube").localScale.y, 4);
		log += Play.Run("wait 30", "show");
		Assert.Contains("upright", log);
		Assert.Contains("CandySound", log);
		log += Play.Run("wait 120");
		Assert.True(GameObject.Find("PlaneManager").transform.position.x < -0.5f);
		log += Play.Run("wait 80");
		// Once the rounds have run, all four values match the start again, so each round replays
		// from the same layout.
		Assert.Equal(layout, Layout());
		Assert.Equal(2, Object.FindObjectsOfType<TubeController>().Length);
		Assert.DoesNotContain("CallCandyAudioGame has no receiver", log);
		string shown = Play.Run("click LetPlay", "wait 1", "show");
		Assert.Contains("LoadLevel InGame", shown);
		Assert.Contains("text Score '0'", shown);
	}

	/// <summary>
	/// The floats are joined as text, so equality means every printed value matches.
	/// </summary>
	static string Layout () {
		return GameObject.Find("Plane0").transform.position.x + " " + GameObject.Find("Plane1").transform.position.x + " " + Play.Player().position.x + " " + Play.Player().position.y;
	}

	[Fact]
	public void RateOpensTheStorePage () {
		Play.Start(1, "help=1");
		Play.ToGameOver();
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.SmartHero", Play.Run("click Rate"));
	}

	[Fact]
	public void PlayGamesSignsInAndShowsTheCandyAchievementUntilTapped () {
		// candy=101 shows the achievement notice button, and a tap at (20, 120) must dismiss it.
		Play.Start(1, "help=1", "candy=101");
		string shown = Play.Run("wait 2", "show");
		Assert.Contains("Play Games: signed in", shown);
		Assert.Contains("button 'Achievement Actived'", shown);
		Assert.DoesNotContain("Achievement Actived", Play.Run("tap 20 120", "wait 1", "show"));
		Play.ToGameOver();
		// The Achievements click on the game-over panel must log achievement_sweet_tooth at 100%.
		Assert.Contains("achievement_sweet_tooth 100%", Play.Run("click Achievements"));
	}

	[Fact]
	public void OneAdObjectAndOneSignInObjectAreKeptAcrossLevels () {
		Play.Start(1);
		Play.Run("wait 1");
		GameObject ad = GameObject.FindGameObjectWithTag("admob");
		Assert.Equal("Admob(Clone)", ad.name);
		// Assert.Equal compares these arrays element by element against those found after InHelp
		// and InGame load, so the same component instances must survive both loads.
		ControlAdmob[] ads = Object.FindObjectsOfType<ControlAdmob>();
		PlayGameTest[] signIns = Object.FindObjectsOfType<PlayGameTest>();
		Play.Run("click Play", "wait 1", "click LetPlay", "wait 110");
		Assert.Equal(ads, Object.FindObjectsOfType<ControlAdmob>());
		Assert.Equal(signIns, Object.FindObjectsOfType<PlayGameTest>());
		Assert.Single(signIns);
	}

	[Fact]
	public void LoginFillsUserFromTheServerAndTheGameStartsWithoutIt () {
		// User's static fields are cleared to force a login; the server must answer a numeric id,
		// and android_id comes from the device stub.
		User.id = User.imei = User.android_id = null;
		Play.Start(1);
		string shown = Play.Run("wait 2", "show");
		Assert.Matches("user: id=[0-9]+ imei= android_id=test-device", shown);
		string id = User.id;
		// A second start, without clearing the fields, keeps the same id.
		Play.Start(1);
		Play.Run("wait 2");
		Assert.Equal(id, User.id);
		User.id = User.imei = User.android_id = null;
		Play.Start(1);
		// This is set before any frame runs, and WWW reads SMARTHERO_SERVER on each request, so
		// the login goes to port 1 locally and fails; the fields stay empty, but play still
		// starts.
		System.Environment.SetEnvironmentVariable("SMARTHERO_SERVER", "http://127.0.0.1:1");
		shown = Play.Run("wait 2", "show");
		Assert.Contains("user: id= imei= android_id=", shown);
		Assert.Contains("player Player(Clone)", shown);
		Assert.True(GameObject.Find("Stick(Clone)"));
	}

	[Fact]
	public void BackgroundIsPickedAtRandomWithTheSunOnlyOnBG1 () {
		// Six seeds must between them pick both backgrounds, and with only BG2 offered, seed 0
		// picks BG2.
		HashSet<string> seen = new HashSet<string>();
		for (int seed = 0; seed < 6; seed++) {
			seen.Add(Background(seed, "BG1", "BG2"));
		}
		Assert.Equal(new HashSet<string> { "BG1", "BG2" }, seen);
		Assert.Equal("BG2", Background(0, "BG2"));
	}

	static string Background (int seed, params string[] names) {
		Play.Start(seed);
		GameObject bg = GameObject.Find("Background");
		// colorM is replaced before the first frame, so the test relies on the pick happening in
		// that frame.
		bg.GetComponent<ControlRandomMaterials>().colorM = names;
		Play.Run("wait 1");
		string name = bg.renderer.material.name;
		// The Sun exists exactly when BG1 was picked.
		Assert.Equal(name == "BG1", (bool)GameObject.Find("Sun"));
		return name;
	}

	[Fact]
	public void GuiTextSizeFollowsTheScreenWidth () {
		Play.Start(1, "help=1");
		// With the stub's 480-pixel screen width, the score text must be sized 32.
		Assert.Contains("text Score '0' size 32", Play.Run("wait 1", "click Play", "show"));
	}

	[Fact]
	public void KeysPlayAndGrowAndTheScrollbarKeepsItsValue () {
		Play.Start(1, "help=1");
		Assert.Contains("text Score '0'", Play.Run("wait 1", "key p 1", "show"));
		// Key g held for 10 frames grows the tube to 0.6, as ten touched frames do.
		Play.Run("key g 10");
		Assert.Equal(0.6f, GameObject.Find("Stick(Clone)").transform.FindChild("Tube").localScale.y, 4);
		Play.Run("tap 30 40", "wait 5");
		Assert.Equal(5f, GameObject.Find("Scroll").GetComponent<TestScroll>().vSbarValue);
	}

	[Fact]
	public void ScoringMessageReachesTheScoreTable () {
		Play.Start(1, "help=1");
		Play.Run("wait 1");
		GameObject manager = GameObject.Find("GameManager");
		// A bare OnCallScore message must raise the score table from 0 to 1.
		manager.SendMessage("OnCallScore");
		Assert.Equal(1, manager.GetComponent<ControllScores>().OnGetScore());
	}
}
