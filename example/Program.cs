// The start: does the engine's part for the scripts in src/. It builds the scene that the start or
// Application.LoadLevel names, runs the frames and takes the player's typed lines until quit or the
// end of input: "tap NAME", "key Escape", "wait SECONDS".
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
	static void Main(string[] args)
	{
		Run(Console.In, args.Length > 0 ? args[0] : "0");
	}

	public static void Run(TextReader input, string scene)
	{
		Engine.Boot(Build, scene);
		string line;
		while (!Engine.quit && (line = input.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string command = words.Length == 2 ? words[0] : "";
			KeyCode key;
			if (command == "tap")
			{
				// The pointer on the object's centre; a name not in the scene taps empty ground.
				GameObject target = Engine.objects.Find(obj => obj.name == words[1]);
				Input.mousePosition = target == null ? new Vector3 { x = -1, y = -1 } : target.rect.center;
				Engine.Frame(true, false, KeyCode.None);
				Engine.Frame(false, true, KeyCode.None);
			}
			else if (command == "key" && Enum.TryParse(words[1], out key))
				Engine.Frame(false, false, key);
			else if (command == "wait")
				for (float waited = 0; waited < float.Parse(words[1], CultureInfo.InvariantCulture); waited += Engine.frameTime)
					Engine.Frame(false, false, KeyCode.None);
			else
				Console.WriteLine("type: tap NAME, key Escape or wait SECONDS");
		}
	}

	// The scenes, as the editor would have laid them out: the objects the scripts look for, with the
	// tags they test, colliders where they are tapped and the fields the Inspector would set.
	static void Build(string scene)
	{
		AudioClip click = new AudioClip { name = "click" };
		AudioClip slap = new AudioClip { name = "slap" };
		if (scene == "0")
		{
			play menu = Script<play>("menu");
			menu.click = click;
			menu.player = Button("play", "play");
			menu.exit = Button("exit", "exit");
			menu.more = Button("more", "more");
		}
		else if (scene == "1")
		{
			slection character = Script<slection>("character");
			Button("leftarrow", "leftarrow");
			Button("rightarrow", "rightarrow");
			character.playButton = Button("playButton", "Untagged");
		}
		else if (scene == "2" || scene == "3" || scene == "4")
		{
			Move player = Script<Move>("player");
			player.slap = slap;
			player.Pausebutton = Button("pause", "Untagged");
			player.PauseDailogue = new GameObject("PauseDailogue") { active = false };
			player.Resume = Button("Resume", "Untagged", player.PauseDailogue);
			player.Restart = Button("Restart", "Untagged", player.PauseDailogue);
			Ants();
		}
		else if (scene == "MoveTwo")
		{
			Script<MoveTwo>("player").slap = slap;
			Ants();
		}
		else if (scene == "moveThree")
		{
			Script<moveThree>("player").slap = slap;
			Ants();
		}
		else if (scene == "gameover")
		{
			Gameover screen = Script<Gameover>("gameover");
			screen.click = click;
			screen.restart = Button("restart", "restart");
			screen.resume = Button("resume", "resume");
			screen.exit = Button("exiit", "exiit");
		}
	}

	static T Script<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject owner = new GameObject(name);
		owner.AddComponent<AudioSource>();
		owner.AddComponent<SpriteRenderer>();
		return owner.AddComponent<T>();
	}

	static GameObject Button(string name, string tag, GameObject parent = null)
	{
		GameObject button = new GameObject(name) { tag = tag, parent = parent };
		button.AddComponent<Collider>();
		return button;
	}

	static void Ants()
	{
		new GameObject("ants").AddComponent<Hitobject>().objPos = new Transform[]
		{
			Button("Ant", "Ant").AddComponent<Transform>(),
			Button("Ant1", "Ant1").AddComponent<Transform>(),
			Button("Ant2", "Ant").AddComponent<Transform>()
		};
	}
}
