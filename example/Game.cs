// The host's part that Unity's scene files would play: builds the scenes that the scripts name with
// the stand-in engine, then plays the player's commands, one a line, from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Game {
	/// <summary>
	/// Unknown commands, including an empty line, fall to the default branch and print this text.
	/// </summary>
	const string Help = "commands: press KEY | wait SECONDS | enter A B | exit A B | click OBJECT METHOD [TEXT] | show";

	/// <summary>
	/// The loop ends when standard input closes or Application.Quit clears Engine.playing; a
	/// command that loads a scene does not stop it.
	/// </summary>
	static void Main() {
		Start();
		string line;
		while (Engine.playing && (line = Console.ReadLine()) != null) Play(line);
	}

	// Registers the scenes and loads the menu, in a fresh world.
	public static void Start() {
		// The menu scene is only one object carrying a menu component. Any buttons it has are
		// reached by "click menu METHOD".
		Engine.scenes["menu"] = () => new GameObject("menu").AddComponent<menu>();
		Engine.scenes["ChoixArme1"] = ChoixArme1;
		Engine.scenes["level1"] = Level1;
		// Begin clears the world first, so calling Start again is a full restart. The scene
		// entries are overwritten by indexer, so registering twice does not throw.
		Engine.Begin("menu");
	}

	public static void Play(string line) {
		string[] words = line.Split(' ');
		switch (words[0]) {
		case "press":
			// The key is everything after "press ", not only the second word. For example, "press
			// joystick button 2" adds the key "joystick button 2".
			Engine.keys.Add(line.Substring(6));
			Engine.Frame();
			break;
		case "wait":
			// This runs frames until their summed time reaches the given seconds. With deltaTime
			// 0.25, "wait 1" runs 4 frames and "wait 0.3" runs 2, since partial steps round up.
			// The invariant culture makes "0.25" parse the same way under any locale.
			for (float t = 0; t < float.Parse(words[1], CultureInfo.InvariantCulture); t += Engine.deltaTime) Engine.Frame();
			break;
		case "enter":
		case "exit":
			// Both objects are found even when inactive, but Engine.Trigger then does nothing
			// unless both are active.
			Engine.Trigger(Find(words[1]), Find(words[2]), words[0] == "enter");
			Engine.Frame();
			break;
		case "click":
			// The optional fourth word is passed as the message's single string argument. Words
			// after it are ignored.
			Find(words[1]).SendMessage(words[2], words.Length > 3 ? words[3] : null);
			Engine.Frame();
			break;
		case "show":
			// This lists the texts drawn by the last frame's OnGUI calls. Newlines are shown as "
			// | " so that each text stays on one line.
			foreach (string text in Engine.drawn) Console.WriteLine("GUI: " + text.Replace("\n", " | "));
			Console.WriteLine("objects: " + string.Join(", ", Engine.objects.Where(g => g.activeSelf).Select(Describe)));
			break;
		default:
			Console.WriteLine(Help);
			break;
		}
	}

	// An object's name, with its bar's width when it has an Image.
	static string Describe(GameObject g) {
		var image = g.GetComponent<Image>();
		// The width read here is the bar's rectTransform.sizeDelta.x.
		return image == null ? g.name : g.name + " (width " + image.rectTransform.sizeDelta.x + ")";
	}

	// Any object of the world, active or not.
	public static GameObject Find(string name) { return Engine.objects.Find(g => g.name == name); }

	// An object that follows the player from scene to scene.
	static GameObject Kept(string name) {
		var g = new GameObject(name);
		g.AddComponent<dontDestroys>();
		return g;
	}

	/// <summary>
	/// Only the objects made through Kept are meant to outlive the next Load. The weapons and
	/// "passage" are created plainly, so the next scene destroys them.
	/// </summary>
	static void ChoixArme1() {
		var goutte = Kept("goutte");
		goutte.tag = "Player";
		var player = goutte.AddComponent<arme>();
		player.music = goutte.AddComponent<AudioSource>();
		player.eco = Kept("eco");
		player.neutre = Kept("neutre");
		player.polluant = Kept("polluant");
		player.feu = Kept("feu");
		player.munition = Kept("munition");
		player.munition.AddComponent<munition>();
		player.passageNextlevel = new GameObject("passage");
		player.passageNextlevel.AddComponent<loadLevel>().levelName = "level1";
		var vie = Kept("Vie");
		vie.AddComponent<PollutionBar>().imageVie = vie.AddComponent<Image>();
		var vietemp = Kept("Vietemp");
		vietemp.AddComponent<TemperatureBar>().imageVie = vietemp.AddComponent<Image>();
		var bars = Kept("Progress_Bars");
		bars.AddComponent<Progress_Bars>();
		bars.AddComponent<BUTON>();
		bars.AddComponent<debutniveau>();
		Kept("Score").AddComponent<Score>();
		// The arguments are the object name, tag, temperature, weapon name, description, damage
		// and pollution. Arme0 is created tagged as the weapon already held.
		Weapon("Arme0", "armactuelle", 0, "Bulle", "Une bulle d'eau", 1, "Aucune");
		Weapon("Arme1", "Pos1", -1, "Arrosoir", "Un arrosoir d'eau de pluie", 2, "Faible");
		Weapon("Arme2", "Pos2", 0, "Pistolet a eau", "Un pistolet en plastique", 3, "Moyenne");
		Weapon("Arme3", "Pos3", 1, "Lance-flammes", "Un lance-flammes au fioul", 4, "Forte");
	}

	static void Weapon(string name, string tag, int temperature, string arme, string description, int degats, string pollution) {
		var g = new GameObject(name);
		g.tag = tag;
		// The x position is the digit in the name. For "Arme3", the character '3' minus '0' gives
		// 3, so each weapon starts at its own slot.
		g.transform.position.x = name[4] - '0';
		var weapon = g.AddComponent<Arme1>();
		weapon.temperature = temperature;
		weapon.arme = arme;
		weapon.description = description;
		weapon.degats = degats;
		weapon.pollution = pollution;
	}

	static void Level1() {
		var boss = new GameObject("boss");
		boss.tag = "Enemy";
		var script = boss.AddComponent<boss1>();
		// When the boss's script loads a level, this value sends the player back to the menu.
		script.levelName = "menu";
		script.bullet1 = new GameObject("bullet1").AddComponent<killzone>().gameObject;
		script.bullet2 = new GameObject("bullet2").AddComponent<killzone>().gameObject;
		script.bullet3 = new GameObject("bullet3").AddComponent<killzone>().gameObject;
		script.bullet4 = new GameObject("bullet4").AddComponent<killzone>().gameObject;
		// The zone's Boss component is given the boss object to act on while the player is inside
		// the zone.
		new GameObject("zone").AddComponent<Boss>().boss = boss;
		new GameObject("pics").AddComponent<killzone>();
	}
}
