/*
 * Builds each level's objects in code and drives the game from text commands. FillLevels registers
 * one builder per level index in Host.levels. Host.Start and each later level load call the
 * matching builder and then send Awake to the objects it created. Main passes each line from
 * standard input to Run, which turns it into frames, key presses, trigger entries, stored
 * preferences, reflective method calls or a printout of the scene. The tests call FillLevels and
 * Run directly instead of Main.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the game: builds each level's objects as its scene would, with the
/// Inspector's values, then starts at level 0 and runs the commands typed on standard input.
/// </summary>
public static class Program
{
	public static void Main()
	{
		FillLevels();
		Host.Start(0);
		string line;
		// Quit is checked before each read, so once a command calls Application.Quit no further
		// input lines are read.
		while (!Host.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void FillLevels()
	{
		Host.levels[0] = LoadingScreen;
		Host.levels[1] = MainMenu;
		Host.levels[2] = Selection;
		// Index 3 has no builder. Indices 4, 5 and 6 all share GameLevel, so the three playable
		// levels start with identical objects.
		Host.levels[4] = Host.levels[5] = Host.levels[6] = GameLevel;
	}

	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static GameObject Hidden(string name)
	{
		GameObject g = new GameObject(name);
		// These objects are switched off before the level's Awake pass and first frame, so they
		// get no Start or Update calls, and GameObject.Find cannot see them until something
		// activates them.
		g.SetActive(false);
		return g;
	}

	static void LoadingScreen()
	{
		Add<LoadingHandler>("LoadingHandler");
		Add<InterstitialAdShow>("InterstitialAdShow");
	}

	static void MainMenu()
	{
		main_script menu = Add<main_script>("main_script");
		menu.play = Add<RectTransform>("play");
		menu.rate = Add<RectTransform>("rate");
		menu.more = Add<RectTransform>("more");
		menu.sound = Add<RectTransform>("sound");
		menu.extit = Add<RectTransform>("extit");
		menu.title = Add<RectTransform>("title");
		menu.ad = menu.gameObject.AddComponent<AudioSource>();
		soundenabel music = Add<soundenabel>("Music_Player");
		music.ad = music.gameObject.AddComponent<AudioSource>();
		music.clip_one = (AudioClip)Resources.Load("Sounds/sound", typeof(AudioClip));
		menu.Music_Player = music.gameObject;
		Add<rotate_modrl>("model");
	}

	static void Selection()
	{
		selection_scene s = Add<selection_scene>("selection_scene");
		s.alpha = Add<RectTransform>("alpha");
		s.bravo = Add<RectTransform>("bravo");
		s.charlie = Add<RectTransform>("charlie");
		s.alpha_btn = Add<RectTransform>("alpha_btn");
		s.bravo_btn = Add<RectTransform>("bravo_btn");
		s.charlie_btn = Add<RectTransform>("charlie_btn");
		s.GameLink_1 = Add<RectTransform>("GameLink_1");
		s.GameLink_2 = Add<RectTransform>("GameLink_2");
		s.GameLink_3 = Add<RectTransform>("GameLink_3");
		s.a1 = new GameObject("a1");
		s.a2 = new GameObject("a2");
		s.a3 = new GameObject("a3");
		s.moving_circle = new GameObject("moving_circle");
		s.ad = s.gameObject.AddComponent<AudioSource>();
		s.scaleRate = s.scaleRate_arrow = 0.01f;
		s.initialScale = s.initialScale_arrow = 1f;
	}

	static void GameLevel()
	{
		game_manager gm = Add<game_manager>("game_manager");
		gm.ad = gm.gameObject.AddComponent<AudioSource>();
		gm.health_fill = Add<Image>("health_fill");
		gm.timer = Add<Text>("timer");
		gm.coin_show = Add<Text>("coin_show");
		gm.pause_panel = Add<RectTransform>("pause_panel");
		gm.healthpanel = new GameObject("healthpanel");
		gm.pause_btn = new GameObject("pause_btn");
		gm.gun1 = new GameObject("gun1");
		gm.gun2 = new GameObject("gun2");
		gm.wave_panel = new GameObject("wave_panel");
		gm.tim_show = new GameObject("tim_show");
		gm.coin_pan = new GameObject("coin_pan");
		gm.change_btn = new GameObject("change_btn");
		gm.main_panel = new GameObject("main_panel");
		gm.loading = Hidden("loading");
		gm.wave_text = Hidden("wave_text");
		gm.wave1_text = Hidden("wave1_text");
		gm.wave3_text = Hidden("wave3_text");
		gm.wave4_text = Hidden("wave4_text");
		gm.wave5_text = Hidden("wave5_text");
		gm.wave6_text = Hidden("wave6_text");
		gm.wave7_text = Hidden("wave7_text");
		GameObject player = new GameObject("player") { tag = "Player" };
		player.transform.position = new Vector3(20, 0, 0);
		gm.fps = player.AddComponent<FPSInputControllerMobile>();
		gm.radar = player.AddComponent<RadarSystem>();
		for (int i = 1; i <= 13; i++)
			new GameObject("wavepoint" + i).transform.position = new Vector3(i % 2 == 0 ? 10 * (i - 1) : 0, 0, 10 * i);
		movement_enemycar car = Add<movement_enemycar>("enemy_car");
		car.mc = car;
		car.s1 = car.gameObject.AddComponent<Shot_on_Player>();
		car.player_target = player.transform;
		main_scene soldier = Add<main_scene>("enemy_soldier");
		soldier.gameObject.AddComponent<Animator>();
		soldier.transform.position = new Vector3(-5, 0, 0);
		soldier.player_target = player.transform;
	}

	/// <summary>
	/// Apart from show, which ignores extra words, a command is run only with its exact word count
	/// and a parsable number; anything else is reported as unknown. Only wait and key advance time.
	/// Click, enter and pref act at once, so a level load they request happens in the next frame.
	/// Enter finds only active objects by name.
	/// </summary>
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.FirstOrDefault();
		string last = words.LastOrDefault();
		// Wait runs round(seconds / deltaTime) frames, so at 1/60 s a frame "wait 0.05" is 3
		// frames and "wait 1" is 60. The number is parsed with the invariant culture, so the
		// decimal point is a dot.
		if (command == "wait" && words.Length == 2 && float.TryParse(last, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
			Host.Wait(seconds);
		else if (command == "key" && words.Length == 2 && Enum.TryParse(last, out KeyCode pressed))
		{
			Host.key = pressed;
			Host.Frame();
		}
		else if (command == "click" && words.Length == 2)
			Click(words[1]);
		else if (command == "enter" && words.Length == 3)
			Host.Enter(GameObject.Find(words[1]), new Collider { tag = words[2] });
		else if (command == "pref" && words.Length == 3 && int.TryParse(last, out int value))
			PlayerPrefs.SetInt(words[1], value);
		else if (command == "show")
			Show();
		else if (command != null)
			Console.WriteLine("unknown command: " + line);
	}

	static void Click(string method)
	{
		// Scripts are searched in scene order and then component order, including disabled scripts
		// and those on inactive objects. The first script that declares a public parameterless
		// method of that name is the only one called. DeclaredOnly skips inherited methods.
		foreach (MonoBehaviour script in Host.scene.SelectMany(g => g.GetComponents<MonoBehaviour>()))
		{
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
			if (m != null && m.GetParameters().Length == 0)
			{
				m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
				return;
			}
		}
		Console.WriteLine("no script in this level has " + method);
	}

	static string V(Vector3 v)
	{
		// Prints up to two decimals in the invariant culture, so (0.016666, 1, -3.5) prints as
		// (0.02, 1, -3.5).
		return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
	}

	static void Show()
	{
		foreach (GameObject g in Host.scene)
		{
			RectTransform ui = g.transform as RectTransform;
			string line = g.name + (g.activeSelf ? " active" : " inactive") + " at " + V(ui != null ? ui.anchoredPosition3D : g.transform.position) + " facing " + V(g.transform.forward);
			line += string.Concat(g.GetComponents<Text>().Select(t => " text \"" + t.text + "\""));
			line += string.Concat(g.GetComponents<Image>().Select(i => " fill " + i.fillAmount.ToString(CultureInfo.InvariantCulture)));
			line += string.Concat(g.GetComponents<Animator>().SelectMany(a => a.bools).Select(b => " " + b.Key + "=" + b.Value));
			line += string.Concat(g.GetComponents<Behaviour>().Where(b => !b.enabled).Select(b => " " + b.GetType().Name + " disabled"));
			Console.WriteLine(line);
		}
	}
}
