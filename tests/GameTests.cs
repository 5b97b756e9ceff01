/*
 * xUnit tests drive the scenes that Example.Build registers and check the board, movement,
 * claiming and console output. The constructor redirects Console output into a StringWriter, so
 * messages from print can be asserted later. Each test loads a scene with Application.LoadLevel,
 * which clears every live object. It then advances time through Frames, which holds at most one
 * key for a given number of frames. Scene1 also runs one frame, so the board exists before the
 * test reads it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
	StringWriter output = new StringWriter();

	public GameTests() {
		Console.SetOut(output);
		Example.Build();
	}

	static void Frames(int count, string key = null) {
		Input.held.Clear();
		// The held keys are cleared first, so a key from an earlier call is not still held unless
		// it is passed again.
		if (key != null) Input.held.Add(key);
		for (int i = 0; i < count; i++) Application.RunFrame();
	}

	static tilescript Scene1() {
		Application.LoadLevel("scene1");
		// One frame runs every behaviour's Start, so the board can be read afterwards.
		Frames(1);
		return GameObject.Find("Tiles").GetComponent<tilescript>();
	}

	static Transform Find(string name) => GameObject.Find(name).transform;

	[Fact]
	public void StartButtonLoadsScene1AndAClickBesideItDoesNot() {
		Application.LoadLevel("title");
		// A click is consumed at the end of each frame, so each click affects just one frame.
		Input.click = new Vector3(200, 400, 0);
		Frames(1);
		Assert.Equal("title screen", Example.Show());
		Input.click = new Vector3(512, 400, 0);
		Frames(1);
		Assert.NotNull(GameObject.Find("Tiles"));
	}

	[Fact]
	public void BoardHasTriggerTilesAndCoins() {
		var ts = Scene1();
		var tile = ts.cells[3, 4];
		Assert.Equal((3.5f, -4.5f, 3, "tile"), (tile.transform.position.x, tile.transform.position.y, tile.layer, tile.tag));
		Assert.True(tile.GetComponent<Collider2D>().isTrigger);
		Assert.Equal(0, tile.GetComponent<Rigidbody2D>().gravityScale);
		Assert.InRange(ts.coinloc.Cast<int>().Sum(), 1, ts.numcoins);
		// The coin's position maps back to its cell: x 3.5 gives column 3 and y -4.5 gives row 4
		// through (int)-y.
		Assert.Equal(1, ts.coinloc[(int)ts.c.transform.position.x, (int)-ts.c.transform.position.y]);
	}

	[Fact]
	public void SquareStepsEverySevenFramesAndStaysOnTheBoard() {
		Scene1();
		var square = GameObject.Find("Square").GetComponent<squre>();
		// No frame runs between these two calls, so "right" is held for twelve frames in a row.
		Frames(6, "right");
		Frames(6, "right");
		Assert.Equal(1.5f, square.transform.position.x);
		Frames(1, "right");
		Frames(7, "up");
		Frames(21, "left");
		Assert.Equal(new Vector3(0.5f, -0.5f, 0), square.transform.position);
		Assert.Equal(3, square.array.Count);
	}

	[Fact]
	public void SquareClaimsEachTileAsHome() {
		var ts = Scene1();
		Frames(6, "down");
		Assert.Equal(("home", 2), (ts.cells[0, 1].tag, ts.cells[0, 1].layer));
	}

	[Fact]
	public void EnemyTouchSendsSquareToItsStart() {
		Scene1();
		// The square starts exactly one unit left of the enemy, which the stub does not count as
		// touching. Only when the enemy steps onto it does a trigger fire.
		Find("Square").position = new Vector3(14.5f, -9.5f, 0);
		Frames(14);
		Assert.Equal(new Vector3(0.5f, -0.5f, 0), Find("Square").position);
		Assert.Contains("hit enemy", output.ToString());
	}

	[Fact]
	public void EnemyStepsEveryFifteenFramesAlongTheFartherAxis() {
		Scene1();
		Frames(13);
		Assert.Equal(15.5f, Find("Enemy").position.x);
		Frames(1);
		Assert.Equal(14.5f, Find("Enemy").position.x);
		// Now the enemy at (14.5, -9.5) is level with the square in x and 9 away in y, so it is
		// expected to step one cell toward the square in y.
		Find("Square").position = new Vector3(14.5f, -0.5f, 0);
		Frames(15);
		Assert.Equal(new Vector3(14.5f, -8.5f, 0), Find("Enemy").position);
	}

	[Fact]
	public void EnemyClaimsEachTileAsEnemyBase() {
		var ts = Scene1();
		Assert.Equal("enemy_base", ts.cells[15, 9].tag);
		Assert.Contains("hit", output.ToString());
	}

	[Fact]
	public void ChaserGlidesTowardThePlayer() {
		Scene1();
		float before = Vector3.Distance(Find("Chaser").position, Find("Square").position);
		Frames(10);
		// From 15 units away, ten frames at 2 units per second with deltaTime 0.02 should close
		// 0.4, leaving 14.6, checked to 3 decimal places.
		Assert.Equal(before - 10 * 2 * Time.deltaTime, Vector3.Distance(Find("Chaser").position, Find("Square").position), 3);
	}

	[Fact]
	public void GridLogsItsCentre() {
		Scene1();
		// This matches the invariant F1 format of the stub's Vector3.ToString for the Grid object
		// at (8, -5, 0).
		Assert.Contains("(8.0, -5.0, 0.0)", output.ToString());
	}
}
