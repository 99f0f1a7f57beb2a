/*
 * Runs the example and checks its printed positions, then builds two scenes and checks how far
 * both backgrounds and the camera end up. Console output is captured and restored, and flagFinish
 * is reset because it is static and would leak into later tests.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScrollingScriptTests {

	[Fact]
	public void ExampleLaysOutScrollsLoopsAndStops(){
		var stdout = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		Program.Main();
		Console.SetOut(stdout);
		Game.flagFinish = false;
		Assert.StartsWith("frame 0: 40 0 20\n", output.ToString());
		Assert.EndsWith("aaa\nframe 20: 0 20 40\nframe 21: 0 20 40\nframe 22: 0 20 40\n", output.ToString());
	}

	[Fact]
	public void ScrollsOnlyPastFurthestXAndCarriesLinkedCamera(){
		Time.deltaTime = 0.5f;
		var background = Program.BuildScene();
		var layer = Program.BuildScene();
		background.isLinkedToCamera = true;
		// Find takes the last match, so this is the second scene's player.
		var player = GameObject.Find("Player").transform;
		player.position = new Vector3(1, 0, 0);
		background.Update();
		layer.Update();
		player.position = new Vector3(0.5f, 0, 0);
		background.Update();
		Assert.Equal(-2, background.transform.position.x);
		Assert.Equal(-2, layer.transform.position.x);
		Assert.Equal(-2, GameObject.Find("BackCamera").transform.position.x);
	}
}
