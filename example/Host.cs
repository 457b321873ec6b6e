/*
 * The start: plays the engine's part for the game's scripts. It loads level 0, then plays one
 * frame per line of standard input until input ends or the game quits, and after each frame prints
 * the level, the time and every object in the scene. Words on a line: click:LABEL, down:NAME,
 * up:NAME, exit:NAME, Horizontal=V, Vertical=V, Fire1, Fire2, hit:NAME:OTHER; underscores stand
 * for spaces.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host {

	public static void Main() {
		Load(0);
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null) {
			Frame(line);
			Console.WriteLine(FormattableString.Invariant($"level {Application.loadedLevel}, time {Time.time}"));
			foreach (var g in GameObject.scene) {
				Console.WriteLine($"  {g.name} {g.transform.position} forward {g.transform.forward}");
			}
		}
	}

	/// <summary>Builds the level, with the fields that the inspector would set, and starts it.</summary>
	public static void Load(int level) {
		GameObject.scene.Clear();
		Application.loadedLevel = level;
		if (level == 0) {
			new GameObject("Menu").AddComponent<MainMenuu>();
		} else {
			var explosion = Prefab("Explosion");
			var explosion1 = Prefab("Explosion1");
			var projectile = Rocket("projectile", explosion, explosion1);
			var projectile1 = Rocket("projectile1", explosion, explosion1);
			var missile = Prefab("weapon1");
			missile.AddComponent<Rigidbody>();

			var helli = Place("Helicopter", 0, 10, 10).AddComponent<MainClass>();
			foreach (var button in new[] { "Up", "Down", "Left", "Right", "Fire1", "Fire2", "TakeOff", "Landing" }) {
				typeof(MainClass).GetField("button_" + button).SetValue(helli, new GameObject(button).AddComponent<Buttons>());
			}
			helli.left_1 = projectile;
			helli.right_1 = projectile1;

			var blackHawk = Place("BlackHawk", 20, 10, 10);
			var movement = blackHawk.AddComponent<helliMovement>();
			movement.left_1 = projectile;
			movement.right_1 = projectile1;
			blackHawk.AddComponent<helliCollision1>().explosionPrefab = explosion;

			Place("Enemy1", 0, 20, 100).AddComponent<enemyPE>().e_1 = missile;
			var enemy2 = Place("Enemy2", 30, 20, 100).AddComponent<EnemyP>();
			enemy2.e_1 = missile;
			enemy2.e_w = Place("weapon1", 30, 20, 90);
			Place("weapon", 20, 30, 60);
			Place("Billboard", 0, 5, 50).AddComponent<followCamera>().cameraTransform = Place("Main Camera", 0, 5, 0).transform;
		}
		foreach (var g in GameObject.scene.ToList()) g.SendMessage("Start");
	}

	static GameObject Place(string name, float x, float y, float z) {
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	/// <summary>An object kept out of the scene, for the scripts to copy.</summary>
	static GameObject Prefab(string name) {
		var g = new GameObject(name);
		GameObject.scene.Remove(g);
		return g;
	}

	static GameObject Rocket(string name, GameObject explosion, GameObject explosion1) {
		var g = Prefab(name);
		g.AddComponent<Rigidbody>();
		var hits = g.AddComponent<RocketCollision>();
		hits.explosionPrefab = explosion;
		hits.explosionPrefab1 = explosion1;
		return g;
	}

	/// <summary>One frame of 0.5 s with the player's input on that line.</summary>
	public static void Frame(string line) {
		GUI.clicked = null;
		Input.axes.Clear();
		Input.buttonsDown.Clear();
		foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
			var p = word.Replace('_', ' ').Split(':', '=');
			var target = GameObject.Find(p.Length > 1 ? p[1] : "");
			switch (p[0]) {
				case "click": GUI.clicked = p[1]; break;
				case "down": target?.SendMessage("OnMouseDown"); break;
				case "up": target?.SendMessage("OnMouseUp"); break;
				case "exit": target?.SendMessage("OnMouseExit"); break;
				case "Horizontal":
				case "Vertical": Input.axes[p[0]] = float.Parse(p[1], CultureInfo.InvariantCulture); break;
				case "Fire1":
				case "Fire2": Input.buttonsDown.Add(p[0]); break;
				case "hit":
					var other = GameObject.Find(p[2]);
					if (other != null) target?.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
					break;
				default: Console.WriteLine("unknown word: " + word); break;
			}
		}
		foreach (var g in GameObject.scene.ToList()) g.SendMessage("Update");
		foreach (var g in GameObject.scene.ToList()) g.SendMessage("OnGUI");
		foreach (var g in GameObject.scene) {
			if (g.rigidbody != null) g.transform.position = g.transform.position + g.rigidbody.velocity * 0.5f;
		}
		Time.time += 0.5f;
		GameObject.scene.RemoveAll(g => g.destroyAt <= Time.time);
		if (Application.levelRequested is int next) {
			Application.levelRequested = null;
			Load(next);
		}
	}
}
