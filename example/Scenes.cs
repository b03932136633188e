// The scenes InGame and InHelp, built in code from the game's own classes, with the fields that the
// scripts read wired as in Unity's inspector. Art is a blank placeholder. A platform's position is
// its right edge and its surface; the laid stick's base is (-1.165, -0.765).
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes {
	public static void Build (string name) {
		if (name == "InGame") {
			InGame();
		} else if (name == "InHelp") {
			InHelp();
		} else {
			Console.Error.WriteLine("no scene " + name);
		}
	}

	static void InGame () {
		//---The camera first: its Start must not undo a play begun by ControllerManagement.Start
		GameObject cam = Make("Main Camera", null, -1, 0);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<ControlCamera>();

		GameObject bg = Make("Background", null, 0, 0);
		bg.AddComponent<MeshRenderer>();
		bg.AddComponent<AnimationBackground>().speed = 0.1f;
		ControlRandomMaterials materials = bg.AddComponent<ControlRandomMaterials>();
		materials.colorM = new string[] { "BG1", "BG2", "BG3" };
		materials.graphic = bg;
		materials.InativeSun = Make("Sun", bg, 1.5f, 2);

		GameObject manager = Make("GameManager", null, 0, 0);
		manager.tag = "manager";
		ControllerManagement game = manager.AddComponent<ControllerManagement>();
		ControllScores scores = manager.AddComponent<ControllScores>();
		manager.AddComponent<ControlShakeCamera>();
		game.touchGame = Make("TouchArea", manager, 0, 0);
		game.touchGame.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		game.touchGame.AddComponent<TouchButton>();
		game.touchGame.AddComponent<ControlTouchGame>();

		game.planePref = new GameObject[] { GamePlatform("Plane0", 0.4f), GamePlatform("Plane1", 0.7f), GamePlatform("Plane2", 1.0f) };
		game.currentPlane = (GameObject)Object.Instantiate(game.planePref[2], new Vector3(-1.16f, -0.765f, 0), Quaternion.identity);
		game.spawnTubePoint = Make("SpawnTube", null, -1.165f, -0.765f);
		game.playerPoint = Make("PlayerPoint", null, -1.25f, -0.5f);
		game.spawnPlanePoint = Make("SpawnPlane", null, 4, -0.765f);
		game.rangerPlanePoint = Make("RangerPlane", null, 1, -0.765f);
		game.charPref = new GameObject[] { Player("Player"), Player("Avatar1"), Player("Avatar2") };
		game.mainPlayer = (GameObject)Object.Instantiate(game.charPref[0], game.playerPoint.transform.position, Quaternion.identity);
		game.triggerFoot = game.mainPlayer.transform.FindChild("Footer").gameObject;
		game.tubePref = Stick();
		game.candyPref = Candy();
		game.gameOverPref = GameOver();
		game.currentBG = bg;
		game.audioGame = Audios();
		game.mainCam = cam;

		game.scoreTable = Make("ScoreTable", null, 0, 0);
		scores.scoreText = Label(Make("Score", game.scoreTable, 0.5f, 0.9f));
		scores.candyText = Label(Make("CandyCount", game.scoreTable, 0.9f, 0.9f));

		game.playBttn = Make("Play", Make("Menu", null, 0, 0), 0, 0);
		game.playBttn.AddComponent<PlayMenuControl>().manager = manager;

		GameObject sound = Make("Sound", null, 2, 3);
		sound.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
		ControlAudioButton soundButton = sound.AddComponent<ControlAudioButton>();
		soundButton.audioGame = game.audioGame;
		soundButton.offG = Make("SoundOff", sound, 0, 0);
		soundButton.offG.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

		GameObject shop = Make("Shop", null, 0, -8.5f);
		AvatarController avatars = shop.AddComponent<AvatarController>();
		avatars.candyText = Text(Make("ShopCandy", shop, 0, 2), "0");
		avatars.CharViewBuy = new GameObject[] { Buy(shop, 20, -1), Buy(shop, 50, 1) };
		Make("ShopBG", shop, 0, -2).AddComponent<TapBGOffAvatar>();
		Make("AvatarButton", null, 2, 2.5f).AddComponent<ControlAvatarButton>().avatarTable = shop;

		GameObject ad = Prefab("Admob");
		ad.tag = "admob";
		ad.AddComponent<AdMobPlugin>();
		ad.AddComponent<ControlAdmob>();
		ControllCallAdmobInGame adCaller = Make("AdmobCaller", null, 0, 0).AddComponent<ControllCallAdmobInGame>();
		adCaller.admobPref = ad;
		adCaller.useDelayTime = true;

		Make("PlayGames", null, 0, 0).AddComponent<PlayGameTest>().AchivementID = "achievement_sweet_tooth";
		Make("Scroll", null, 0, 0).AddComponent<TestScroll>();
	}

	static void InHelp () {
		GameObject manager = Make("GameManager", null, 0, 0);
		manager.tag = "manager";
		ManagerHelp help = manager.AddComponent<ManagerHelp>();
		help.tubePref = Stick();
		help.candyPref = Candy();
		help.planeManager = Make("PlaneManager", null, 0, 0);
		help.planeManager.AddComponent<ControlPlaneManager>();
		//---The next plane's middle meets the perfect mark of the tube that stops by itself
		Platform(Make("Plane0", help.planeManager, -1.16f, -0.765f), 1.0f);
		Platform(Make("Plane1", help.planeManager, 1.82f, -0.765f), 0.4f);
		help.spawnTube = Make("SpawnTube", null, -1.165f, -0.765f);
		help.playerPoint = Make("PlayerPoint", null, -1.25f, -0.5f);
		help.candyPoint = Make("CandyPoint", null, -0.5f, -1.5f);
		help.mainPlayer = (GameObject)Object.Instantiate(Player("Player"), help.playerPoint.transform.position, Quaternion.identity);
		help.audioGame = Audios();
		help.crtEffTouch = Text(Make("TapHint", null, 0, 1), "Tap");
		//---tubeSize stays 0: the tutorial never lifts the player, so it never lowers it either
		Make("LetPlay", null, 0, -2).AddComponent<LetPlayButton>();
	}

	static GameObject Make (string name, GameObject parent, float x, float y) {
		GameObject go = new GameObject(name);
		if (parent) {
			go.transform.parent = parent.transform;
		}
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	//---Kept out of the scene; made before its scripts are added, so that none of them wakes
	static GameObject Prefab (string name) {
		return Engine.MakePrefab(new GameObject(name));
	}

	static GameObject Box (GameObject go, float width, float height, string tag) {
		go.transform.localScale = new Vector3(width, height, 1);
		go.tag = tag;
		go.AddComponent<Collider>();
		return go;
	}

	static GameObject Text (GameObject go, string text) {
		go.AddComponent<TextMesh>().text = text;
		return go;
	}

	static GameObject Label (GameObject go) {
		go.AddComponent<GUIText>().text = "0";
		go.AddComponent<FontSize>();
		return go;
	}

	//---The plane's box below the surface, and its middle as the perfect zone
	static GameObject Platform (GameObject plane, float width) {
		Box(Make("Plane", plane, -width / 2, -0.5f), width, 1, "plane");
		plane.AddComponent<ControlPlane>().boxPlane = Box(Make("mid", plane, -width / 2, 0), 0.1f, 0.02f, "mid");
		return plane;
	}

	//---In the game a box along the gap on the plane's left meets the laid stick, which then
	//---judges the landing by position
	static GameObject GamePlatform (string name, float width) {
		GameObject plane = Platform(Prefab(name), width);
		Box(Make("end", plane, -width - 2.5f, 0), 5, 0.02f, "end");
		return plane;
	}

	//---The footer touches the plane and the laid stick while the player is lifted on it; the head
	//---is above the surface, and below it when flipped
	static GameObject Player (string name) {
		GameObject player = Prefab(name);
		ControlPlayer control = player.AddComponent<ControlPlayer>();
		control.anim = player.AddComponent<Animator>();
		control.graphicG = Make("Graphic", player, 0, control.posYCurrent);
		control.graphicG.transform.localScale = new Vector3(0.6f, 0.7f, 1);
		control.graphicG.AddComponent<SpriteRenderer>();
		control.headG = Box(Make("Head", player, 0, -0.1f), 0.1f, 0.1f, "Untagged");
		control.headG.AddComponent<ControlTrigByHeader>();
		Box(Make("Footer", player, 0, -0.3f), 0.04f, 0.4f, "Untagged").AddComponent<ControlTrigByFooter>();
		return player;
	}

	//---The stick turns about its root; the tube grows up from it, 0.06 a step
	static GameObject Stick () {
		GameObject stick = Prefab("Stick");
		TubeController control = stick.AddComponent<TubeController>();
		control.tube = Box(Make("Tube", stick, -0.015f, 0.06f), 0.03f, 0.12f, "tube");
		control.tube.AddComponent<ControlTrigByTube>();
		control.tube.AddComponent<MeshRenderer>();
		control.speedTube = 1;
		GameObject fly = Text(Prefab("PointFly"), "+1");
		ControlPointFlyEffect effect = fly.AddComponent<ControlPointFlyEffect>();
		effect.speedFly = 2;
		effect.perfectT = Text(Prefab("PerfectText"), "Perfect");
		control.perfect = Box(Prefab("PerfectMark"), 0.03f, 0.03f, "Untagged");
		control.perfect.AddComponent<CheckPerfect>().pointFly = fly;
		return stick;
	}

	//---Hangs below the surface, where only the flipped head reaches
	static GameObject Candy () {
		return Box(Prefab("Candy"), 0.2f, 1.3f, "candy");
	}

	static GameObject GameOver () {
		GameObject over = Prefab("GameOver");
		GameOverController control = over.AddComponent<GameOverController>();
		control.scoreText = Text(Make("OverScore", over, 0, 1), "0");
		control.bestText = Text(Make("OverBest", over, 0, 0.5f), "0");
		Make("Home", over, -1, -1).AddComponent<ClickHomeControl>();
		Make("Rate", over, 0, -1).AddComponent<ClickBttnRate>();
		Make("Achievements", over, 1, -1).AddComponent<ShowArchived>();
		return over;
	}

	static GameObject Audios () {
		GameObject audios = Make("Audios", null, 0, 0);
		ControlAudios control = audios.AddComponent<ControlAudios>();
		control.clickS = Sound(audios, "ClickSound");
		control.tubeS = Sound(audios, "TubeSound");
		control.deadS = Sound(audios, "DeadSound");
		control.flipS = Sound(audios, "FlipSound");
		control.candyS = Sound(audios, "CandySound");
		control.perfectS = Sound(audios, "PerfectSound");
		control.scoreS = Sound(audios, "ScoreSound");
		return audios;
	}

	static GameObject Sound (GameObject parent, string name) {
		GameObject go = Make(name, parent, 0, 0);
		go.AddComponent<AudioSource>();
		return go;
	}

	static GameObject Buy (GameObject shop, int price, float x) {
		GameObject view = Text(Make("Buy" + price, shop, x, 0), price.ToString());
		view.AddComponent<ControlSelectAvatar>().indexAvatar = price;
		return view;
	}
}
