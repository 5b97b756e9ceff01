// The Unity player's part: builds the scenes in code, runs frames, feeds typed keys and clicks, and prints the board as text.
using System;
using UnityEngine;

public static class Example {
	public static void Main() {
		Build();
		Application.LoadLevel("title");
		string line;
		Console.WriteLine(Show());
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ');
			// "click x y" sets a single click point in screen pixels, which GUI.Button tests
			// against its rectangles; any other first word, even an empty one, becomes a held key
			// name.
			if (words[0] == "click") Input.click = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
			else Input.held.Add(words[0]);
			// The keys stay held for exactly seven frames and are then released, so one typed line
			// is one seven-frame burst of input.
			for (int i = 0; i < 7; i++) Application.RunFrame();
			Input.held.Clear();
			Console.WriteLine(Show());
		}
	}

	public static void Build() {
		Application.scenes["title"] = () => new GameObject("Title").AddComponent<title>().style = new GUIStyle();
		Application.scenes["scene1"] = () => {
			var tiles = new GameObject("Tiles");
			var ts = tiles.AddComponent<tilescript>();
			ts.prefab = new GameObject("tile");
			ts.coin = new GameObject("coin");
			ts.columns = 16;
			ts.rows = 10;
			ts.numcoins = 5;
			var bs = tiles.AddComponent<basescript>();
			bs.prefab = new GameObject("home");
			bs.ts = ts;
			var ebs = tiles.AddComponent<enemybasescript>();
			ebs.prefab = new GameObject("enemy base");
			ebs.ts = ts;
			// Place adds a tag and a collider, so the stub's frame loop can report overlaps
			// between these objects.
			var square = Place("Square", "Player", 0.5f, -0.5f).AddComponent<squre>();
			square.square = square.gameObject;
			square.ts = ts;
			square.bs = bs;
			square.startX = 0.5f;
			square.startY = -0.5f;
			var enemy = Place("Enemy", "enemy", 15.5f, -9.5f).AddComponent<enemy>();
			enemy.d = enemy.gameObject;
			enemy.ebs = ebs;
			// The chaser gets no collider, so it never triggers anything and Show prints it only
			// as a position.
			new GameObject("Chaser") { transform = { position = new Vector3(15.5f, -0.5f, 0) } }.AddComponent<pathfinding>();
			var board = new GameObject("Grid") { transform = { position = new Vector3(8, -5, 0) } };
			board.AddComponent<Renderer>();
			board.AddComponent<grid>();
		};
	}

	static GameObject Place(string name, string tag, float x, float y) {
		var placed = new GameObject(name) { tag = tag };
		placed.transform.position = new Vector3(x, y, 0);
		placed.AddComponent<BoxCollider2D>();
		return placed;
	}

	/// <summary>
	/// Cell (i, j) has its centre at (i + 0.5, -j - 0.5): columns grow to the right and rows grow
	/// downward, so y is negative. For example, cell (3, 4) is at (3.5, -4.5). The exact float
	/// comparison means an object between two cell centres matches no cell.
	/// </summary>
	static bool At(string name, int i, int j) {
		var position = GameObject.Find(name).transform.position;
		return position.x == i + 0.5f && position.y == -j - 0.5f;
	}

	public static string Show() {
		var ts = GameObject.Find("Tiles")?.GetComponent<tilescript>();
		// On the title scene nothing is named "Tiles", so Find gives null and the ?. operator
		// stops the chain before GetComponent.
		if (ts == null) return "title screen";
		string board = "";
		for (int j = 0; j < ts.rows; j++) {
			for (int i = 0; i < ts.columns; i++) {
				string tag = ts.cells[i, j].tag;
				// When several things share a cell, the first letter in this order wins: player,
				// enemy, home, enemy base, coin, empty.
				board += At("Square", i, j) ? 'P' : At("Enemy", i, j) ? 'X' : tag == "home" ? 'H' : tag == "enemy_base" ? 'E' : ts.coinloc[i, j] == 1 ? 'o' : '.';
			}
			board += "\n";
		}
		return board + "chaser " + GameObject.Find("Chaser").transform.position;
	}
}
