/*
 * Checks that EngineLoop drives LoadBlossom as Unity's player loop would: at 1/30 s frames, a
 * blossom with a time of 1 s grows back to the scale it had when added. The assembly attribute
 * turns off parallel runs, since all test classes share one engine.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The player loop drives the game's components as Unity would.</summary>
public class PlayerLoopTests
{
	[Fact]
	public void LoadBlossomGrowsOverItsTimeAsFramesRun()
	{
		Time.timeScale = 1f;
		EngineLoop.FrameTime = 1f / 30f;
		var go = new GameObject("blossom");
		go.transform.localScale = new Vector3(2f, 2f, 2f);
		go.AddComponent<LoadBlossom>().time = 1f;
		EngineLoop.Run(15);
		// 15 frames of 1/30 s are half of the 1 s, so the scale is half of 2.
		Assert.Equal(1f, go.transform.localScale.x, 2);
		EngineLoop.Run(40);
		Assert.Equal(2f, go.transform.localScale.x, 3);
		Object.Destroy(go);
	}

	[Fact]
	public void LoadBlossomTurnedOffMidGrowStillGrowsToItsFullSize()
	{
		Time.timeScale = 1f;
		EngineLoop.FrameTime = 1f / 30f;
		var go = new GameObject("blossom");
		go.transform.localScale = new Vector3(2f, 2f, 2f);
		go.AddComponent<LoadBlossom>().time = 1f;
		for (int i = 0; i < 3; i++)
		{
			EngineLoop.Run(15);
			go.SetActive(false);
			go.SetActive(true);
		}
		EngineLoop.Run(40);
		Assert.Equal(2f, go.transform.localScale.x, 3);
		Object.Destroy(go);
	}
}
