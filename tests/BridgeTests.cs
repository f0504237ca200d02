/*
 * Drives the game's engine bridges from Lua source and checks the C# objects they reach: actor
 * paths and removal, camera follow and pinch zoom, sound, timers, file I/O, quality tiers, a
 * full-screen effect, and obstacles with warning shapes. Each test runs Lua through GameHost,
 * advances frames with EngineLoop, and reads Lua globals back through Get. Tests that change the
 * camera, input or quality put them back before they end, by Lua or through KeepInput.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using MUEngine;
using PelvaVio;
using UnityEngine;
using Xunit;

/// <summary>The engine bridges, each reached from a Lua script through its wrap.</summary>
public class BridgeTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so GameHost.Start runs before every test.
	/// </summary>
	public BridgeTests() { GameHost.Start(); }

	/// <summary>
	/// Advancing one frame after the script means the asserts that follow see at least one engine
	/// update after it ran.
	/// </summary>
	static void Lua(string code) { GameHost.Lua(code); EngineLoop.Step(); }
	/// <summary>
	/// Defining a throwaway global function lets any Lua expression, method calls included, be
	/// evaluated and returned. Because it goes through Lua, every Get also advances one frame, so
	/// polling with Get moves time forward.
	/// </summary>
	static object Get(string expr) { Lua("function BGet() return " + expr + " end"); return GameHost.Call("BGet"); }
	/// <summary>
	/// Links a Lua global to its engine entity through the ID that the Lua wrapper exposes.
	/// </summary>
	static Entity Actor(string global) => MURoot.Scene.GetEntityByID(Convert.ToInt32(Get(global + ".ID")));

	// Lua: an actor added to the scene, loaded and moving along a path of three points.
	static string AddActor(string a) => @"
		local R = PelvaVio.LuaRoot
		" + a + @" = R.Scene:AddActor('actor_blank')
		" + a + @":Load()
		" + a + @".MoveSpeed = 4
		" + a + @":MoveTo({ {x=0,y=0,z=0}, {x=4,y=0,z=0}, {x=4,y=0,z=3} }, function() " + a + @"Reached = true end)";

	[Fact]
	public void ActorIsAddedMovedAlongAPathAndRemoved()
	{
		// The path is 4 units along x and then 3 along z, 7 units in all, which takes 1.75 seconds
		// at speed 4.
		Lua(AddActor("BA"));
		var actor = (MUActorEntity)Actor("BA");
		Assert.True(actor.IsMoving);
		EngineLoop.Run(10);
		// After ten frames the actor must still be on the first leg: z is still 0 and x is part
		// way between 0 and 4.
		Assert.Equal(0f, actor.Position.z, 3);
		Assert.InRange(actor.Position.x, 0.5f, 3.99f);
		// The flag is set only by the MoveTo callback, so this waits for the end of the path.
		Assert.True(GameHost.Until(() => Convert.ToBoolean(Get("BAReached")), 60));
		Assert.Equal(new Vector3(4, 0, 3), actor.Position);
		Assert.False(actor.IsMoving);
		// Lua sees nil from GetEntityByID straight after DelEntity, in the same script. The C#
		// scene and the GameObject are checked only after one more Step.
		Lua("BId = BA.ID; PelvaVio.LuaRoot.Scene:DelEntity(BA); BGone = PelvaVio.LuaRoot.Scene:GetEntityByID(BId) == nil");
		Assert.True(Convert.ToBoolean(Get("BGone")));
		EngineLoop.Step();
		Assert.Null(MURoot.Scene.GetEntityByID(actor.ID));
		Assert.Null(actor.GameObject);
	}

	/// <summary>InitInput subscribes LuaInputMod to the input again on each call (the game calls it once): what it changes is
	/// kept here and put back by the action given, so other tests find the input as it was.</summary>
	static Action KeepInput()
	{
		// Static is included so that static fields of LuaInputMod are saved as well.
		const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		// Constant fields are skipped because SetValue cannot write a literal. From InputManager
		// only the delegate fields, its subscriptions, are kept.
		var kept = typeof(LuaInputMod).GetFields(all).Where(f => !f.IsLiteral).Select(f => (f, o: (object)LuaInputMod.Instance()))
			.Concat(typeof(Utils.InputManager).GetFields(all).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)).Select(f => (f, o: (object)Utils.InputManager.Inst)))
			.Append((typeof(Main).Assembly.GetType("PelvaVio.Functions.Common").GetField("GetStickDirection", all), null))
			.Select(x => (x.f, x.o, v: x.f.GetValue(x.o))).ToArray();
		// The saved references are written back, not copies of them, so changes made inside those
		// objects are not undone.
		return () => { foreach (var (f, o, v) in kept) f.SetValue(o, v); };
	}

	/// <summary>
	/// Every touch has y = 300, so the distance between two fingers is just the gap between their x
	/// values.
	/// </summary>
	static Touch Touch(int id, float x, TouchPhase phase) => new Touch { fingerId = id, position = new Vector2(x, 300), phase = phase };

	[Fact]
	public void CameraFollowsTheActorAndAPinchZoomsIt()
	{
		Action restoreInput = KeepInput();
		// The finally block puts the input back even when an assert fails.
		try
		{
			Lua(AddActor("BC") + @"
				R.MUCamera:LookAt(BC)
				BCamCtl = R.MUCamera.EnableControl
				R.MUCamera.EnableControl = true
				PelvaVio.LuaInputMod.Instance():InitInput({ onPinchInOut = function(self, pinchIn, delta) BPinched = pinchIn end })");
			Entity actor = Actor("BC");
			Transform cam = Camera.main.transform;
			EngineLoop.Run(5);
			// The offset is taken after five frames, once following has begun; the next check
			// allows it to drift by no more than 1e-3.
			Vector3 offset = cam.position - actor.Position, p = actor.Position;
			EngineLoop.Run(10);
			Assert.True((actor.Position - p).magnitude > 0.5f);
			Assert.True((cam.position - actor.Position - offset).magnitude < 1e-3f, "the camera keeps its offset to the actor");

			// two fingers moving apart: EasyTouch → InputManager → LuaInputMod → the camera and Lua's handler
			float r0 = MURoot.MUCamera.Radius;
			// The fingers start 100 apart, then move to 150 apart and 300 apart, which is
			// spreading rather than pinching. An empty touch set ends the gesture.
			Input.SetTouches(Touch(0, 400, TouchPhase.Began), Touch(1, 500, TouchPhase.Began)); EngineLoop.Step();
			Input.SetTouches(Touch(0, 350, TouchPhase.Moved), Touch(1, 550, TouchPhase.Moved)); EngineLoop.Step();
			Input.SetTouches(Touch(0, 300, TouchPhase.Moved), Touch(1, 600, TouchPhase.Moved)); EngineLoop.Step();
			Input.SetTouches(); EngineLoop.Step();
			Assert.True(MURoot.MUCamera.Radius < r0, "radius " + r0 + " -> " + MURoot.MUCamera.Radius);
			// Get returns null for nil, so this also proves the Lua handler ran, and that it was
			// called with pinchIn false.
			Assert.Equal(false, Get("BPinched"));
			// Formatting r0 with the invariant culture always writes "." as the decimal point in
			// the Lua source, whatever the machine's culture.
			Lua(@"local R = PelvaVio.LuaRoot
				R.MUCamera.Radius = " + r0.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"
				R.MUCamera.EnableControl = BCamCtl
				R.MUCamera:LookAt({x=0,y=0,z=0}, {x=0,y=1,z=0})
				R.Scene:DelEntity(BC)");
		}
		finally { restoreInput(); }
	}

	[Fact]
	public void SoundPlaysAndStops()
	{
		Lua("BSound = PelvaVio.LuaRoot.MUAudioMgr:AddMainSound('ui_click', true, false)");
		EngineLoop.Step();
		// The sound is looked up among the AudioSources on Main's GameObject, by the name of its
		// clip.
		AudioSource src = Main.Instance.GetComponents<AudioSource>().FirstOrDefault(s => s.clip != null && s.clip.name == "ui_click");
		Assert.NotNull(src);
		Assert.True(src.isPlaying && src.clip.length > 0f);
		Lua("PelvaVio.LuaRoot.MUAudioMgr:RemoveSound(BSound, false)");
		// Unity's == treats a destroyed component as null, so this passes whether the source was
		// removed or only stopped.
		Assert.True(src == null || !src.isPlaying);
	}

	[Fact]
	public void TimerFiresOnceAfterItsDelayAndAnIntervalRepeatsUntilRemoved()
	{
		// BTimer fires once after 0.5 seconds. BInterval repeats every 0.2 seconds.
		Lua(@"local U = PelvaVio.LuaUtil
			BFired, BTicks = 0, 0
			BTimer = U.CreateTimer(function() BFired = BFired + 1 end, 0.5, false, false)
			BInterval = U.CreateTimer(function() BTicks = BTicks + 1 end, 0.2, true, false)");
		float start = Time.time;
		Assert.True(GameHost.Until(() => Convert.ToInt32(Get("BFired")) == 1, 60));
		Assert.InRange(Time.time - start, 0.45f, 0.7f);
		// Thirty more frames with the count still at 1 shows the first timer does not repeat.
		EngineLoop.Run(30);
		Assert.Equal(1, Convert.ToInt32(Get("BFired")));
		Lua("PelvaVio.LuaUtil.ReleaseTimer(BInterval); BValid = PelvaVio.LuaUtil.IsTimerValid(BInterval)");
		int ticks = Convert.ToInt32(Get("BTicks"));
		// At 0.2 seconds a tick, 5 to 9 ticks covers about 1 to 1.8 seconds from creation to
		// release.
		Assert.InRange(ticks, 5, 9);
		Assert.Equal(false, Get("BValid"));
		// The count is unchanged 30 frames after release, so the released interval no longer
		// fires.
		EngineLoop.Run(30);
		Assert.Equal(ticks, Convert.ToInt32(Get("BTicks")));
	}

	[Fact]
	public void FileIsWrittenReadBackAndFound()
	{
		// Forward slashes let the path sit inside a single-quoted Lua string, where a backslash
		// would be read as an escape.
		string path = Path.Combine(GameHost.DataFolder, "bridge-note.txt").Replace("\\", "/");
		Lua(@"local U = PelvaVio.LuaUtil
			BBefore = U.CheckExists('" + path + @"')
			U.WriteTextToFile('" + path + @"', 'written from Lua: 你好')
			BRead = U.ReadTextFromFile('" + path + @"')
			BAfter = U.CheckExists('" + path + "')");
		Assert.Equal(false, Get("BBefore"));
		Assert.Equal(true, Get("BAfter"));
		Assert.Equal("written from Lua: 你好", Get("BRead"));
		// File.ReadAllText reads UTF-8 unless a byte order mark says otherwise, so a match here
		// shows the Lua write produced that encoding.
		Assert.Equal("written from Lua: 你好", File.ReadAllText(path));
		// Deleting the file lets BBefore be false again on the next run.
		File.Delete(path);
	}

	[Fact]
	public void QualityChangeReachesTheQualityManagerAndTheRenderingTier()
	{
		QualityType before = MURoot.MUQualityMgr.CurQualityType();
		Lua("BQ = PelvaVio.LuaRoot.MUQualityMgr; BQ:LowQuality(false); BLow = BQ:CurQualityType()");
		Assert.Equal(QualityType.Low, MURoot.MUQualityMgr.CurQualityType());
		// Through Lua, the quality type comes back as a number, so it is compared with the cast
		// enum.
		Assert.Equal((int)QualityType.Low, Convert.ToInt32(Get("BLow")));
		Assert.Equal(TerrainXQualityLevel.Low, LightFaceEffect.GetQuality());
		Assert.Equal(ShadowQuality.Disable, QualitySettings.shadows);
		Lua("BQ:MidQuality(); BMid = BQ:CurQualityType()");
		// MidQuality called from Lua reports Mid_FSAA.
		Assert.Equal((int)QualityType.Mid_FSAA, Convert.ToInt32(Get("BMid")));
		Assert.Contains(LightFaceEffect.GetQuality(), new[] { TerrainXQualityLevel.Mid, TerrainXQualityLevel.FakeMid });
		// Maps the saved tier to the Lua method that sets it; any tier not listed falls back to
		// MidQuality.
		Lua("BQ:" + (before switch { QualityType.Wonderful => "WonderfulQuality()", QualityType.Hight => "HeightQuality()", QualityType.Low => "LowQuality(false)", _ => "MidQuality()" }));
		Assert.Equal(before, MURoot.MUQualityMgr.CurQualityType());
	}

	[Fact]
	public void ShaderModFullScreenEffectStartsAndStops()
	{
		// Counts the recorded Blit calls whose third argument is a material using the low-HP
		// shader.
		static int lowHpBlits() => Graphics.Calls("Blit").Count(c => (c[2] as Material)?.shader?.name == "GOE/ImageEffect/LowHP");
		// a second start while it runs adds nothing: one pass a frame
		Lua("PelvaVio.ShaderMod.Instance:StartLowHpShader(); PelvaVio.ShaderMod.Instance:StartLowHpShader()");
		// Clearing the recorded calls means only the next three frames are counted.
		lock (Graphics.calls) Graphics.calls.Clear();
		EngineLoop.Run(3);
		// Three frames give three passes, even though Start was called twice.
		Assert.Equal(3, lowHpBlits());
		Lua("PelvaVio.ShaderMod.Instance:StopLowHpShader()");
		lock (Graphics.calls) Graphics.calls.Clear();
		EngineLoop.Run(3);
		Assert.Equal(0, lowHpBlits());
	}

	[Fact]
	public void ObstacleAndWarningSectorArePlaced()
	{
		Lua(AddActor("BO"));
		Entity actor = Actor("BO");
		Assert.True(GameHost.Until(() => actor.GameObject != null, 10));
		// The obstacle is SN 7 at x 2, z 6, with flag 1. The hero's flag 1 is then removed and the
		// obstacle's visibility is worked out again.
		Lua(@"local c = PelvaVio.ObstacleConfig.New()
			c.SN = 7; c.ResourceName = 'actor_blank'; c.PositionX = 2; c.PositionZ = 6; c.Flag = 1; c.HideWhenOpen = true
			PelvaVio.ObstacleLua2CS.AddObstacle(c)
			BO:rmMoveFlags(1)
			PelvaVio.ObstacleLua2CS.ChangePlayerFlag(BO)
			BO:CreateWarnSectorObject(90, 3, 6)");
		EngineLoop.Run(2);
		// Reads the manager's private list through reflection. The same reference is checked at
		// the end.
		var items = (IList)typeof(ObstacleManager).GetField("allObstacles", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ObstacleManager.Instance);
		GameObject gate = ((ObstacleItem)Assert.Single(items)).ActorEntity.GameObject;
		Assert.True(gate.activeSelf, "shown to a hero whose flags don't pass it");
		Assert.Equal(new Vector3(2, 0, 6), gate.transform.position);
		// The warning shapes are the child meshes on layer 28, and the sector's mesh has 8
		// vertices.
		MeshFilter sector = actor.GameObject.GetComponentsInChildren<MeshFilter>().Single(m => m.gameObject.layer == 28);
		Assert.Equal(8, sector.mesh.vertices.Length);
		// A warning circle of radius 2 is a square 4 across, whether on the actor or by id.
		Lua("BO:CreateWarnCircleObject(2)");
		MeshFilter circle = actor.GameObject.GetComponentsInChildren<MeshFilter>().Single(m => m.gameObject.layer == 28 && m != sector);
		Assert.Equal(2f, circle.mesh.vertices.Max(v => v.x));
		WarningObjManager.Inst.CreateWarnCircleObject(77, 2);
		// A circle made by id 77 is not a child of the actor, so it is searched for across the
		// scene, leaving out the two shapes already found.
		Assert.Equal(2f, UnityEngine.Object.FindObjectsOfType<MeshFilter>().Where(m => m.gameObject.layer == 28 && m != sector && m != circle).Single().mesh.vertices.Max(v => v.x));
		WarningObjManager.Inst.RemoveObject(77);
		Lua("BO:addMoveFlags(1); PelvaVio.ObstacleLua2CS.ChangePlayerFlag(BO)");
		Assert.False(gate.activeSelf, "hidden once the hero's flags pass it");
		Lua("PelvaVio.ObstacleLua2CS.RemoveAllObstacles(); PelvaVio.LuaRoot.Scene:DelEntity(BO)");
		// The list held since the start is now empty, so RemoveAllObstacles clears it in place and
		// does not replace it.
		Assert.Empty(items);
	}
}
