// Plays the host's part: builds the game's scenes in code, as Unity would load them from its scene
// files, starts "loading", then reads one command a line and runs one frame after each:
// look, tap NAME, wait SECONDS, drive NAME.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Example
{
	private static readonly string[] paints = { "red", "blue", "green", "yellow", "black" };

	// levelcomplete's CubeNum table: each level's first target.
	private static readonly int[] firstCube = { 0, 3, 6, 7, 11, 16, 17, 23, 30, 38, 39, 43, 52, 62, 65 };

	public static void Main()
	{
		Start();
		for (string line; (line = Console.ReadLine()) != null;)
		{
			Command(line);
		}
	}

	public static void Start()
	{
		Host.AddScene("loading", () => Obj("loading").AddComponent<loading>());
		Host.AddScene("ui", Menu);
		Host.AddScene("gamepaly", Level);
		SceneManager.LoadScene("loading");
		Host.Frame(0f);
	}

	public static void Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string name = words.Length > 1 ? words[1].Trim() : "";
		if (words[0] == "look")
		{
			Look();
		}
		else if (words[0] == "tap")
		{
			Button button = GameObject.Find(name)?.GetComponent<Button>();
			Console.WriteLine(button == null ? name + " is not there" : button.interactable ? "tapped " + name : name + " is locked");
			if (button != null && button.interactable)
			{
				button.onClick.Invoke();
			}
		}
		else if (words[0] == "wait" && float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
		{
			Host.Run(seconds);
		}
		else if (words[0] == "drive" && GameObject.Find("player") != null && GameObject.Find(name) != null)
		{
			GameObject.Find("player").transform.position = GameObject.Find(name).transform.position;
		}
		else if (words[0] != "")
		{
			Console.WriteLine("commands: look, tap NAME, wait SECONDS, drive NAME (to an object that is there)");
		}
		Host.Frame(0.02f);
	}

	private static void Look()
	{
		Console.WriteLine("scene " + SceneManager.GetSceneAt(0).name);
		foreach (GameObject o in UnityEngine.Object.FindObjectsOfType<GameObject>())
		{
			string line = "  " + o.name;
			line += o.GetComponent<Text>() != null ? " \"" + o.GetComponent<Text>().text + "\"" : "";
			line += o.GetComponent<Image>() != null ? " " + o.GetComponent<Image>().color : "";
			line += o.GetComponent<Renderer>() != null ? " wears " + o.GetComponent<Renderer>().material : "";
			line += o.GetComponent<Collider>() != null || o.name == "player" || o.name == "RCCamr" ? " at " + o.transform.position : "";
			Console.WriteLine(line);
		}
		Console.WriteLine("  level_number {0}, levelCount {1}, CubeNum {2}, Rim {3}", PlayerPrefs.GetInt("level_number"), PlayerPrefs.GetInt("levelCount"), PlayerPrefs.GetInt("CubeNum"), PlayerPrefs.GetInt("Rim"));
		Console.WriteLine(FormattableString.Invariant($"  timeScale {Time.timeScale}, volume {AudioListener.volume}, pause {AudioListener.pause}"));
	}

	private static void Menu()
	{
		GameObject host = Obj("uiscript");
		uiscript ui = host.AddComponent<uiscript>();
		ui.sound = host.AddComponent<AudioSource>();
		GameObject main = Obj("mainpanel"), colors = Obj("coloselection", null, false), levels = Obj("levelselection", null, false);
		Fill(ui, main, colors, levels, Obj("loading", null, false));
		Btn(Obj("play", main), ui.play);
		Btn(Obj("privcy", main), ui.privcy);
		Btn(Obj("rate", main), ui.rate);
		sound toggle = Obj("sound", main).AddComponent<sound>();
		Fill(toggle, Obj("soundon", toggle.gameObject, false), Obj("soundoff", toggle.gameObject));
		Btn(toggle.gameObject, toggle.switching);
		ColorSelection boat = Boat(Obj("boat", colors));
		boat.sound = ui.sound;
		for (int i = 0; i < paints.Length; i++)
		{
			int n = i;
			Btn(Obj("color" + i, colors), () => boat.colorSelect(n));
		}
		Btn(Obj("next", colors), ui.next);
		Btn(Obj("backmain", colors), ui.backmain);
		ui.Levelbtn = new Button[15];
		for (int i = 0; i < 15; i++)
		{
			int n = i;
			GameObject level = Obj("level" + (i + 1), levels);
			level.AddComponent<Image>();
			ui.Levelbtn[i] = Btn(level, () => ui.select(n));
			ui.Levelbtn[i].interactable = false;
		}
		Btn(Obj("backtomain", levels), ui.backtomain);
	}

	private static void Level()
	{
		gameplay play = Obj("gameplay").AddComponent<gameplay>();
		GameObject all = Obj("AllLevels");
		play.Level = Enumerable.Range(1, 15).Select(i => Obj("level" + i, all, false)).ToArray();
		GameObject player = Sphere(Obj("player"), 1f, false);
		Boat(player);
		levelcomplete complete = player.AddComponent<levelcomplete>();
		HitFailHandler hit = player.AddComponent<HitFailHandler>();
		complete.cube = new GameObject[70];
		for (int i = 0; i < complete.cube.Length; i++)
		{
			GameObject cube = complete.cube[i] = Sphere(Obj("cube" + i, play.Level[firstCube.Count(c => c <= i) - 1], false), 2f, true, 10f * i, 10f);
			cube.tag = "en";
			cube.AddComponent<move>();
		}
		Sphere(Obj("rock"), 2f, false, 0f, -30f).tag = "hiting";
		Timerscripting timer = Obj("time").AddComponent<Timerscripting>();
		GameObject time = timer.gameObject, failpanel = Obj("failpanel", null, false), pausepanel = Obj("pausepanel", null, false);
		GameObject timering = Obj("timering", time), youloss = Obj("youloss", null, false);
		timering.AddComponent<circleing>();
		Fill(timer, all, pausepanel, failpanel, Obj("timeup", null, false), Obj("loading", null, false), With<Text>(Obj("countdownTextt", time)), With<AudioSource>(Obj("click", time)));
		Btn(Obj("pause", time), timer.Puse);
		Btn(Obj("resume", pausepanel), timer.resume);
		foreach (GameObject panel in new[] { pausepanel, failpanel })
		{
			Btn(Obj("retry", panel), timer.retry);
			Btn(Obj("home", panel), timer.home);
		}
		GameObject camera = Obj("RCCamr");
		SmoothFollow follow = camera.AddComponent<SmoothFollow>();
		Set(follow, "target", player.transform);
		Set(follow, "rotationDamping", 3f);
		Set(follow, "heightDamping", 2f);
		camera.AddComponent<RCC_Camera>();
		GameObject levelComplet = Obj("Level_complet", null, false);
		Btn(Obj("next", levelComplet), complete.next);
		Fill(complete, Obj("fire", null, false), Obj("congragulation", null, false), camera, levelComplet, With<Text>(Obj("countText")));
		Set(complete, "timms", time);
		Fill(hit, failpanel, Obj("hiting", null, false), time);
		GameObject gocount = Obj("gocount", null, false);
		tc count = gocount.AddComponent<tc>();
		Fill(count, Obj("texfalse", gocount), Obj("go", gocount, false), With<Text>(Obj("countdownText", gocount)), time, Obj("time_counter", gocount, false));
		failscript[] fails = new failscript[3];
		for (int j = 0; j < 3; j++)
		{
			// The AI boats' paths are 30, 40 and 50 long, so one end cube is reached first.
			string n = j == 0 ? "" : j.ToString();
			pathHolderScript path = Obj("path" + n).AddComponent<pathHolderScript>();
			for (int k = 1; k <= 3; k++)
			{
				Obj("waypoint" + k, path.gameObject).transform.position = new Vector3(k == 3 ? 30f + 10f * j : 10f * k, 0f, 50f + 50f * j);
			}
			GameObject car = Sphere(Obj("cars" + n, null, false), 1f, false, 0f, 50f + 50f * j);
			car.tag = "enter";
			car.AddComponent<pathtofollow>().followPath = path;
			GameObject end = Sphere(Obj("endcube" + n), 2f, true, 30f + 10f * j, 50f + 50f * j);
			fails[j] = end.AddComponent<failscript>();
			Set(complete, "failcube" + n, end);
			Fill(count, car, Obj("damiboat" + n, gocount));
		}
		foreach (failscript fail in fails)
		{
			Fill(fail, failpanel, youloss, complete.failcube, complete.failcube1, complete.failcube2, timering);
		}
		Fill(play, player, gocount, Obj("boat"), Obj("arrowing"));
		Fill(play, Enumerable.Range(1, 11).Select(i => Obj("plan" + i, null, false)).ToArray());
		play.arrowing.AddComponent<look1>();
	}

	private static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent?.transform;
		o.SetActive(active);
		return o;
	}

	private static GameObject With<T>(GameObject o) where T : Component, new()
	{
		o.AddComponent<T>();
		return o;
	}

	private static GameObject Sphere(GameObject o, float radius, bool trigger, float x = 0f, float z = 0f)
	{
		SphereCollider collider = o.AddComponent<SphereCollider>();
		collider.radius = radius;
		collider.isTrigger = trigger;
		o.transform.position = new Vector3(x, 0f, z);
		return o;
	}

	// The button calls its handler as a scene's On Click would.
	private static Button Btn(GameObject o, Action click)
	{
		Button button = o.AddComponent<Button>();
		button.onClick.AddListener(click);
		return button;
	}

	private static ColorSelection Boat(GameObject o)
	{
		o.AddComponent<Renderer>();
		ColorSelection paint = o.AddComponent<ColorSelection>();
		paint.BodyColorMat = paints.Select(p => new Material(p)).ToArray();
		return paint;
	}

	// Sets a field, private ones too, as Unity's loader sets the serialized fields of a scene.
	public static void Set(object script, string field, object value) =>
		script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);

	// Fills the script's fields named after the objects: with the object, or its component of the field's type.
	private static void Fill(object script, params GameObject[] objects)
	{
		foreach (GameObject o in objects)
		{
			Type type = script.GetType().GetField(o.name).FieldType;
			Set(script, o.name, type == typeof(GameObject) ? o : o.GetComponent(type));
		}
	}
}
