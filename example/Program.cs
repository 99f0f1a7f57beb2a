// The engine's part: builds one scene, calls Start, then Update each frame.
using System;
using UnityEngine;

public static class Program {

	/// <summary>
	/// Camera size 5 with aspect 2 gives WorldViewArea x -10..10 and y -5..5. Awake is called by
	/// hand so MApplication.instance is set before background.Start runs.
	/// </summary>
	public static ScrollingScript BuildScene(){
		var camera = new GameObject("BackCamera").AddComponent<Camera> ();
		camera.orthographicSize = 5;
		camera.aspect = 2;
		camera.gameObject.AddComponent<MApplication> ().Awake ();
		var player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<Rigidbody2D> ().velocity = new Vector2(4, 0);
		var background = new GameObject("Background").AddComponent<ScrollingScript> ();
		background.direction = new Vector2(-1, 0);
		background.isLooping = true;
		// Pieces are added out of x order, each 10 wide; children keep insertion order, so
		// GetChild(0) is the piece at 30.
		foreach (float x in new[] { 30, 0, 15 }) {
			var piece = new GameObject("Piece");
			piece.transform.position = new Vector3(x, 0, 0);
			piece.AddComponent<SpriteRenderer> ().size = new Vector2(10, 10);
			piece.AddComponent<MSprite> ();
			piece.transform.SetParent(background.transform);
		}
		background.Start ();
		return background;
	}

	public static void Main(){
		var background = BuildScene ();
		var player = GameObject.Find("Player");
		Time.deltaTime = 0.5f;
		// Frame 0 prints what Start left; each later frame moves the player 4 × 0.5 = 2 units
		// before Update, and flagFinish is true from frame 21.
		for (int frame = 0; frame <= 22; frame++) {
			if (frame > 0) {
				player.transform.position.x += player.rigidbody2D.velocity.x * Time.deltaTime;
				Game.flagFinish = frame > 20;
				background.Update ();
			}
			var t = background.transform;
			Console.WriteLine($"frame {frame}: {t.GetChild(0).position.x} {t.GetChild(1).position.x} {t.GetChild(2).position.x}");
		}
	}
}
