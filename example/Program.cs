// The start: does the host's part that Unity would. Sets GameManager as the menu scene would, builds
// the scene, then runs frames and takes typed commands from standard input.
using System;
using System.Collections.Generic;
using UnityEngine;

GameManager game = GameManager.Instance;
// Flags are read in pairs, so a last flag with no value is ignored, an unknown flag is skipped
// with its value, and a value that is not a number makes int.Parse throw.
for (int i = 0; i + 1 < args.Length; i += 2) {
	switch (args[i]) {
	case "--mode": game.i_GameMode = int.Parse(args[i + 1]); break;
	case "--bus": game.bus_Number = int.Parse(args[i + 1]); break;
	case "--level": game.i_CurrentLevel = int.Parse(args[i + 1]); break;
	case "--time":
		// "--time 2:30" splits into "2" and "30", giving f_Munites 2 and f_Seconds 30, and turns
		// the countdown on. A value without a colon throws at time[1].
		string[] time = args[i + 1].Split(':');
		game.f_Munites = int.Parse(time[0]);
		game.f_Seconds = int.Parse(time[1]);
		game.b_IsTimeEnable = true;
		break;
	}
}
// Build runs after the flags are read because it checks i_GameMode to decide whether to create the
// Freemode object.
Scene.Build();
Scene.Report();
// Maps each typed command to the name of the method sent to the Freemode object.
Dictionary<string, string> buttons = new Dictionary<string, string> { { "pause", "PauseBtnUp" }, { "resume", "resume" }, { "menu", "main_menu" } };
string line;
// The loop stops at the end of input or on "quit". Every command that is handled ends with a
// report, except "menu".
while ((line = Console.ReadLine()) != null && line != "quit") {
	// A number runs that many frames, and zero or a negative number runs none.
	if (int.TryParse(line, out int frames)) {
		Scene.Frames(frames);
	} else if (line == "c") {
		// "c" runs one frame with the C key down, and the key is released when that frame ends.
		Application.RunFrame(Scene.FrameLength, KeyCode.C);
	} else if (buttons.TryGetValue(line, out string message)) {
		GameObject freemode = GameObject.Find("Freemode");
		if (freemode == null) {
			Console.WriteLine("This scene has no Freemode object.");
			continue;
		}
		// SendMessage calls the handler on every component of Freemode at once. The frame that
		// follows lets tweens or scripts started by the handler take their first step.
		freemode.SendMessage(message);
		Scene.Frames(1);
	} else {
		Console.WriteLine("Commands: a number of frames, c, pause, resume, menu, quit");
		continue;
	}
	// main_menu loads level 0, which empties the scene, so Report would find none of its objects.
	// The loop stops before reporting.
	if (line == "menu") {
		Console.WriteLine("Level " + Application.loadedLevel + " loaded.");
		break;
	}
	Scene.Report();
}

/// <summary>
/// The scene, built in code: the objects the scripts look up by name, wired as Unity's inspector
/// would.
/// </summary>
public static class Scene {
	/// <summary>
	/// At 0.02 s a frame and time scale 1, fifty frames make one second of game time.
	/// </summary>
	public const float FrameLength = 0.02f;

	public static void Build () {
		// Loading the game scene drops whatever the last one left.
		Application.LoadLevel(1);
		GameObject suv = new GameObject("SUV");
		suv.transform.position = new Vector3(0, 0.5f, 0);
		suv.AddComponent<Rigidbody>();
		suv.AddComponent<ArrowHandler>();
		AntiRollBar bar = suv.AddComponent<AntiRollBar>();
		// The two wheels sit at different heights, so the anti-roll bar sees unequal travel. Both
		// are within 0.8 of the ground (radius 0.3 plus suspension 0.5), so both report a ground
		// hit.
		bar.WheelL = Wheel("WheelL", new Vector3(-1, 0.4f, 0));
		bar.WheelR = Wheel("WheelR", new Vector3(1, 0.6f, 0));
		// The body starts grey, and the tests expect it to stay grey when nothing paints it.
		new GameObject("SUV_exterior001").AddComponent<MeshRenderer>().materials = new[] { new Material { color = new Color(0.5f, 0.5f, 0.5f) } };
		new GameObject("MyArrow").AddComponent<MeshRenderer>();
		new GameObject("Arrow");
		for (int i = 1; i <= 10; i++) {
			// Level i is placed 50 units out at 30·i degrees about Y. For example, Level3 turns
			// forward by 90° and lands near (50, 0, 0). There is no Level11 or higher.
			new GameObject("Level" + i).transform.position = Quaternion.Euler(0, 30 * i, 0) * new Vector3(0, 0, 50);
		}
		GameObject camera = new GameObject("Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<CamManager>().target = suv;
		camera.AddComponent<SmoothFollow>();
		camera.AddComponent<MouseOrbit>();
		// The RCC camera starts at distance 6 and height 2, and the free-drive tests expect 10 and
		// 3 after a frame.
		RCCCarCamera rcc = new GameObject("RCCMainCamera").AddComponent<RCCCarCamera>();
		rcc.distance = 6;
		rcc.height = 2;
		// The pause dialog rests at x 8, off to the side, and the pause and resume tweens move it
		// between 8 and 0.
		new GameObject("PauseDialog").transform.position = new Vector3(8, 0, 0);
		GameObject timer = new GameObject("Timer");
		// The countdown script and the text it writes share one object.
		timer.AddComponent<TimeHandler>().timer = timer.AddComponent<tk2dTextMesh>();
		new GameObject("Tyre").AddComponent<TyreRotation>();
		new GameObject("Sign").AddComponent<StopRotation>();
		// Only the free-drive scene holds Freemode.
		if (GameManager.Instance.i_GameMode == 2) {
			GameObject freemode = new GameObject("Freemode");
			freemode.AddComponent<Freemode>();
			freemode.AddComponent<GameController>();
		}
	}

	/// <summary>
	/// Every wheel reaches 0.8 toward the ground: a centre above y 0.8 counts as airborne.
	/// </summary>
	static WheelCollider Wheel (string name, Vector3 position) {
		WheelCollider wheel = new GameObject(name).AddComponent<WheelCollider>();
		wheel.transform.position = position;
		wheel.radius = 0.3f;
		wheel.suspensionDistance = 0.5f;
		return wheel;
	}

	public static void Frames (int count) {
		for (int i = 0; i < count; i++) {
			Application.RunFrame(FrameLength);
		}
	}

	/// <summary>Turn of a transform's forward about Y, or about X, in degrees from 0 to 360.</summary>
	public static double Angle (string name, bool aboutX = false) {
		// The forward axis (0, 0, 1) is turned by the rotation. atan2(x, z) gives the turn about
		// Y, and atan2(-y, z) gives the pitch about X. For example, forward (1, 0, 0) gives 90°.
		Vector3 forward = GameObject.Find(name).transform.rotation * new Vector3(0, 0, 1);
		double degrees = Math.Atan2(aboutX ? -forward.y : forward.x, forward.z) * 180 / Math.PI;
		// Adding 360 before the remainder maps atan2's −180..180 into 0..360, so −90 becomes 270.
		return (degrees + 360) % 360;
	}

	/// <summary>
	/// Every named object must exist, which holds between Build and the next LoadLevel. The camera
	/// script shows "follow" first, then "orbit", then "none".
	/// </summary>
	public static void Report () {
		GameObject camera = GameObject.Find("Camera");
		RCCCarCamera rcc = GameObject.Find("RCCMainCamera").GetComponent<RCCCarCamera>();
		string script = camera.GetComponent<SmoothFollow>().enabled ? "follow" : camera.GetComponent<MouseOrbit>().enabled ? "orbit" : "none";
		Console.WriteLine("body {0}, Camera {1}, RCC camera {2}/{3}, camera script {4}, PauseDialog x {5:0.###}",
			GameObject.Find("SUV_exterior001").GetComponent<MeshRenderer>().materials[0].color,
			camera.GetComponent<Camera>().enabled ? "on" : "off", rcc.distance, rcc.height, script,
			GameObject.Find("PauseDialog").transform.position.x);
		// Before the timer has written anything, its text is null and prints as "-".
		Console.WriteLine("arrow {0:0.#}°, timer {1}{2}, roll torque {3:0.#}, tyre {4:0.#}°, sign {5:0.#}°",
			Angle("Arrow"), GameObject.Find("Timer").GetComponent<tk2dTextMesh>().text ?? "-",
			GameManager.Instance.b_IsGameOver ? " game over" : "", GameObject.Find("SUV").GetComponent<Rigidbody>().torque.z,
			Angle("Tyre", true), Angle("Sign"));
	}
}
