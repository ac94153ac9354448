// The scene runner: does the engine's part. It builds both scenes from the game's classes, as the
// editor would, then does each command and prints what the scenes show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using ca.NorsaVik.CoverFlow;

/// <summary>
/// Builds one of each object the game's scripts need and wires the fields the editor would set. Do
/// turns a text command into an engine event, and ToString reports the resulting state.
/// </summary>
public class Scene {
	public Show_ads ads;
	public Hit_with_wall car;
	public WinnerTrigger finish;
	public TextureScroller road;
	public buttonsScript menu;
	public FlowView flow;
	public WatchVedio watch;
	/// <summary>
	/// Rigidbodies of the AI cars made by finish commands, kept so tests can check that each one
	/// was stopped.
	/// </summary>
	public List<Rigidbody> aiCars = new List<Rigidbody>();
	/// <summary>
	/// Menu buttons in creation order, which is the order Shown lists them in.
	/// </summary>
	List<Button> buttons = new List<Button>();

	public Scene() {
		// Time is static and outlives a scene, so routines left waiting by an earlier scene are
		// dropped and the time scale is reset; the clock itself keeps running.
		Time.waiting.Clear();
		Time.timeScale = 1;
		ads = new GameObject("Ads").AddComponent<Show_ads>();
		var player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<Collider>();
		player.AddComponent<Rigidbody>();
		car = player.AddComponent<Hit_with_wall>();
		finish = new GameObject("Finish").AddComponent<WinnerTrigger>();
		// Three empty slots; ToString prints a dash for each one still null.
		finish.winners_name = new string[3];
		var roadObject = new GameObject("Road");
		roadObject.AddComponent<Renderer>();
		road = roadObject.AddComponent<TextureScroller>();
		var menuObject = new GameObject("Menu");
		menu = menuObject.AddComponent<buttonsScript>();
		menu.image_for_pause_gameOver_GameComplet = menuObject.AddComponent<RawImage>();
		menu.image_for_pause_gameOver_GameComplet.enabled = false;
		// Order matters: index 0 is pause, 1 game over, 2 level complete, 3 not in the first
		// three, as the tests index them.
		menu.images = new[] { "pause", "game over", "level complete", "not in the first three" }.Select(n => new Texture2D { name = n }).ToArray();
		// Only the pause button starts visible.
		menu.pauseButton = MenuButton("pause", true);
		menu.resume_button = MenuButton("resume", false);
		menu.retry_button = MenuButton("retry", false);
		menu.restart_button = MenuButton("restart", false);
		menu.homeButton = MenuButton("home", false);
		menu.nextlevelbutton = MenuButton("next", false);
		flow = new GameObject("Flow").AddComponent<FlowView>();
		watch = new GameObject("watchvedio_Button").AddComponent<WatchVedio>();
		flow.watchvedio_Button = watch.gameObject;
		flow.PriceText = new GameObject("PriceText").AddComponent<Text>();
		flow.Lock = new GameObject("Lock").AddComponent<Image>();
		// Must be set before flow.Start, which fills each of the four slots from saved prefs.
		flow.locks = new int[4];
		// All Awake calls come before any Start, as in the engine, so each script's static
		// instance field is set before any Start or command reaches another script through it.
		ads.Awake();
		car.Awake();
		menu.Awake();
		flow.Awake();
		finish.Start();
		menu.Start();
		flow.Start();
	}

	Button MenuButton(string name, bool shown) {
		var button = new GameObject(name).AddComponent<Button>();
		// Hides the button and its image together; Shown reads only the image.
		button.enabled = button.image.enabled = shown;
		buttons.Add(button);
		return button;
	}

	/// <summary>
	/// The AI-tagged collider sits on a child of the body that holds the Rigidbody, so its
	/// attachedRigidbody is found through the parent.
	/// </summary>
	Collider AiCar(string name) {
		var body = new GameObject(name + " car");
		aiCars.Add(body.AddComponent<Rigidbody>());
		var collider = new GameObject(name) { tag = "AI" };
		collider.transform.parent = body.transform;
		return collider.AddComponent<Collider>();
	}

	public string Shown() {
		// Right after construction this gives "pause".
		return string.Join(" ", buttons.Where(b => b.image.enabled).Select(b => b.gameObject.name));
	}

	public void Do(string command) {
		// At most two parts: "finish AI1" gives command finish and argument AI1, and a single word
		// gets an empty argument.
		var words = command.Split(' ', 2);
		var arg = words.Length > 1 ? words[1] : "";
		switch(words[0]) {
		// "checkpoint 3" enters a trigger named CheckPoint3.
		case "checkpoint": car.OnTriggerEnter(new GameObject("CheckPoint" + arg).AddComponent<Collider>()); break;
		case "wall": car.OnCollisionEnter(new Collision { gameObject = new GameObject("Wall") { tag = "Wall" } }); break;
		// "finish Player" uses the player's own collider; any other name makes a new AI car.
		case "finish": finish.OnTriggerEnter(arg == "Player" ? car.GetComponent<Collider>() : AiCar(arg)); break;
		case "pause": menu.pause(); break;
		case "resume": menu.resume(); break;
		case "retry": menu.re_start_and_retry(); break;
		case "home": menu.home_button(); break;
		case "next": menu.nextlevel_button(); break;
		// A non-numeric item or wait argument fails its when clause and falls through to default.
		case "item" when int.TryParse(arg, out int item): flow._current = item; break;
		case "watch": watch.watchVedio(); break;
		case "wait" when float.TryParse(arg, out float seconds):
			// Runs whole frames of 0.02 s: "wait 0.1" runs 5 and "wait 0.98" runs 49, each one
			// scrolling the road and then resuming the routines that are due.
			for(int frames = (int)Math.Round(seconds / 0.02f); frames > 0; frames--)
				Time.Frame(0.02f, road.FixedUpdate);
			break;
		default: Console.WriteLine("unknown: " + command); break;
		}
	}

	public override string ToString() {
		var overlay = menu.image_for_pause_gameOver_GameComplet;
		var offset = road.GetComponent<Renderer>().material.mainTextureOffset;
		// The saved value is the prefs entry for the current item, read from the file each time.
		return $"overlay: {(overlay.enabled ? overlay.texture.name : "off")}; buttons: {Shown()}; time scale: {Time.timeScale}; level asked: {Application.levelAsked ?? "none"}; ads: {ads.count}\n"
			+ $"checkpoints: {car.checkPoint_counter}; winners: {string.Join(", ", finish.winners_name.Select(n => n ?? "-"))}; road offset: ({offset.x}, {offset.y})\n"
			+ $"item: {flow._current}; locks: {string.Join(" ", flow.locks)}; watch button: {flow.watchvedio_Button.activeSelf}; price: {flow.PriceText.enabled}; lock: {flow.Lock.enabled}; saved: {PlayerPrefs.GetInt("watchVedio_level" + flow._current)}\n";
	}

	static void Main() {
		var scene = new Scene();
		string line;
		// Prints the scene after every command until input ends.
		while((line = Console.ReadLine()) != null) {
			scene.Do(line);
			Console.WriteLine(scene);
		}
	}
}
