using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Does the engine host's part: builds each scene by build index, taps the keys read from standard
/// input, one a line, runs 2 s of frames after each and prints what the player sees.
/// </summary>
public static class Program {

	public static void Main(string[] args) {
		SceneManager.sceneBuilder = BuildScene;
		// The load takes effect at the end of the first frame, so the new scene gets 39 of the
		// first 40 frames.
		SceneManager.LoadScene(args.Length > 0 ? int.Parse(args[0]) : 0);
		string key = null;
		// A quit ends the loop before another line is read, and end of input ends it too.
		do {
			if(key != null)
				Input.Tap(key.Trim());
			for(int i = 0; i < 40; i++)
				Engine.RunFrame(0.05f);
			Print();
		} while(!Application.quitRequested && (key = Console.ReadLine()) != null);
	}

	/// <summary>
	/// Scene 0 is the menu, scenes 1 to 12 the levels.
	/// </summary>
	public static void BuildScene(int index) {
		if(index == 0) {
			GUIControl menu = new GameObject("Menu").AddComponent<GUIControl>();
			menu.buttons = new[] { Label("Play"), Label("Quit") };
			menu.wallz = new GameObject("Wall");
			menu.wallz.AddComponent<SpriteRenderer>();
			return;
		}
		GameObject controller = new GameObject("GameController");
		controller.tag = "GameController";
		controller.AddComponent<LevelControl>().inst = new GameObject("Inst");
		// Index 3, for example, adds the class named CreateLevel3 from LevelControl's assembly.
		controller.AddComponent(typeof(LevelControl).Assembly.GetType("CreateLevel" + index));
		controller.AddComponent<AudioSource>();
		GameObject camera = new GameObject("Main Camera");
		// Camera.main finds the camera by this tag.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
	}

	static GameObject Label(string text) {
		GameObject label = new GameObject(text);
		label.AddComponent<Text>();
		return label;
	}

	static void Print() {
		Console.WriteLine("scene " + SceneManager.GetActiveScene().buildIndex);
		GameObject controller = GameObject.FindWithTag("GameController");
		// No controller means the menu, where a white label is printed with >.
		if(controller == null) {
			foreach(Text label in UnityEngine.Object.FindObjectsOfType<Text>())
				Console.WriteLine((label.color.Equals(Color.white) ? "> " : "  ") + label.gameObject.name);
			return;
		}
		LevelCreator level = controller.GetComponent<LevelCreator>();
		// Indexed rows[y][x], so grid row 0 prints first.
		char[][] rows = Enumerable.Range(0, level.height).Select(y => new string('.', level.width).ToCharArray()).ToArray();
		// Buttons first, then what stands on them, then the player on top.
		foreach(GameEntity e in UnityEngine.Object.FindObjectsOfType<GameEntity>().OrderBy(e => e is PlayerControl ? 2 : e.active ? 1 : 0)) {
			// Entities with a hidden sprite, such as open gates, leave the cell to whatever lies
			// beneath them.
			if(e.GetComponent<SpriteRenderer>().enabled)
				rows[e.yPos][e.xPos] = Symbol(e);
		}
		foreach(char[] row in rows)
			Console.WriteLine(new string(row));
		Vector3 cam = Camera.main.transform.position;
		Console.WriteLine("camera " + cam.x + " " + cam.y);
	}

	static char Symbol(GameEntity e) {
		// A gate shows the upper-case first letter of its colour name, and its button shows the
		// lower-case one.
		char colour = e.id.GetCol().ToString()[0];
		// Cases match in order, and any other entity prints as #.
		switch(e) {
			case PlayerControl _: return '@';
			case GoalEntityScript _: return '*';
			case FragileWallEntityScript _: return '%';
			case ButtonEntityScript _: return char.ToLower(colour);
			case GateEntityScript _: return colour;
			case BlockEntityScript _: return e.isWall ? 'x' : '+';
			case FallingWallEntityScript _: return e.pushable ? 'o' : 'v';
			default: return '#';
		}
	}
}
