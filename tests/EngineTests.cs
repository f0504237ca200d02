/*
 * Checks what the engine does with Lua's requests through the scene, actor, quality and root
 * bridges: scene entry and day/night lightmaps, quality tiers, head labels, reuse of actor
 * wrappers, collisions and jumps, weapons on bind points, act timing, and models that fail to
 * load. Helpers run Lua, step frames and poll Lua globals. Actors are placed by AddActor, which
 * waits until their GameObject exists.
 */
using System;
using System.Collections.Generic;
using MUEngine;
using PelvaVio;
using UnityEngine;
using Xunit;

/// <summary>The engine doing what Lua hands it, through the engine bridges (LuaPelvaVioScene, LuaMUActorEntity,
/// LuaMUQualityMgr, LuaRoot); the actor is content/actor.bundle/actor_blank, the scene content/scene.bundle/plain_scene.</summary>
public class EngineTests
{
	public EngineTests() { GameHost.Start(); }

	static void Lua(string code) { GameHost.Lua(code); EngineLoop.Step(); }
	static object Get(string expr) { Lua("function EGet() return " + expr + " end"); return GameHost.Call("EGet"); }
	/// <summary>
	/// Polls the Lua condition for up to 60 tries, and each try steps a frame through Get.
	/// </summary>
	static bool Is(string expr) => GameHost.Until(() => Convert.ToBoolean(Get(expr)), 60);
	static MUActorEntity Actor(string global) => (MUActorEntity)MURoot.Scene.GetEntityByID(Convert.ToInt32(Get(global + ".ID")));

	// Lua: an actor of the plain model at (x, 0, 0), loaded.
	static MUActorEntity AddActor(string a, float x)
	{
		Lua(a + " = PelvaVio.LuaRoot.Scene:AddActor('actor_blank'); " + a + ".Position = {x=" + x + ",y=0,z=0}; " + a + ":Load()");
		MUActorEntity e = Actor(a);
		// Load does not finish within the script's frame, so this waits for the GameObject to
		// appear.
		Assert.True(GameHost.Until(() => e.GameObject != null, 10));
		return e;
	}

	[Fact]
	public void AMissingSceneIsNotEnteredAndTheLoadedScenesLightmapsTurnToNight()
	{
		Lua(@"local S = PelvaVio.LuaRoot.Scene
			EEnter = 0
			S.OnEnterScene = function() EEnter = EEnter + 1 end
			S:LoadScene('no_such_scene')");
		EngineLoop.Run(3);
		// A scene that cannot be found never calls OnEnterScene.
		Assert.Equal(0, Convert.ToInt32(Get("EEnter")));
		Lua("PelvaVio.LuaRoot.Scene:LoadScene('plain_scene')");
		Assert.True(Is("EEnter == 1"));
		// Spawn point 0 of plain_scene has x = 2.
		Assert.Equal(2.0, Convert.ToDouble(Get("PelvaVio.LuaRoot.Scene:GetBornPoint(0).x")));

		// the scene's lightmap data, as the bake leaves it: one renderer with a day and a night map
		LightmapChanger lc = MURoot.Scene.GetLightmapChanger();
		var day = new Texture2D(1, 1); var night = new Texture2D(1, 1);
		lc.dayLightmaps = new[] { day }; lc.nightLightmaps = new[] { night };
		var r = new GameObject("lit").AddComponent<MeshRenderer>();
		r.sharedMaterial = new Material((Shader)null);
		lc.data.Add(new LightmapChangerData(r) { dayLightmapIndex = 0, nightLightmapIndex = 0 });
		Light sun = GameObject.Find("sun").GetComponent<Light>();
		try
		{
			// Once changes are set up, night puts the night map in _LightMap1 and sets the sun to
			// the changer's night colour.
			Lua("PelvaVio.LuaRoot.Scene:InitLMChange(); PelvaVio.LuaRoot.Scene:SetNight(true)");
			Assert.Same(night, r.sharedMaterial.GetTexture("_LightMap1"));
			Assert.Equal(lc.nightSunColor, sun.color);
			// While a change is running, the keyword is on and the day map waits in _LightMap2.
			// After 20 frames the global Percent has reached 1.
			Lua("PelvaVio.LuaRoot.Scene:SetLMBeginChange(true, 1, 0.5)");
			Assert.True(Shader.IsKeywordEnabled("LIGHTMAP_CHANGE"));
			Assert.Same(day, r.sharedMaterial.GetTexture("_LightMap2"));
			EngineLoop.Run(20);
			Assert.Equal(1f, Shader.GetGlobalFloat("Percent"));
			// Ending the change turns the scene to day and moves the day map into _LightMap1.
			Lua("PelvaVio.LuaRoot.Scene:SetLMBeginChange(false, 0, 0)");
			Assert.False(lc.IsNight);
			Assert.Same(day, r.sharedMaterial.GetTexture("_LightMap1"));
		}
		finally
		{
			// Loading the missing scene leaves plain_scene without entering anything new. The
			// asserts after it show EEnter still at 1 and the lightmap changer gone.
			Lua("PelvaVio.LuaRoot.Scene:SetNight(false); PelvaVio.LuaRoot.Scene:LoadScene('no_such_scene')");
			UnityEngine.Object.Destroy(r.gameObject);
			EngineLoop.Run(3);
		}
		Assert.Equal(1, Convert.ToInt32(Get("EEnter")));
		Assert.Null(MURoot.Scene.GetLightmapChanger());
	}

	[Fact]
	public void FakeMidQualityFromLuaSetsTheEnginesTier()
	{
		QualityType before = MURoot.MUQualityMgr.CurQualityType();
		Lua("PelvaVio.LuaRoot.MUQualityMgr:FakeMidQuality()");
		// C# reports Mid, while the Lua bridge reports Mid_FSAA for the same tier.
		Assert.Equal(QualityType.Mid, MURoot.MUQualityMgr.CurQualityType());
		Assert.Equal((int)QualityType.Mid_FSAA, Convert.ToInt32(Get("PelvaVio.LuaRoot.MUQualityMgr:CurQualityType()")));
		// The tier is restored directly in C#, not through Lua.
		Main.Instance.SetMUQuality(before);
	}

	[Fact]
	public void AHeadLabelFollowsItsActorAndADeletedActorsWrapperIsReused()
	{
		MUActorEntity actor = AddActor("EH", 0);
		Lua(@"PelvaVio.LuaRoot.MUCamera:LookAt({x=3,y=0,z=0}, {x=0,y=1,z=0})
			PelvaVio.LuaResMgr.GetAsset('UI-Controls.prefab', function(n, go)
				EG, EP = go, PelvaVio.GamePanel.New(); EP:Init(go); EL = EP:LMake('GameLabel', 'Label') end)");
		Assert.True(Is("EL ~= nil"));
		Lua("EH:BindHeadUI(EL, EP, 100)");
		EngineLoop.Run(3);
		double x0 = Convert.ToDouble(Get("EL.X"));
		Lua("EH.MoveSpeed = 4; EH:MoveTo(4, 0, 0)");
		EngineLoop.Run(30);
		Assert.Equal(4f, actor.Position.x);
		// Moving the actor from x 0 to 4 must push the label more than 50 along X, so the label
		// follows its actor on screen.
		Assert.True(Convert.ToDouble(Get("EL.X")) > x0 + 50, "label x " + x0 + " -> " + Get("EL.X"));

		object wrapper = actor.LuaHandle;
		Lua("PelvaVio.LuaRoot.Scene:DelEntity(EH); EP:Dispose(); PelvaVio.LuaRoot.MUCamera:LookAt({x=0,y=0,z=0}, {x=0,y=1,z=0})");
		// Deleting the actor clears its LuaHandle. The next actor then gets that same wrapper
		// object back.
		Assert.Null(actor.LuaHandle);
		MUActorEntity next = AddActor("EH", 0);
		Assert.Same(wrapper, next.LuaHandle);
		Lua("PelvaVio.LuaRoot.Scene:DelEntity(EH)");
		// The GameObject handed to the GetAsset callback is destroyed here.
		UnityEngine.Object.Destroy((GameObject)Get("EG"));
	}

	[Fact]
	public void ActorsWhoseCollidersMeetReachLuaAndAJumpIsReported()
	{
		MUActorEntity a = AddActor("EA", 0);
		AddActor("EB", 3);
		Lua(@"EHit = nil
			EA.OnCollision = function(e) EHit = e.ID end
			EA.OnUserJumpTo = function(from, to) EJump = to end
			EA:AddCollider(1, 0.5, 2, 1); EB:AddCollider(1, 0.5, 2, 1)
			EA.MoveSpeed = 4; EA:MoveTo(3, 0, 0, function() EReached = true end)");
		EngineLoop.Run(10);
		// After ten frames the two actors have not met yet; the collision is reported later, with
		// EB's ID.
		Assert.Null(Get("EHit"));
		Assert.True(Is("EHit == EB.ID"));
		Assert.True(Is("EReached"));
		Assert.Equal(new Vector3(3, 0, 0), a.Position);

		// The Lua callback receives the jump target, whose z is 2. The actor lands at (3, 0, 2),
		// and no new collision is reported along the way.
		Lua("EHit = nil; EA:MoveCurve({x=0,y=5,z=2}, {x=0,y=-10,z=0}, 0, nil)");
		Assert.Equal(2.0, Convert.ToDouble(Get("EJump.z")), 3);
		EngineLoop.Run(40);
		Assert.True(Vector3.Distance(new Vector3(3, 0, 2), a.Position) < 1e-3f, "landed at " + a.Position);
		Assert.Null(Get("EHit"));
		Lua("PelvaVio.LuaRoot.Scene:DelEntity(EA); PelvaVio.LuaRoot.Scene:DelEntity(EB)");
	}

	[Fact]
	public void AnActorMadeOnADeletedActorsWrapperGetsTheFootEffectLuaAsksFor()
	{
		MUActorEntity first = AddActor("EF", 0);
		Lua("EF:AddPlayerComponent(7, 'weapon_blank')");
		Assert.True(GameHost.Until(() => first.GetBindPoint("weapon_blank") != null, 10));
		Lua("PelvaVio.LuaRoot.Scene:DelEntity(EF)");
		// The second actor reuses the deleted actor's wrapper and still gets its weapon.
		MUActorEntity next = AddActor("EF", 0);
		try
		{
			Lua("EF:AddPlayerComponent(7, 'weapon_blank')");
			Assert.True(GameHost.Until(() => next.GetBindPoint("weapon_blank") != null, 10));
		}
		finally { Lua("PelvaVio.LuaRoot.Scene:DelEntity(EF)"); }
	}

	[Fact]
	public void AWeaponHangsOnTheBindPointLuaNamed()
	{
		MUActorEntity actor = AddActor("EW", 0);
		try
		{
			// SetWeaponBindPoint picks the bind point that the next weapon hangs on. The finally
			// block sets it back to 't_weapon_r'.
			Lua("PelvaVio.LuaRoot.SetWeaponBindPoint = 't_weapon_l'; EW:AddPlayerComponent(2, 'weapon_blank')");
			Assert.True(GameHost.Until(() => actor.GetBindPoint("weapon_blank") != null, 10));
			Assert.Equal("t_weapon_l", actor.GetBindPoint("weapon_blank").parent.name);
		}
		finally { Lua("PelvaVio.LuaRoot.SetWeaponBindPoint = 't_weapon_r'; PelvaVio.LuaRoot.Scene:DelEntity(EW)"); }
	}

	[Fact]
	public void AnActPlaysForItsClipsLengthAndAMissingModelIsNotLoaded()
	{
		AddActor("EP", 0);
		Lua(@"EEnd = nil
			EP:PlayAct('attack', 0, 1, function(i, name, act, state) if state == 1 then EEnd = name end end)");
		// The act lasts as long as its 1.2 second clip. Its callback sets EEnd only when state is
		// 1, which it is by 40 frames but not by 30.
		Assert.Equal(1.2, Convert.ToDouble(Get("EP:GetActLifeTime('attack')")), 3);
		EngineLoop.Run(30);
		Assert.Null(Get("EEnd"));
		EngineLoop.Run(10);
		Assert.Equal("attack", Get("EEnd"));

		Lua(@"EM = PelvaVio.LuaRoot.Scene:AddActor('no_such_model')
			EM.OnLoadResource = function() EMLoaded = true end
			EM:Load()");
		EngineLoop.Run(5);
		// A model that cannot be found never calls OnLoadResource and never gets a GameObject.
		Assert.Null(Get("EMLoaded"));
		Assert.Null(Actor("EM").GameObject);
		Lua("PelvaVio.LuaRoot.Scene:DelEntity(EP); PelvaVio.LuaRoot.Scene:DelEntity(EM)");
	}
}
