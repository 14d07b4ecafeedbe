// Ride01's host, on the stand-in in stubs/UnityEngine: what Unity's player and the Ride01 scene would do.
// It builds the scene in code, as the Inspector wires it, runs its frames and passes on the player's
// input, read from standard input one line each; after each line it prints what the screen shows.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Ride01 {
	public static GameVariables game;
	public static GameObject upButton;

	public static void Main () {
		bool running = true;
		Application.quitting += () => running = false;
		Start();
		Console.WriteLine(Screen());
		string line;
		while (running && (line = Console.ReadLine()) != null)
			Console.WriteLine(Input(line.Trim()));
	}

	// Registers Ride01 and loads it; the player's first frame shows the menu
	public static void Start () {
		SceneManager.scenes["Ride01"] = Build;
		SceneManager.LoadScene("Ride01");
		Engine.Frame();
	}

	public static string Input (string line) {
		mainCharatcherSpeed speed = game.GetComponent<mainCharatcherSpeed>();
		pause menu = game.GetComponent<pause>();
		switch (line) {
		case "car": case "bike": case "motorbike": case "man":
			game.SelectPlayer(line);
			break;
		case "up":
			upButton.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData());
			break;
		case "down":
			speed.SpeedDown();
			break;
		case "release":
			speed.StopSpeedUp();
			speed.StopSpeedDown();
			break;
		case "pause":
			menu.PauseGame();
			break;
		case "resume":
			menu.ResumeGame();
			break;
		case "restart":
			menu.RestartGame();
			Engine.Frame();
			break;
		case "exit":
			menu.ExitGame();
			break;
		default:
			if (!int.TryParse(line, out int frames))
				return "unknown input: " + line;
			for (int i = 0; i < frames; i++)
				Engine.Frame();
			break;
		}
		return Screen();
	}

	// Which canvas is up, the score, the chosen one's speed and position, the camera's position, the others' speed
	static string Screen () {
		collision crash = game.macchina.GetComponent<collision>();
		Transform camera = game.myCamera.transform;
		GameObject chosen = camera.GetComponent<SmoothCamera2D>().mainTarget;
		string canvas = crash.lostCanv.enabled ? crash.lostTitle.text.Replace(" \n ", " ")
			: game.GetComponent<pause>().pauseInterface.enabled ? "paused"
			: game.MainCanvas.enabled ? "menu" : "ride";
		string others = "";
		foreach (GameObject user in new[] { game.mainMoto, game.mainBici, game.mainMacchina, game.mainUomo })
			if (user != chosen)
				others += string.Format(CultureInfo.InvariantCulture, " {0} {1:0.00}", user.name, user.GetComponent<Animator>().speed);
		return string.Format(CultureInfo.InvariantCulture, "{0} | {1} | {2} speed {3:0.00} at ({4:0.00}, {5:0.00}) | camera ({6:0.00}, {7:0.00}) | others' speed:{8}",
			canvas, game.GetComponent<scoreDisplay>().scoreText.text, chosen.name, chosen.GetComponent<Animator>().speed,
			chosen.transform.position.x, chosen.transform.position.y, camera.position.x, camera.position.y, others);
	}

	// A road along x: moto, bici and macchina drive at 2 units a second, uomo walks ahead at 0.4;
	// stop zones, the crossing and more stop zones lie ahead
	static void Build () {
		GameObject manager = new GameObject("GameManager");
		game = manager.AddComponent<GameVariables>();
		game.MainCanvas = new GameObject("MainCanvas").AddComponent<Canvas>();
		game.UiCanv = new GameObject("UiCanv").AddComponent<Canvas>();
		Canvas pauseCanvas = new GameObject("PauseCanvas").AddComponent<Canvas>();
		Canvas lostCanvas = new GameObject("LostCanvas").AddComponent<Canvas>();
		lostCanvas.enabled = false;
		Text scoreText = new GameObject("ScoreText").AddComponent<Text>();
		Text lostTitle = new GameObject("LostTitle").AddComponent<Text>();

		GameObject cameraObject = new GameObject("Main Camera");
		cameraObject.transform.position = new Vector3(0, 0, -10);
		game.myCamera = cameraObject.AddComponent<Camera>();
		SmoothCamera2D smooth = cameraObject.AddComponent<SmoothCamera2D>();
		smooth.myCamera = game.myCamera;

		GameObject RoadUser (string name, string tag, float x, float length, float pace, out GameObject body, out GameObject autoStop) {
			GameObject main = Box("main" + name, x, length, "the" + char.ToUpper(tag[0]) + tag.Substring(1), null);
			main.AddComponent<Animator>().velocity = new Vector3(pace, 0, 0);
			main.AddComponent<yDirectionCamera>().myCamera = game.myCamera;
			body = Box(name.ToLower(), 0, length, tag, main.transform);
			collision crash = body.AddComponent<collision>();
			crash.uiCanv = game.UiCanv;
			crash.lostCanv = lostCanvas;
			crash.lostTitle = lostTitle;
			crash.scoreManager = manager;
			autoStop = Box("AutoStop" + name.ToLower(), length, length, "Untagged", main.transform);
			if (tag != "man") {
				carSpeed slowing = autoStop.AddComponent<carSpeed>();
				slowing.car = main;
				slowing.thisTag = tag;
			}
			return main;
		}
		game.mainMoto = RoadUser("Moto", "motorbike", -5, 1, 2, out game.moto, out game.AutoStopmoto);
		game.mainBici = RoadUser("Bici", "bike", -2.5f, 1, 2, out game.bici, out game.AutoStopbici);
		game.mainMacchina = RoadUser("Macchina", "car", 0, 1, 2, out game.macchina, out game.AutoStopmacchina);
		game.mainUomo = RoadUser("Uomo", "man", 7, 0.5f, 0.4f, out game.uomo, out game.AutoStopuomo);

		GameObject Zone (string name, float x, float width) {
			GameObject zone = Box(name, x, width, "Untagged", null);
			if (name.StartsWith("stop"))
				zone.AddComponent<stop>().scoreManager = manager;
			else
				zone.AddComponent<manScoreUp>().scoreManager = manager;
			return zone;
		}
		game.stop01 = Zone("stop01", 3.5f, 2);
		game.walkStart = Zone("walkStart", 5, 0.5f);
		game.walkEnd = Zone("walkEnd", 5.5f, 0.5f);
		game.stop02 = Zone("stop02", 6.25f, 0.5f);
		game.stop03 = Zone("stop03", 12, 2);
		game.stop04 = Zone("stop04", 16, 2);
		game.stop05 = Zone("stop05", 20, 2);
		game.stop06 = Zone("stop06", 24, 2);

		// The camera and the speed buttons start on the car
		smooth.target = game.macchina.transform;
		smooth.mainTarget = game.mainMacchina;
		mainCharatcherSpeed speed = manager.AddComponent<mainCharatcherSpeed>();
		speed.anim = game.mainMacchina.GetComponent<Animator>();
		manager.AddComponent<scoreDisplay>().scoreText = scoreText;
		pause menu = manager.AddComponent<pause>();
		menu.userInterface = game.UiCanv;
		menu.pauseInterface = pauseCanvas;
		menu.scoreManager = manager;
		upButton = new GameObject("SpeedUpButton");
		upButton.AddComponent<speedUp>().myButton = manager;

		GameObject minimap = new GameObject("Minimap Camera");
		minimap.AddComponent<Camera>();
		minimap.AddComponent<cameraFollow>().mezzo = "bici";
	}

	// An object with a box collider at x along the road (or along its parent)
	static GameObject Box (string name, float x, float width, string tag, Transform parent) {
		GameObject box = new GameObject(name);
		box.tag = tag;
		box.transform.parent = parent;
		box.transform.localPosition = new Vector3(x, 0, 0);
		box.AddComponent<BoxCollider2D>().size = new Vector2(width, 1);
		return box;
	}
}
