// The engine's part: creates the objects of the Menu and Game scenes in code, loads Menu, then plays
// standard input one line a step and prints what the screen shows after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Each scene is registered as a builder method here. Each builder clears the button map and then
/// refills it with its own scene's buttons, so a click only reaches handlers of the scene that is
/// loaded now.
/// </summary>
public static class Program {
	// What each UI button's OnClick calls.
	static readonly Dictionary<GameObject, Action> buttons = new Dictionary<GameObject, Action>();
	/// <summary>
	/// Each input line maps to keys that are pressed together for the next frame; Shift+R presses
	/// both keys. The match is case-sensitive, so "up" finds no key, is not a number either, and
	/// prints the help line.
	/// </summary>
	static readonly Dictionary<string, KeyCode[]> keys = new Dictionary<string, KeyCode[]> {
		["Up"] = new[] { KeyCode.UpArrow },
		["Down"] = new[] { KeyCode.DownArrow },
		["Left"] = new[] { KeyCode.LeftArrow },
		["Space"] = new[] { KeyCode.Space },
		["Shift+R"] = new[] { KeyCode.LeftShift, KeyCode.R },
	};

	/// <summary>
	/// The screen is printed once after booting and again after each step. The quit flag is checked
	/// before reading, so no further line is read once a script has asked to quit.
	/// </summary>
	public static void Main() {
		Boot();
		Console.WriteLine(Screen());
		for (string line; !Engine.quitRequested && (line = Console.ReadLine()) != null;) {
			Step(line.Trim());
			Console.WriteLine(Screen());
		}
	}

	/// <summary>
	/// The options object is made and kept before the first load. LoadLevel destroys every root
	/// object that was not kept, so this object stays in place across every scene change.
	/// </summary>
	public static void Boot() {
		SceneManager.AddScene("Menu", Menu);
		SceneManager.AddScene("Game", Game);
		var options = new GameObject("_Options");
		options.AddComponent<PlayerOptions>();
		var ads = options.AddComponent<AdManager>();
		ads.bannerId = "banner-id";
		ads.videoId = "video-id";
		// Highscores appends add/NAME/SCORE/SECONDS to this address, so any value given in
		// LEADERBOARD_URL needs its trailing slash.
		options.AddComponent<Highscores>().webURL = Environment.GetEnvironmentVariable("LEADERBOARD_URL") ?? "http://localhost:8080/";
		Object.DontDestroyOnLoad(options);
		Application.LoadLevel("Menu");
		// One frame runs here so the menu's scripts get their Start and first Update before the
		// first screen is printed.
		Engine.Frame(1 / 60f);
	}

	// A key or a click plays one frame of 1/60 s, a number that many seconds of them.
	public static void Step(string line) {
		// A key or a click is followed by one frame. The keys pressed for that frame are cleared
		// at the end of it.
		int frames = 1;
		if (keys.TryGetValue(line, out var pressed)) {
			Engine.Press(pressed);
		} else if (line.StartsWith("click ")) {
			Click(line.Substring(6));
		} else if (line.StartsWith("type ") && GameObject.Find("NameField") != null) {
			GameObject.Find("NameField").GetComponent<Text>().text = line.Substring(5);
			frames = 0;
		} else if (float.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
			// Seconds become frames at 60 per second, rounded. For example, 2.5 gives 150 frames,
			// 0.001 rounds to 0, and a negative number runs no frame at all.
			frames = (int)Math.Round(seconds * 60);
		} else {
			Console.WriteLine("steps: Up, Down, Left, Space, Shift+R, click NAME, type TEXT (in the name entry), or seconds");
			frames = 0;
		}
		// The loop stops early when a script asks to quit partway through a long wait.
		for (int i = 0; i < frames && !Engine.quitRequested; i++) Engine.Frame(1 / 60f);
	}

	/// <summary>
	/// A button from the map runs its handler directly. Anything else gets OnMouseDown, which
	/// ClickToTouch turns into Touched on that object's scripts. Find only matches active objects,
	/// so a hidden button reports nothing to click.
	/// </summary>
	public static void Click(string name) {
		var target = GameObject.Find(name);
		if (target == null) Console.WriteLine("nothing to click: " + name);
		else if (buttons.TryGetValue(target, out var onClick)) onClick();
		else target.SendMessage("OnMouseDown");
	}

	/// <summary>
	/// Lists the loaded level, then the hero's state while a Character is active, then every active
	/// object's text, joined with " | ".
	/// </summary>
	public static string Screen() {
		var shown = new List<string> { Application.loadedLevelName };
		var hero = GameObject.Find("Character");
		if (hero != null) {
			var lanes = hero.GetComponent<CharacterControl>();
			// The lane is found by comparing position0 exactly with the lane values. With A at 2.1
			// and B at -0.49, a position0 of -0.49 prints B, and any value equal to neither A nor
			// B prints C.
			string lane = lanes.position0 == lanes.positionA ? "A" : lanes.position0 == lanes.positionB ? "B" : "C";
			shown.Add(hero.GetComponent<CharacterHorizontal>().dead ? "hero dead" : $"hero lane {lane} x {hero.transform.position.x:0.00}");
			// Spawned clones are counted too, because Instantiate copies the tag.
			shown.Add("figures " + Engine.Active().Count(g => g.tag == "z1" || g.tag == "z2" || g.tag == "zWB"));
		}
		foreach (var g in Engine.Active()) {
			// TextMesh wins when an object has both kinds of text. Objects with neither are left
			// out.
			string text = g.GetComponent<TextMesh>()?.text ?? g.GetComponent<Text>()?.text;
			if (text != null) shown.Add(g.name + ": " + text);
		}
		return string.Join(" | ", shown);
	}

	/// <summary>
	/// This runs on every load of Menu. The music is made only the first time, because it is kept
	/// across loads and Find sees it again later.
	/// </summary>
	static void Menu() {
		buttons.Clear();
		if (GameObject.Find("_MenuMusic") == null) {
			var music = Sound("_MenuMusic", "menu theme");
			music.play = true;
			Object.DontDestroyOnLoad(music.gameObject);
		}
		var ui = Make("UI");
		var scenes = ui.AddComponent<ChangeToScene>();
		ui.AddComponent<AdsControl>();
		var banner = ui.AddComponent<AdManagerShow>();
		banner.position = 1;
		banner.wait = 1;
		var title = Label("Title", "Run!").gameObject;
		title.AddComponent<Renderer>();
		title.AddComponent<CycleMaterialColors>();
		title.AddComponent<Rolate>().maxSpeed = 10;
		var clickSound = Make("ClickSound");
		clickSound.AddComponent<AudioSource>();
		var sfx = clickSound.AddComponent<Audio>();
		sfx.som = Clips("click 1", "click 2");
		sfx.randomEnd = 2;
		Button("Play", "Play", () => { sfx.tocar(); scenes.ChangeTo("Game"); });

		// The name entry shows while a record waits for its name.
		var entry = Make("NameEntry", active: false);
		Label("EnterName", "New record! Your name:", entry);
		var field = Make("NameField", entry).AddComponent<Text>();
		var board = Make("Leaderboard");
		var addScore = board.AddComponent<AddScore>();
		addScore.enterName = field;
		board.AddComponent<ActiveDesactiveObject>().objects = new[] { entry };
		// Submit is a child of the inactive entry, so it stays hidden and unclickable until the
		// entry shows.
		Button("Submit", "Submit", addScore.EnterName, entry);

		var support = Make("SupportPanel", active: false);
		Label("SupportText", "Please support us!", support);
		var toggle = Clickable("Support", "Support us").AddComponent<ClickToActive>();
		toggle.toggleObject = support;
		toggle.begSound = true;
		toggle.begSoundEN = Sound("BegEN", "beg en").gameObject;
		toggle.begSoundBR = Sound("BegBR", "beg br").gameObject;
		// Moving both sounds under the inactive panel makes them inactive in the hierarchy, so
		// their scripts get no Start or Update until the panel shows.
		foreach (var beg in new[] { toggle.begSoundEN, toggle.begSoundBR }) {
			beg.GetComponent<AudioPlay>().play = true;
			beg.transform.parent = support.transform;
		}
		Clickable("Patreon", "Patreon").AddComponent<ClickToWeb>();
		Clickable("Start", "Start").AddComponent<ClickLoadLevel>().levelName = "Game";
		var exit = Clickable("Exit", "Exit").AddComponent<ClickLoadLevel>();
		exit.levelName = "Menu";
		exit.close = true;
	}

	/// <summary>
	/// AddComponent sends Awake before it returns, so every script here wakes before the fields
	/// below are assigned. Fields are wired only in this code.
	/// </summary>
	static void Game() {
		buttons.Clear();
		var hud = Make("HUD");
		hud.AddComponent<AdsControl>();
		hud.AddComponent<AdRemove>();
		var scenes = hud.AddComponent<ChangeToScene>();
		var main = Make("Main");
		main.AddComponent<MovingLeft>().speed = 3;
		Make("MainFast").AddComponent<MovingLeft>().speed = 12;
		var backgrounds = Make("Backgrounds");
		var bg = new GameObject[3];
		for (int i = 0; i < bg.Length; i++) {
			bg[i] = Make("Background" + (i + 1), backgrounds, active: false);
			bg[i].AddComponent<Renderer>();
			bg[i].AddComponent<Parallax>().speed = 0.1f;
		}
		backgrounds.AddComponent<BGRandom>().bg = bg;

		// Figures come in from the right: z1 and z2 slow the hero when he misses them, zWB does not.
		string[] tags = { "z1", "z2", "zWB" };
		// The startTime grows with the index: 1 for z1, 2 for z2 and 3 for zWB.
		for (int i = 0; i < tags.Length; i++) {
			var spawner = Make("Spawner " + tags[i]).AddComponent<SpawnObject>();
			// Each template is a prefab kept out of the object list, so it never updates or
			// collides itself; only its clones do.
			spawner.oSCube = Figure(Engine.Prefab("Figure " + tags[i]), tags[i]);
			spawner.objectName = "Main";
			spawner.seconds = 2.5f;
			spawner.randomWait = true;
			spawner.randomTimeWait = 1;
			spawner.startWait = true;
			spawner.startTime = 1 + i;
			spawner.startRandomTime = 1;
		}
		// Make takes world coordinates, so the Baby made at (8, -0.49) sits exactly on its
		// WomanBaby parent, at a local offset of zero.
		var womanBaby = Figure(Make("WomanBaby", main, 8, -0.49f), "zWB");
		Make("Baby", womanBaby, 8, -0.49f).AddComponent<Rotate>().speed = 10;
		var obstacle = Make("Obstacle", main, 25, 0);
		obstacle.layer = 8;
		obstacle.AddComponent<Collider2D>();
		var bob = obstacle.AddComponent<MovingObstacle>();
		bob.speed = 2;
		bob.inertiaSpeed = 2;
		bob.randomize = true;
		// Both zones are root objects to the left of the start, at x -12 and x -16, so the score
		// zone lies 4 units before the destroyer.
		var scoreZone = Make("ScoreZone", null, -12, 0);
		scoreZone.AddComponent<Score>();
		Trigger(scoreZone, 1);
		var destroyer = Make("Destroyer", null, -16, 0);
		destroyer.AddComponent<Destroyer>();
		Trigger(destroyer, 2);

		var hero = Make("Character");
		hero.AddComponent<Animator>();
		hero.AddComponent<Collider2D>();
		var grab = Sound("GrabSound", "grab").gameObject;
		var arms = hero.AddComponent<CharacterArms>();
		arms.arms = Make("Arms", hero, active: false);
		arms.grabSound = grab;
		arms.armsTime = 0.5f;
		var lanes = hero.AddComponent<CharacterControl>();
		lanes.positionA = 2.1f;
		// B and position0 both start at -0.49, so Screen reports the hero in lane B at the start.
		lanes.positionB = lanes.position0 = -0.49f;
		lanes.positionC = -2.95f;
		lanes.zLinha = 1;
		var blood = Engine.Prefab("Blood");
		blood.AddComponent<Renderer>();
		hero.AddComponent<CollisionPoint>().blood = blood;
		var run = hero.AddComponent<CharacterHorizontal>();
		run.music = Sound("Music", "game theme").gameObject;
		run.music.GetComponent<AudioPlay>().play = true;
		run.musicDead = Sound("MusicDead", "death").gameObject;
		run.musicGO = Sound("MusicGameOver", "game over theme").gameObject;
		run.screamSound = Sound("Scream", "scream 1", "scream 2").gameObject;
		run.slowSound = Sound("SlowSound", "slow").gameObject;
		run.throwSound = Sound("Throw", "throw 1", "throw 2").gameObject;
		run.turboSound = Sound("TurboSound", "turbo").gameObject;
		Sound("Npcs", "drop 1", "drop 2", "die 1", "die 2");
		run.grabSound = grab;
		run.blood = blood;
		run.speedR = 1;
		run.speedTurbo = 4;
		run.speedSlow = -1;
		run.embalo = 1;

		var scoreLabel = Label("Score", "0");
		var scoreUI = scoreLabel.gameObject.AddComponent<ScoreUI>();
		scoreUI.scoreText = scoreLabel;
		scoreUI.scoreOther = run;
		run.difficultyText = Label("Difficulty", "1.00");
		run.embaloText = Label("Embalo", "1.00");
		run.recordUI = Label("Record", "0");
		var hint = Label("Hint", "Up/Down: lane, Space: grab").gameObject;
		var hintTimer = hint.AddComponent<DesactiveTimer>();
		hintTimer.objects = new[] { hint };
		hintTimer.seconds = 5;
		run.newRecord = Label("NewRecord", "New record!", null, false).gameObject;
		run.newRecord.AddComponent<Renderer>();
		var blink = run.newRecord.AddComponent<Blink2Colors>();
		blink.color1 = Color.yellow;
		blink.color2 = new Color(1, 0, 0);

		// The panel starts inactive, so its labels are not printed and its Menu and Retry buttons
		// answer no click until it is shown.
		var panel = Make("GameOver", active: false);
		var over = panel.AddComponent<GameOver>();
		over.gameOverText = Label("GameOverText", "Game over", panel, false).gameObject;
		run.atual = Label("Atual", "0", panel, false);
		over.scoreText = run.atual.gameObject;
		over.slowText = Label("SlowText", "Too slow!", panel, false).gameObject;
		run.recordUIG = Label("RecordG", "0", panel, false);
		over.recordText = run.recordUIG.gameObject;
		// Retry loads Game again, which rebuilds the whole scene by running this method once more.
		over.Button = Button("Button", "Menu", () => scenes.ChangeTo("Menu"), panel, false);
		over.Button2 = Button("Button2", "Retry", () => scenes.ChangeTo("Game"), panel, false);
		var banner = panel.AddComponent<AdManagerShow>();
		banner.position = 4;
		banner.wait = 1;
		run.gameOver = panel;

		// The on-screen controls, which go when the hero dies.
		run.control = Make("Controls");
		buttons[Make("ButtonUp", run.control)] = () => lanes.mouseUp = true;
		buttons[Make("ButtonDown", run.control)] = () => lanes.mouseDown = true;
		buttons[Make("ButtonGrab", run.control)] = () => arms.back = true;
	}

	/// <summary>
	/// The world position is set before parenting, and the parent setter keeps that world position,
	/// so x and y are never offsets from the parent.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true) {
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		if (parent != null) g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	static TextMesh Label(string name, string text, GameObject parent = null, bool active = true) {
		var label = Make(name, parent, 0, 0, active).AddComponent<TextMesh>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Only the object goes into the map. Each scene build clears the map, so handlers from an
	/// unloaded scene are dropped.
	/// </summary>
	static GameObject Button(string name, string text, Action onClick, GameObject parent = null, bool active = true) {
		var button = Label(name, text, parent, active).gameObject;
		buttons[button] = onClick;
		return button;
	}

	/// <summary>
	/// Clickables stay out of the button map, so Click reaches them through OnMouseDown and then
	/// Touched.
	/// </summary>
	static GameObject Clickable(string name, string text) {
		var g = Label(name, text).gameObject;
		g.AddComponent<ClickToTouch>();
		return g;
	}

	static AudioClip[] Clips(params string[] names) => names.Select(n => new AudioClip(n)).ToArray();

	// An AudioSource holding the first clip and an AudioPlay that picks among all of them.
	static AudioPlay Sound(string name, params string[] clips) {
		var g = Make(name);
		var play = g.AddComponent<AudioPlay>();
		play.som = Clips(clips);
		// Callers pass at least one clip name, since som[0] needs one.
		g.AddComponent<AudioSource>().clip = play.som[0];
		return play;
	}

	static GameObject Figure(GameObject figure, string tag) {
		figure.tag = tag;
		figure.AddComponent<Renderer>();
		figure.AddComponent<Animator>();
		// As triggers, figures get trigger messages from the physics step rather than contacts.
		figure.AddComponent<Collider2D>().isTrigger = true;
		var voice = figure.AddComponent<NpcAudioSelect>();
		voice.random = true;
		voice.dropClip = 0;
		voice.dropClip2 = 1;
		voice.dieClip = tag == "z2" ? 3 : 2;
		return figure;
	}

	/// <summary>
	/// The box is width wide and 20 tall, centred on the zone. It spans y from -10 to 10, which
	/// covers every lane from 2.1 down to -2.95.
	/// </summary>
	static void Trigger(GameObject zone, float width) {
		var box = zone.AddComponent<Collider2D>();
		box.isTrigger = true;
		box.size = new Vector2(width, 20);
	}
}
