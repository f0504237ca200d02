using System;
using System.Linq;
using System.Reflection;
using MUEngine;
using UnityEngine;
using Xunit;

/// <summary>Post effects by quality, terrain streaming, the rain cycle and fog areas, each reached from Lua.</summary>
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

	[Fact]
	public void FxQualityFromLuaSetsThePostEffectMaterials()
	{
		LightFaceEffect lfe = Lfe;
		var per = Camera.main.GetComponent<PostEffectRender>();
		string q0 = new[] { "LowQuality(false)", "MidQuality()", "MidQuality()", "HeightQuality()", "WonderfulQuality()" }[(int)MURoot.MUQualityMgr.CurQualityType()];
		bool glow = lfe.defaultGlowEnable, dof = lfe.defaultDOFEnable;
		lfe.defaultGlowEnable = lfe.defaultDOFEnable = true; // the camera's authored defaults
		try
		{
			Lua("PelvaVio.LuaRoot.MUQualityMgr:HeightQuality()");
			EngineLoop.Step();
			Material uber = Uber();
			Assert.Equal(TerrainXQualityLevel.High, LightFaceEffect.GetQuality());
			Assert.True(per.enabled);
			Assert.True(uber.IsKeywordEnabled("_GLOWENABLED") && uber.IsKeywordEnabled("_DOFENABLED"));
			Assert.Equal(300, Shader.globalMaximumLOD);

			Lua("PelvaVio.LuaRoot.MUQualityMgr:MidQuality()");
			Assert.True(LightFaceEffect.GetQuality() >= TerrainXQualityLevel.Mid);
			Assert.False(per.enabled, "no post effect at mid quality");
			Assert.False(uber.IsKeywordEnabled("_GLOWENABLED"));
			Assert.True(Shader.globalMaximumLOD <= 200);

			// a full-screen effect from Lua keeps the post effect on at mid quality, without depth of field
			Lua("PelvaVio.ShaderMod.Instance:StartGrayShader()");
			int n = Graphics.calls.Count;
			EngineLoop.Step();
			Assert.True(per.enabled);
			Assert.False(uber.IsKeywordEnabled("_DOFENABLED"));
			Assert.Contains(Graphics.calls.Skip(n), c => c.op == "Blit" && (c[2] as Material)?.name == "GOE/Gray");
			Lua("PelvaVio.ShaderMod.Instance:StopGrayShader()");
			Assert.False(per.enabled);
		}
		finally
		{
			lfe.defaultGlowEnable = glow; lfe.defaultDOFEnable = dof;
			Lua("PelvaVio.LuaRoot.MUQualityMgr:" + q0);
		}
	}

	[Fact]
	public void FxHeroMovingOverTheTerrainLoadsItsRingsAndTheirLod()
	{
		// the baked chunk data: on each 64-unit chunk of the 8x8 grid a LOD_1 and a LOD_3 node of one rock
		TerrainBehaviour tb = MUInstance.TerrainBhr;
		object node0 = Field(tb, "_node");
		Type chunkT = typeof(TerrainBehaviour).Assembly.GetType("ChunkNode");
		var chunks = Array.CreateInstance(chunkT, 64);
		var root = new GameObject("FxChunks");
		root.transform.parent = tb.transform;
		for (int i = 0; i < 64; i++)
		{
			var c = new GameObject("Chunk" + i).transform;
			c.parent = root.transform;
			foreach (ELod lod in new[] { ELod.LOD_1, ELod.LOD_3 })
			{
				var g = new GameObject(lod.ToString());
				g.transform.parent = c;
				var info = g.AddComponent<TerrainLayoutInfo>();
				info.lod = lod;
				info.record["FxRock"] = new TransformInfoList();
				info.record["FxRock"].Add(new TransformInfo { ParentTrans = g.transform, selfRotation = Quaternion.identity, selfScale = Vector3.one });
			}
			chunks.SetValue(Activator.CreateInstance(chunkT, F, null, new object[] { c, i }, null), i);
		}
		object node = Activator.CreateInstance(node0.GetType(), true);
		SetField(node, "_chunkNode", chunks);
		SetField(tb, "_node", node);
		MURoot.ResMgr.RegisterAsset("FxRock", PrefabLoader.Load("FxRock", System.Text.Encoding.UTF8.GetBytes("{\"name\": \"FxRock\"}")));
		int Rocks(int chunk, ELod lod) => root.transform.Find("Chunk" + chunk + "/" + lod).childCount;
		try
		{
			AddActor("FxHero", 32, 32);
			Lua("PelvaVio.LuaRoot.Scene:SetHero(FxHero)");
			// centre (0) and first ring (1, 8, 9) with both LODs, second ring (2, 10, 16..18) with LOD_1 only
			Assert.True(GameHost.Until(() => new[] { 0, 1, 8, 9 }.All(i => Rocks(i, ELod.LOD_3) == 1) && Rocks(18, ELod.LOD_1) == 1, 100));
			Assert.True(tb.IsFastLoadOver);
			Assert.Equal(0, Rocks(18, ELod.LOD_3));
			Assert.Equal(0, Rocks(3, ELod.LOD_1));

			MoveTo("FxHero", tb.Hero.position, 224, 32); // into chunk 3
			// its new first ring (4, 12) with both LODs, its second ring (5, 21) with LOD_1 only, nothing beyond
			Assert.True(GameHost.Until(() => Rocks(4, ELod.LOD_3) == 1 && Rocks(12, ELod.LOD_3) == 1 && Rocks(5, ELod.LOD_1) == 1 && Rocks(21, ELod.LOD_1) == 1, 200));
			Assert.Equal(0, Rocks(5, ELod.LOD_3));
			Assert.Equal(0, Rocks(6, ELod.LOD_1));
		}
		finally
		{
			Lua("PelvaVio.LuaRoot.Scene:DelEntity(FxHero)");
			tb.Hero = null;
			SetField(tb, "_node", node0);
			SetField(tb, "_lastChunkID", -1);
			typeof(TerrainBehaviour).Assembly.GetType("SceneChunkCache").GetMethod("Clear").Invoke(null, null);
			MURoot.ResMgr.RemoveAsset("FxRock");
			UnityEngine.Object.Destroy(root);
			EngineLoop.Step();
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
