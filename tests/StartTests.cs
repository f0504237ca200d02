using LuaInterface;
using MUEngine;
using PelvaVio;
using UnityEngine;
using Xunit;

/// <summary>The program's start: Main's start-up through the engine, the preload and Lua.</summary>
public class StartTests
{
	public StartTests() { GameHost.Start(); }

	[Fact]
	public void MainStartsTheEngineModulesAndLuaThroughThePreload()
	{
		Assert.NotNull(Main.Instance);
		Assert.True(LuaClient.Instance.bPreload);
		Assert.NotNull(MURoot.ResMgr);
		Assert.NotNull(MURoot.Scene);
		// Main.Start detaches its child: the UI root now stands at the scene's root.
		Assert.Null(GameObject.Find("UI Root").transform.parent);
		Assert.True(Main.Instance.enabled);
	}
}

/// <summary>The Lua bridge: scripts reach wrapped C# classes through LuaClient and LuaBinder.</summary>
public class LuaBridgeTests
{
	public LuaBridgeTests() { GameHost.Start(); }

	[Fact]
	public void StaticAndInstanceCallsWithAVector3RoundTrip()
	{
		GameHost.Lua(@"
			function T1()
				local anchor = PelvaVio.LuaARPlaneAnchor.New('a', {x = 1, y = 2, z = 3}, {x = 0, y = 0, z = 0})
				local p = anchor.position
				return p.x + 10 * p.y + 100 * p.z
			end");
		EngineLoop.Step();
		Assert.Equal(321.0, System.Convert.ToDouble(GameHost.Call("T1")));
	}

	[Fact]
	public void AWrongArgumentGivesTheLuaErrorAndTheProgramGoesOn()
	{
		GameHost.Lua(@"
			function T2()
				local ok, err = pcall(function() UIAtlasManager.SetAtlasMaterial('x', 'y', 'z', 1, 2) end)
				return tostring(ok) .. ' ' .. tostring(err)
			end");
		EngineLoop.Step();
		string r = (string)GameHost.Call("T2");
		Assert.StartsWith("false", r);
		Assert.Contains("invalid arguments to method: UIAtlasManager.SetAtlasMaterial", r);
		EngineLoop.Step();
	}
}
