using System;
using System.Linq;
using System.Reflection;
using MUEngine;
using UnityEngine;
using Xunit;

/// <summary>Post effects by quality, terrain streaming, weather, the rain cycle, fog areas and the automatic tier, each reached from Lua.</summary>
public class FxTests
{
	const BindingFlags F = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
	public FxTests() { GameHost.Start(); }

	static void Lua(string code) { GameHost.Lua(code); EngineLoop.Step(); }
	static object Get(string expr) { Lua("function FxGet() return " + expr + " end"); return GameHost.Call("FxGet"); }
	static LightFaceEffect Lfe => Camera.main.GetComponent<LightFaceEffect>();
	static Material Uber() => Graphics.Calls("Blit").Select(c => c[2] as Material).LastOrDefault(m => m != null && m.name == "BRITEREN/PostEffectUber");
	static object Field(object o, string name) => o.GetType().GetField(name, F).GetValue(o);
	static void SetField(object o, string name, object v) => o.GetType().GetField(name, F).SetValue(o, v);

	// Lua: an actor added to the scene at (x, 0, z) and loaded.
	static Entity AddActor(string a, float x, float z)
	{
		Lua(a + " = PelvaVio.LuaRoot.Scene:AddActor('actor_blank'); " + a + ".Position = {x=" + x + ",y=0,z=" + z + "}; " + a + ":Load()");
		Entity e = MURoot.Scene.GetEntityByID(Convert.ToInt32(Get(a + ".ID")));
		Assert.True(GameHost.Until(() => e.GameObject != null, 10));
		return e;
	}
	static void MoveTo(string a, Vector3 from, float x, float z) =>
		Lua(a + ".MoveSpeed = 300; " + a + ":MoveTo({ {x=" + from.x + ",y=0,z=" + from.z + "}, {x=" + x + ",y=0,z=" + z + "} }, function() end)");

	internal static string Tier() => "PelvaVio.LuaRoot.MUQualityMgr:" + new[] { "LowQuality(false)", "MidQuality()", "MidQuality()", "HeightQuality()", "WonderfulQuality()" }[(int)MURoot.MUQualityMgr.CurQualityType()];

	[Fact]
	public void FxQualityFromLuaSetsThePostEffectMaterials()
	{
		LightFaceEffect lfe = Lfe;
		var per = Camera.main.GetComponent<PostEffectRender>();
		string q0 = Tier();
		try
		{
			Assert.Same(MUInstance.TerrainBhr, lfe.tb); // the boot camera's terrain, another root of the scene
			Lua("PelvaVio.LuaRoot.MUQualityMgr:HeightQuality()");
			EngineLoop.Step();
			Material uber = Uber();
			Assert.Equal(TerrainXQualityLevel.High, LightFaceEffect.GetQuality());
			Assert.True(per.enabled);
			Assert.True(uber.IsKeywordEnabled("_GLOWENABLED") && uber.IsKeywordEnabled("_DOFENABLED") && uber.IsKeywordEnabled("COLOR_GRADING_HDR_2D"));
			Assert.Equal(300, Shader.globalMaximumLOD);

			// the camera's LUT preset from Lua
			Lua("PelvaVio.LuaRoot.MUCamera.EnableLutify = true");
			EngineLoop.Step();
			Assert.Equal("1800", lfe.LutifyTexture.name);
			Assert.True(uber.IsKeywordEnabled("_LUTIFY"));
			Lua("PelvaVio.LuaRoot.MUCamera.EnableLutify = false");
			EngineLoop.Step();
			Assert.False(uber.IsKeywordEnabled("_LUTIFY"));

			Lua("PelvaVio.LuaRoot.MUQualityMgr:MidQuality()");
			Assert.True(LightFaceEffect.GetQuality() >= TerrainXQualityLevel.Mid);
			Assert.False(per.enabled, "no post effect at mid quality");
			Assert.False(uber.IsKeywordEnabled("_GLOWENABLED"));
			Assert.True(Shader.globalMaximumLOD <= 200);

			// a full-screen effect from Lua keeps the post effect on at mid quality, without depth of field
			Lua("PelvaVio.ShaderMod.Instance:StartGrayShader()");
			lock (Graphics.calls) Graphics.calls.Clear(); // the record is capped: this frame's calls alone
			EngineLoop.Step();
			Assert.True(per.enabled);
			Assert.False(uber.IsKeywordEnabled("_DOFENABLED"));
			Assert.Contains(Graphics.Calls("Blit"), c => (c[2] as Material)?.name == "GOE/Gray");
			Lua("PelvaVio.ShaderMod.Instance:StopGrayShader()");
			Assert.False(per.enabled);
		}
		finally
		{
			Lua(q0);
		}
	}

	[Fact]
	public void FxHeroWalkingOverTheBootTerrainLoadsChunksWhoseLodFollowsTheTier()
	{
		// the boot terrain: 4x4 chunks of 64 units, each with a LOD_1, LOD_2 and LOD_3 node of one blank prefab
		TerrainBehaviour tb = MUInstance.TerrainBhr;
		Transform Node(int chunk, string lod) => tb.transform.Find("Chunk" + chunk + "/" + lod);
		bool Loaded(int chunk, string lod) => Node(chunk, lod).childCount == 1;
		bool Shown(int chunk, string lod) => Node(chunk, lod).gameObject.activeSelf;
		string q0 = Tier();
		try
		{
			Lua("PelvaVio.LuaRoot.MUQualityMgr:HeightQuality()");
			AddActor("FxHero", 32, 32);
			Lua("PelvaVio.LuaRoot.Scene:SetHero(FxHero)");
			// centre (0) and first ring (1, 4, 5) with all LODs, second ring (2, 6, 8..10) with LOD_1 only, nothing beyond
			Assert.True(GameHost.Until(() => new[] { 0, 1, 4, 5 }.All(i => Loaded(i, "LOD_3")) && Loaded(10, "LOD_1"), 100));
			Assert.True(tb.IsFastLoadOver);
			Assert.False(Loaded(10, "LOD_2"));
			Assert.False(Loaded(15, "LOD_1"));

			// High shows LOD_1 alone, Wonderful LOD_1 and LOD_2, FakeMid all three
			Assert.True(Shown(0, "LOD_1") && !Shown(0, "LOD_2") && !Shown(0, "LOD_3"));
			Lua("PelvaVio.LuaRoot.MUQualityMgr:WonderfulQuality()");
			Assert.True(Shown(5, "LOD_2") && !Shown(5, "LOD_3"));
			Lua("PelvaVio.LuaRoot.MUQualityMgr:FakeMidQuality()");
			Assert.True(Shown(4, "LOD_2") && Shown(4, "LOD_3"));
			Lua("PelvaVio.LuaRoot.MUQualityMgr:HeightQuality()");
			Assert.False(Shown(1, "LOD_3"));

			MoveTo("FxHero", tb.Hero.position, 224, 224); // across the map into chunk 15
			Assert.True(GameHost.Until(() => new[] { 10, 11, 14, 15 }.All(i => Loaded(i, "LOD_3")), 300));
			Assert.False(Shown(15, "LOD_2"));
		}
		finally
		{
			Lua("PelvaVio.LuaRoot.Scene:DelEntity(FxHero)");
			tb.Hero = null;
			Lua(q0);
		}
	}

	[Fact]
	public void FxWeatherByNameBlendsIntoRainAndSnow()
	{
		Transform cam = Camera.main.transform;
		float Global(string name) => Shader.GetGlobalFloat(name);
		try
		{
			Lua("PelvaVio.LuaRoot.InitWeather('clear')");
			Color clear = Shader.GetGlobalColor("_FogColor");
			Assert.Null(cam.Find("PPRain(Clone)"));
			Lua("PelvaVio.LuaRoot.DoChangeWeather('rain', 0, 1)"); // over 1 s (30 frames)
			EngineLoop.Run(9);
			Assert.NotNull(cam.Find("PPRain(Clone)"));
			Assert.InRange(Global("_RainDensity"), 0.05f, 0.95f);
			Assert.NotEqual(clear, Shader.GetGlobalColor("_FogColor"));
			EngineLoop.Run(25);
			Assert.Equal(1f, Global("_RainDensity"));
			Assert.Equal(1.2f, Global("_RainSmoothAdd"), 4);

			// a weather the machine does not have leaves the rain as it is
			Lua("PelvaVio.LuaRoot.DoChangeWeather('sandstorm', 0, 0.5)");
			EngineLoop.Run(20);
			Assert.Equal(1f, Global("_RainDensity"));

			Lua("PelvaVio.LuaRoot.InitWeather('snow')");
			Assert.Null(cam.Find("PPRain(Clone)"));
			Assert.NotNull(cam.Find("PASnow(Clone)"));
			Assert.Equal(1f, Global("_SnowCurve"));
			Assert.Equal(1f, Global("_RainSmoothAdd"));
		}
		finally
		{
			Lua("PelvaVio.LuaRoot.InitWeather('clear')");
		}
		Assert.Null(cam.Find("PASnow(Clone)"));
	}

	[Fact]
	public void FxWeatherFadesOutFromTheDensityItShows()
	{
		Transform cam = Camera.main.transform;
		try
		{
			// snow set at once, then blended to clear: it starts fading from full
			Lua("PelvaVio.LuaRoot.InitWeather('snow')");
			var snow = cam.Find("PASnow(Clone)").GetComponent<SimpleParticle>();
			Assert.Equal(1f, snow.ParticleCountMask);
			Lua("PelvaVio.LuaRoot.DoChangeWeather('clear', 0, 1)"); // over 1 s (30 frames)
			Assert.InRange(snow.ParticleCountMask, 0.9f, 1f);

			// rain broken off part way in: it stands at full, and fades out from there
			Lua("PelvaVio.LuaRoot.InitWeather('clear')");
			Lua("PelvaVio.LuaRoot.DoChangeWeather('rain', 0, 1)");
			EngineLoop.Run(9);
			Lua("PelvaVio.LuaRoot.DoChangeWeather('snow', 0, 1)");
			Assert.InRange(Shader.GetGlobalFloat("_RainDensity"), 0.9f, 1f);
		}
		finally
		{
			Lua("PelvaVio.LuaRoot.InitWeather('clear')");
		}
	}

	[Fact]
	public void FxAutoQualityDropsTheTierOnSlowFrames()
	{
		// what InitInput replaces and subscribes again, put back afterwards (as BridgeTests does)
		const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		var kept = typeof(PelvaVio.LuaInputMod).GetFields(all).Where(f => !f.IsLiteral).Select(f => (f, o: (object)PelvaVio.LuaInputMod.Instance()))
			.Concat(typeof(Utils.InputManager).GetFields(all).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)).Select(f => (f, o: (object)Utils.InputManager.Inst)))
			.Append((typeof(Main).Assembly.GetType("PelvaVio.Functions.Common").GetField("GetStickDirection", all), null))
			.Select(x => (x.f, x.o, v: x.f.GetValue(x.o))).ToArray();
		float frameTime = EngineLoop.FrameTime;
		string q0 = Tier();
		try
		{
			Lua(@"PelvaVio.LuaInputMod.Instance():InitInput({ OnAutoQuality = function(self)
					FxAuto = (FxAuto or 0) + 1
					PelvaVio.LuaRoot.MUQualityMgr:LowQuality(false)
				end })
				PelvaVio.LuaRoot.MUQualityMgr:HeightQuality()
				PelvaVio.LuaRoot.SetAutoQualityParam(15, 2)
				PelvaVio.LuaRoot.AutoQualityStart()");
			EngineLoop.FrameTime = 1f / 60;
			EngineLoop.Run(150); // 60 fps over two windows of 2 s
			Assert.Null(Get("FxAuto"));
			EngineLoop.FrameTime = 0.1f; // 10 fps: the window running when it slows still averages above 15, the next one not
			EngineLoop.Run(50);
			Assert.Equal(1L, Convert.ToInt64(Get("FxAuto")));
			Assert.Equal(TerrainXQualityLevel.Low, LightFaceEffect.GetQuality());
			// A pause leaves out only its own time: 1.5 s of slow frames before it and 1 s after it close a slow window.
			Lua("FxAuto = nil; PelvaVio.LuaRoot.AutoQualityStart()");
			EngineLoop.Run(14);
			Lua("PelvaVio.LuaRoot.AutoQualityPause()");
			EngineLoop.Run(30);
			Lua("PelvaVio.LuaRoot.AutoQualityRestart()");
			EngineLoop.Run(9);
			Assert.Equal(1L, Convert.ToInt64(Get("FxAuto")));
		}
		finally
		{
			EngineLoop.FrameTime = frameTime;
			Lua("PelvaVio.LuaRoot.AutoQualityStop(); FxAuto = nil");
			foreach (var (f, o, v) in kept) f.SetValue(o, v);
			Lua(q0);
		}
	}

	[Fact]
	public void FxRainCycleFromLuaMovesWetnessFogAndLightning()
	{
		DayAndNightManager fog = Lfe.DayNightManager;
		float start0 = fog.FogStart;
		Color color0 = fog.FogColor;
		Lua("PelvaVio.LuaRoot.Scene:OpenRain(4)"); // a cycle of 4 s (120 frames)
		var wm = WeatherManager.GetWeatherManager();
		float per = 0, maxFlash = 1, midFog = -1, midWet = 0;
		for (int i = 0; i < 200 && per < 0.95f; i++)
		{
			EngineLoop.Step();
			per = (wm.mTarTime - wm.mCurTime) / wm.mTarTime;
			float flash = Shader.GetGlobalFloat("_Flash");
			if (per < 0.08f) Assert.Equal(1f, Shader.GetGlobalFloat("_RainSmoothAdd"));
			if (per < 0.28f || per > 0.75f) Assert.True(flash <= 1f, "no lightning at " + per);
			if (per > 0.3f && per < 0.7f) { maxFlash = Math.Max(maxFlash, flash); midFog = fog.FogStart; midWet = Shader.GetGlobalFloat("_RainSmoothAdd"); }
		}
		Assert.Equal(wm.rainMaterialSmoothAdd, midWet);
		Assert.Equal(wm.FogDistancs.x, midFog);
		Assert.True(maxFlash > 1f, "lightning between 0.3 and 0.7");
		Assert.True(GameHost.Until(() => wm.weatherType == WeatherManager.WeatherType.normal, 30));
		Assert.Equal(1f, Shader.GetGlobalFloat("_RainSmoothAdd"));
		Assert.Equal(start0, fog.FogStart);
		Assert.Equal(color0, fog.FogColor);

		// closed from Lua half way: dry and clear at once
		Lua("PelvaVio.LuaRoot.Scene:OpenRain(4)");
		EngineLoop.Run(60);
		Assert.Equal(wm.rainMaterialSmoothAdd, Shader.GetGlobalFloat("_RainSmoothAdd"));
		Lua("PelvaVio.LuaRoot.Scene:CloseRain()");
		Assert.Equal(1f, Shader.GetGlobalFloat("_RainSmoothAdd"));
		Assert.Equal(start0, fog.FogStart);
		Assert.Equal(WeatherManager.WeatherType.normal, wm.weatherType);
	}

	[Fact]
	public void FxFogAreaBlendsAsTheCameraTargetEnters()
	{
		DayAndNightManager fog = Lfe.DayNightManager;
		Transform look0 = Lfe.LookAtTarget;
		float start0 = fog.FogStart;
		Entity hero = AddActor("FxFogHero", 300, 300);
		Lua("PelvaVio.LuaRoot.Scene:SetLightFaceEffectTarget(FxFogHero)");
		var go = new GameObject("FxFogArea");
		go.transform.position = new Vector3(300, 0, 200);
		var area = go.AddComponent<FogArea>();
		area.radius = 50; area.smoothLength = 20;
		area.target = new FogArea.FogProperty { fogColor = Color.red, fogIntensity = 1, fogStart = start0 + 100, fogEnd = 300, fogFadeStart = 10, fogFadeEnd = 20 };
		try
		{
			EngineLoop.Step();
			Assert.Equal(start0, fog.FogStart);
			MoveTo("FxFogHero", hero.Position, 300, 240); // 40 from the centre: half way
			Assert.True(GameHost.Until(() => Math.Abs(fog.FogStart - (start0 + 50)) < 1e-3f, 30), "fog start " + fog.FogStart);
			MoveTo("FxFogHero", hero.Position, 300, 220); // inside the smooth edge: all the way
			Assert.True(GameHost.Until(() => fog.FogColor == Color.red, 30));
			Assert.Equal(start0 + 100, fog.FogStart, 3);
		}
		finally
		{
			UnityEngine.Object.Destroy(go);
			Lua("PelvaVio.LuaRoot.Scene:DelEntity(FxFogHero)");
			Lfe.LookAtTarget = look0;
		}
		Assert.Equal(start0, fog.FogStart);
	}
}
