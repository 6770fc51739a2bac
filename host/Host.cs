// The host example: it does Unity's part and no more. It builds each scene's objects that the
// scripts look up, starts play and runs the game from typed steps, one a line, writing a status
// line after each.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Shared by wait steps and by every hold frame after the first, so no key goes down on those
	/// frames.
	/// </summary>
	static readonly string[] none = new string[0];

	// The objects that each level's code finds by name, besides the player and the markers.
	static readonly string[][] levelObjects = {
		new[] { "TUTO_A", "TUTO_B" },
		new[] { "AmbianceRuisseau", "AmbianceOiseaux_ouest", "AmbianceOiseaux_est", "AmbianceAutoroute" },
		new[] { "Plafond route", "decor_sol", "AmbianceAutoroute" },
		new[] { "DETECTION TYPE WAGON", "Sac1", "Sac2", "AmbianceTrain", "Ambiance_Electrique", "Ambiance_Bar",
			"decor_nord", "decor_sud", "decor_sol", "decor_ciel_est", "decor_bar_nord", "decor_bar_sud", "decor_bar_sol",
			"decor_ciel_bar_est", "decor_rien_nord", "decor_rien_sud", "decor_rien_sol", "decor_ciel_rien_est", "decor_ciel_rien_ouest" },
		new[] { "Ambiance_LHC" },
	};

	/// <summary>
	/// Plays the first argument's scene, or niveau_0, then runs one step per line until end of
	/// input, passing over blank lines.
	/// </summary>
	public static void Main(string[] args)
	{
		Play(args.Length > 0 ? args[0] : "niveau_0");
		string line;
		while ((line = Console.ReadLine()) != null)
			if (line.Trim() != "")
				Step(line);
	}

	public static void Play(string scene)
	{
		// Set before Engine.Play, because loading the scene calls it to make the objects.
		Engine.buildScene = Build;
		Engine.Play(scene);
		Console.WriteLine(Status());
	}

	/// <summary>
	/// Called while the engine is loading, so behaviours added here get Awake only once the whole
	/// scene is built, after the Intro fields below are set.
	/// </summary>
	public static void Build(string scene)
	{
		if (scene == "niveau_0")
		{
			var camera = new GameObject("Main Camera");
			camera.AddComponent<Camera>();
			camera.AddComponent<AudioSource>();
			var intro = camera.AddComponent<Intro>();
			intro.son_menu = Clip("son_menu");
			intro.musique_menu_principal = Clip("musique_menu_principal");
			intro.musique_intro_images = Clip("musique_intro_images");
			intro.musique_intro_images_bug = Clip("musique_intro_images_bug");
			intro.musique_credits = Clip("musique_credits");
			Seen("CC");
			return;
		}
		// niveau_3 gives 3 and the names in levelObjects[2]; a suffix that is not a number throws
		// FormatException, and one outside 1 to 5 throws IndexOutOfRangeException.
		int level = int.Parse(scene.Substring("niveau_".Length));
		var player = new GameObject("Main Camera");
		// With the controller's default height of 2, y = 1 puts the feet at 0, the top of the
		// floor box (centre -0.5, height 1).
		player.transform.position = new Vector3(0, 1, 0);
		player.AddComponent<Camera>();
		player.AddComponent<AudioSource>();
		player.AddComponent<CharacterController>();
		player.AddComponent<Player_Move>();
		player.AddComponent<Echange_Texture>();
		Box("sol", new Vector3(0, -0.5f, 0), new Vector3(300, 1, 300), "sol", null);
		Marker("Boucle -xyz", -30, -10, -30);
		Marker("Boucle xyz", 30, 20, 30);
		Marker("Boucle x_yz", 0, 0, 2);
		Marker("Boucle y_xz", 1, 0, 1);
		Marker("Boucle z_xy", 3, 0, 0);
		Marker("Nombre de Boucles", 1, 1, 1);
		Seen("Cadre");
		foreach (string name in levelObjects[level - 1])
			Seen(name);
		if (level == 4)
		{
			GameObject.Find("Sac1").transform.position = new Vector3(-5, 1, 0);
			GameObject.Find("Sac2").transform.position = new Vector3(5, 1, 0);
		}
	}

	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	static void Marker(string name, float x, float y, float z)
	{
		new GameObject(name).transform.position = new Vector3(x, y, z);
	}

	// An object with a sound source and a renderer whose texture is a blank placeholder named after it.
	static GameObject Seen(string name)
	{
		var thing = new GameObject(name);
		thing.AddComponent<AudioSource>().clip = Clip(name);
		thing.AddComponent<Renderer>().material.mainTexture = new Texture2D { name = name };
		return thing;
	}

	static void Box(string name, Vector3 centre, Vector3 size, string texture, float? heading)
	{
		// Reusing by name lets box sol 0 -0.5 100 1 1 1 sol move the level's floor away instead of
		// adding a second one.
		var box = GameObject.Find(name) ?? Seen(name);
		var collider = box.GetComponent<BoxCollider>() ?? box.AddComponent<BoxCollider>();
		box.transform.position = centre;
		box.transform.localScale = size;
		(box.renderer ?? box.AddComponent<Renderer>()).material.mainTexture = new Texture2D { name = texture };
		collider.isTrigger = heading != null;
		if (heading == null)
			return;
		box.transform.rotation = Quaternion.Euler(0, heading.Value, 0);
		if (!box.GetComponent<Collision_is_trigger>())
			box.AddComponent<Collision_is_trigger>();
	}

	/// <summary>
	/// press puts its keys down and held for one frame; hold takes its last word as seconds and the
	/// rest as keys; wait takes seconds alone; box takes 9 words, or 11 ending in trigger and a
	/// heading. A NaN or negative time fails the &gt;= 0 test.
	/// </summary>
	public static void Step(string line)
	{
		// Quoted text is one word without its quotes, so box "DETECTION TYPE WAGON" 50 50 50 1 1 1
		// panneau_bar gives 9 words; numbers holds NaN for each word that does not parse.
		string[] words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
		float[] numbers = words.Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
		bool ok = words.Length > 1;
		if (ok && words[0] == "press")
			Engine.Frame(words.Skip(1).ToArray(), words.Skip(1).ToArray());
		else if (ok && words[0] == "hold" && words.Length > 2 && numbers[^1] >= 0)
			Run(numbers[^1], words.Skip(1).SkipLast(1).ToArray());
		else if (ok && words[0] == "wait" && words.Length == 2 && numbers[1] >= 0)
			Run(numbers[1], none);
		else if (ok && words[0] == "box" && (words.Length == 9 || words.Length == 11 && words[9] == "trigger")
			&& numbers.Skip(2).Take(6).Concat(numbers.Skip(10)).All(float.IsFinite))
			Box(words[1], new Vector3(numbers[2], numbers[3], numbers[4]), new Vector3(numbers[5], numbers[6], numbers[7]), words[8],
				words.Length == 11 ? numbers[10] : null);
		else
			ok = false;
		Console.WriteLine(ok ? Status() : "skipped, not a step: " + line);
	}

	// Frames for that long; the keys go down on the first and stay held.
	static void Run(float seconds, string[] keys)
	{
		// wait 1 runs 60 frames; wait 0.01 runs one, as 0.6 rounds to 1, and wait 0.005 also runs
		// one, through the floor of 1.
		int frames = Math.Max(1, (int)Math.Round(seconds / Time.deltaTime));
		for (int i = 0; i < frames; i++)
			Engine.Frame(i == 0 ? keys : none, keys);
	}

	/// <summary>
	/// An Intro on Main Camera marks the title scene, which reports its menu state; other scenes
	/// report the player's position and movement statics.
	/// </summary>
	public static string Status()
	{
		string head = Application.loadedLevelName + " t=" + Time.time.ToString("0.00") + " cursor=" + (Screen.lockCursor ? "locked" : "free");
		var camera = GameObject.Find("Main Camera");
		var intro = camera.GetComponent<Intro>();
		if (intro)
			return head + " menu=" + intro.menu_actuel + " entry=" + intro.numero_menu + " langue=" + Intro.langue
				+ " foreground=" + Name(intro.texture_affichage_menu) + " CC=" + Name(GameObject.Find("CC").renderer.material.mainTexture)
				+ " music=" + Name(camera.audio.clip) + " volume=" + camera.audio.volume.ToString("0.00");
		return head + " position=" + camera.transform.position + " grounded=" + Player_Move.grounded
			+ " fov=" + camera.camera.fieldOfView.ToString("0.0") + " dialogue=" + Echange_Texture.evolution_dialogue_pnj
			+ " direction_collision=" + Player_Move.direction_collision;
	}

	static string Name(UnityEngine.Object o) { return o ? o.name : "none"; }
}
