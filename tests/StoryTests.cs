/*
 * Plays stories from Lua and from registered JSON assets, and checks their notices, skipping,
 * aborting, version handling and the scene state they change and give back. The first instance
 * built, guarded by the static ready flag, defines the Lua helper StoryEval, runs the sample
 * script and skips its story. Every instance records the camera pose and time scale that Dispose
 * restores. Tests register story JSON with MURoot.ResMgr, start it with Play, step frames through
 * GameHost.Until and Idle, and read StoryManager.Log, whose entries Log joins with "|". The three
 * JSON constants serve several tests, often with a string Replace that varies one field.
 */
using System;
using System.IO;
using System.Linq;
using LuaInterface;
using MUEngine;
using PrilaTia.Story;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Stories played from Lua (content/lua.bundle/StorySample.lua) through StoryLua2CS and StoryClientProxy.</summary>
public class StoryTests : IDisposable
{
	/// <summary>
	/// Static, so the Lua set-up in the constructor runs once per process even though xUnit makes a
	/// new instance for each test.
	/// </summary>
	static bool ready;
	readonly Transform cam;
	readonly Vector3 camPosition;
	readonly Quaternion camRotation;
	/// <summary>
	/// Read when the instance is built, before the test runs, so Dispose can put back a time scale
	/// that a story event changed.
	/// </summary>
	readonly float timeScale = Time.timeScale;

	public StoryTests()
	{
		GameHost.Start();
		cam = MURoot.MUCamera.Camera.transform;
		camPosition = cam.position;
		camRotation = cam.rotation;
		// Later instances stop here: the camera pose is still captured for each test, but the
		// sample script is not run again.
		if (ready) return;
		ready = true;
		// StoryEval compiles 'return ' plus the expression, so Eval can read any Lua value, such
		// as a field or a comparison, without defining a function per query.
		GameHost.Lua("function StoryEval(e) return load('return ' .. e)() end");
		EngineLoop.Step();
		// The sample script as a user runs it: it initializes the module and plays the sample (skipped here).
		LuaClient.Instance.RunFile(Path.Combine(Application.contentPath, "lua.bundle", "StorySample.lua"));
		EngineLoop.Step();
		// The sample script started a play; it is skipped and waited out so every test begins with
		// no story loading or playing.
		Lua("StoryManager.Skip()");
		Idle();
	}

	/// <summary>A story left by a failed test is skipped; a story camera leaves the game camera where it ended, the next test gets it back.</summary>
	public void Dispose()
	{
		// Both states are checked because a request that is still loading has no PlayingStory yet.
		if (StoryModule.IsLoading || StoryModule.PlayingStory != null)
		{
			StoryModule.SkipCurrentStory();
			Idle();
		}
		Time.timeScale = timeScale;
		cam.position = camPosition;
		cam.rotation = camRotation;
	}

	static object Eval(string expr) => GameHost.Call("StoryEval", expr);
	static void Lua(string code) { GameHost.Lua(code); EngineLoop.Step(); }
	/// <summary>
	/// Clearing StoryManager.Log first makes each later Log read cover only this request.
	/// </summary>
	static void Play(string name, int id) => Lua("StoryManager.Log = {} StoryManager.Play('" + name + "', " + id + ")");
	static string Log => (string)Eval("table.concat(StoryManager.Log, '|')");
	/// <summary>
	/// Null while nothing plays, which is why the waits below test Seq != null before its frame or
	/// playing flag.
	/// </summary>
	static FSequence Seq => StoryModule.PlayingStory?.PlayingSequence;
	/// <summary>
	/// Only texts on active objects count, so a hidden subtitle or dialog with the same text does
	/// not match.
	/// </summary>
	static bool Shown(string text) => Object.FindObjectsOfType<Text>().Any(t => t.text == text && t.gameObject.activeInHierarchy);
	static void Click() => ExecuteEvents.Execute(GameObject.Find("Image-quanpingdianji"), new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);

	/// <summary>Runs frames until no story loads or plays, then one more for the delayed start notice.</summary>
	static void Idle()
	{
		// Fails the test if a story is still loading or playing after 900 frames.
		Assert.True(GameHost.Until(() => !StoryModule.IsLoading && StoryModule.PlayingStory == null, 900));
		EngineLoop.Step();
	}

	// A camera, the playback and the UI: field of view 40 -> 70 (frames 0-60), time scale 1 -> 0.5 (0-30),
	// and three subtitles: one running from 0, two from 60 of which only one has TriggerOnSkip.
	const string Keyed = @"{
   ""Name"" : ""keyed"",
   ""Version"" : ""1.0.1.0"",
   ""AllStoryComponents"" : [ { ""$type"" : ""PrilaTia.Story.JsonCamera"", ""ID"" : 1 },
      { ""$type"" : ""PrilaTia.Story.JsonPlayback"", ""ID"" : 2 }, { ""$type"" : ""PrilaTia.Story.JsonUI"", ""ID"" : 3 } ],
   ""AllSequences"" : [ { ""Name"" : ""Main"", ""LengthTime"" : 4, ""FrameRate"" : 30, ""DefaultSpeed"" : 1, ""Containers"" : [ { ""Timelines"" : [
      { ""OwnerID"" : 1, ""Tracks"" : [
         { ""Enabled"" : true, ""Events"" : [ { ""$type"" : ""PrilaTia.Story.JsonCameraActivateEvent"", ""Start"" : 0, ""End"" : 120 } ] },
         { ""$type"" : ""PrilaTia.Story.JsonCameraFovTrack"", ""Enabled"" : true, ""Events"" : [ { ""$type"" : ""PrilaTia.Story.JsonCameraFovEvent"", ""Start"" : 0, ""End"" : 60,
            ""TriggerOnSkip"" : true, ""KeyFrames"" : [ { ""Frame"" : 0, ""Value"" : 40 }, { ""Frame"" : 60, ""Value"" : 70 } ] } ] } ] },
      { ""OwnerID"" : 2, ""Tracks"" : [
         { ""$type"" : ""PrilaTia.Story.JsonKeyFrameTrack"", ""Enabled"" : true, ""Events"" : [ { ""$type"" : ""PrilaTia.Story.JsonGameSpeedEvent"", ""Start"" : 0, ""End"" : 30,
            ""KeyFrames"" : [ { ""Frame"" : 0, ""Value"" : 1 }, { ""Frame"" : 30, ""Value"" : 0.5 } ] } ] } ] },
      { ""OwnerID"" : 3, ""Tracks"" : [
         { ""Enabled"" : true, ""Events"" : [ { ""$type"" : ""PrilaTia.Story.JsonSubtitleEvent"", ""Start"" : 0, ""End"" : 90, ""SubtitleText"" : ""running"" } ] },
         { ""Enabled"" : true, ""Events"" : [ { ""$type"" : ""PrilaTia.Story.JsonSubtitleEvent"", ""Start"" : 60, ""End"" : 90, ""SubtitleText"" : ""kept"", ""TriggerOnSkip"" : true } ] },
         { ""Enabled"" : true, ""Events"" : [ { ""$type"" : ""PrilaTia.Story.JsonSubtitleEvent"", ""Start"" : 60, ""End"" : 90, ""SubtitleText"" : ""passed"" } ] } ] }
   ] } ] } ]
}";

	// The boot sun turned from 90 to 10 degrees down and brightened from 1 to 2 (frames 0-60).
	const string Sun = @"{
   ""Name"" : ""sun"",
   ""Version"" : ""1.0.1.0"",
   ""AllStoryComponents"" : [ { ""$type"" : ""PrilaTia.Story.JsonEffect"", ""ID"" : 1 } ],
   ""AllSequences"" : [ { ""Name"" : ""Main"", ""LengthTime"" : 4, ""FrameRate"" : 30, ""DefaultSpeed"" : 1, ""Containers"" : [ { ""Timelines"" : [ { ""OwnerID"" : 1, ""Tracks"" : [
      { ""$type"" : ""PrilaTia.Story.JsonKeyFrameTrack"", ""Enabled"" : true, ""Events"" : [ { ""$type"" : ""PrilaTia.Story.JsonSunLightEvent"", ""Start"" : 0, ""End"" : 60, ""EasingType"" : ""Linear"",
         ""KeyFrames"" : [ { ""Frame"" : 0, ""Rotation"" : { ""x"" : 90, ""y"" : 0, ""z"" : 0 }, ""Intensity"" : 1 }, { ""Frame"" : 60, ""Rotation"" : { ""x"" : 10, ""y"" : 0, ""z"" : 0 }, ""Intensity"" : 2 } ] } ] }
   ] } ] } ] } ]
}";

	// A story of version 0.1 as fastJSON saved it then: "$types" header with the old namespace and
	// assembly, and a camera position event of the old form (plain vectors, read as _v01 after 0.2).
	const string Old = @"{
   ""$types"" : {
      ""PelvaVio.Story.JsonStory, Assembly-CSharp, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null"" : ""1"",
      ""PelvaVio.Story.JsonCamera, Assembly-CSharp, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null"" : ""2"",
      ""PelvaVio.Story.JsonCameraActivateEvent, Assembly-CSharp, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null"" : ""3"",
      ""PelvaVio.Story.JsonCameraPositionEvent, Assembly-CSharp, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null"" : ""4""
   },
   ""$type"" : ""1"",
   ""Name"" : ""old"",
   ""Version"" : ""0.1.0.0"",
   ""AllStoryComponents"" : [ { ""$type"" : ""2"", ""ID"" : 1 } ],
   ""AllSequences"" : [ { ""Name"" : ""Main"", ""LengthTime"" : 2, ""FrameRate"" : 30, ""DefaultSpeed"" : 1, ""Containers"" : [ { ""Timelines"" : [ { ""OwnerID"" : 1, ""Tracks"" : [
      { ""Enabled"" : true, ""Events"" : [ { ""$type"" : ""3"", ""Start"" : 0, ""End"" : 60 } ] },
      { ""Enabled"" : true, ""Events"" : [ { ""$type"" : ""4"", ""Start"" : 0, ""End"" : 60,
         ""KeyFrames"" : [ { ""Frame"" : 0, ""Value"" : { ""x"" : 1, ""y"" : 2, ""z"" : 3 } }, { ""Frame"" : 60, ""Value"" : { ""x"" : 1, ""y"" : 2, ""z"" : 3 } } ] } ] }
   ] } ] } ] } ]
}";

	[Fact]
	public void TheSampleStoryPlaysFromLuaWithItsViewsActorAndCallbacksAndItsDialogWaitsForClicks()
	{
		// IsLoadingStory is already true after the single step the Lua call runs in, before any
		// frame of the story.
		Lua("StoryManager.Log = {} StoryManager.PlaySample()");
		Assert.Equal(true, Eval("PelvaVio.Story.StoryLua2CS.IsLoadingStory"));
		Assert.True(GameHost.Until(() => Shown("The wind rises over the hills.")));
		Assert.Equal(true, Eval("PelvaVio.Story.StoryLua2CS.IsPlayingStory"));
		Assert.Equal(1001, Convert.ToInt32(Eval("PelvaVio.Story.StoryLua2CS.PlayingStorySN")));
		// Single also proves the sample has exactly one actor, which stands at (2, 0, 5).
		Assert.Equal(new Vector3(2, 0, 5), StoryModule.PlayingStory.AllComponents.OfType<StoryActor>().Single().Position);
		Assert.True(GameHost.Until(() => Shown("You came back.\nThe road was long.")));
		// The dialog pauses the sequence just before its end until it has been clicked through.
		EngineLoop.Run(90);
		Assert.False(Seq.IsPlaying);
		Assert.InRange(Seq.CurrentFrame, 144, 149);
		// The first click turns to the dialog's second line, the second closes it; the step after
		// lets the sequence play on.
		Click();
		Assert.True(Shown("I did. Tell me what happened here."));
		Click();
		EngineLoop.Step();
		Assert.True(Seq.IsPlaying);
		Assert.True(GameHost.Until(() => Shown("Three days later")));
		Idle();
		// The expected order: the load start, the introduce panel shown and hidden during preplay,
		// the actor named, the panel shown again around OnPlayStarted, then subtitle and pop
		// dialog, and last the finish notices and the actor's destruction.
		Assert.Equal("OnLoadStarted 1001|ShowUI UI_StoryIntroduce 1:Stone Town|HideUI UI_StoryIntroduce|OnPrePlayStarted 1001|" +
			"actor SetHeadName Elder|ShowUI UI_StoryIntroduce 1:Stone Town|OnPlayStarted 1001|HideUI UI_StoryIntroduce|" +
			"ShowSubtitle The wind rises over the hills.|actor ShowPopDialog Over here!|actor HidePopDialog|HideSubtitle|" +
			"OnPrePlayFinished 1001|OnPlayFinished 1001|actor Destroy", Log);
		// After the play the finished config is recorded, and with no story current the SN reads
		// -1.
		Assert.Equal(true, Eval("StoryManager.Finished == StoryManager.Config"));
		Assert.Equal(false, Eval("PelvaVio.Story.StoryLua2CS.IsPlayingStory"));
		Assert.Equal(-1, Convert.ToInt32(Eval("PelvaVio.Story.StoryLua2CS.PlayingStorySN")));
	}

	[Fact]
	public void SkipEndsARequestWhileLoadingAndAPlayPausedByItsDialogWhileASecondRequestIsRefused()
	{
		// A Skip in the same chunk as the request reaches it while loading: the log holds only the
		// load start and a finish marked skipped, with no play notices.
		Lua("StoryManager.Log = {} StoryManager.PlaySample() StoryManager.Skip()");
		Idle();
		Assert.Equal("OnLoadStarted 1001|OnPlayFinished 1001 skipped", Log);

		Play("sample", 1001);
		// A sequence that exists but is not playing is the dialog pause.
		Assert.True(GameHost.Until(() => Seq != null && !Seq.IsPlaying, 600));
		// A second request while one plays is refused at once: its only notice is a finish without
		// "skipped".
		Lua("StoryManager.Log = {} StoryManager.Play('sample', 2002)");
		Assert.Equal("OnPlayFinished 2002", Log);
		Lua("StoryManager.Skip()");
		Idle();
		// The log was not cleared, so the refusal stays first; then the paused 1001 finishes as
		// skipped and its actor is destroyed.
		Assert.Equal("OnPlayFinished 2002|OnPrePlayFinished 1001|OnPlayFinished 1001 skipped|actor Destroy", Log);

		// A skip asked for while a file that never comes was loading ends with the 30 s timeout, not with the next story.
		Play("missing", 3003);
		Lua("StoryManager.Skip()");
		// 1000 frames leave room for that timeout; the sample then starts within 60 frames, so the
		// skip did not carry over to it.
		Assert.True(GameHost.Until(() => !StoryModule.IsLoading, 1000));
		Play("sample", 1001);
		Assert.True(GameHost.Until(() => Seq != null && Seq.IsPlaying, 60));
	}

	[Fact]
	public void APreloadedStoryPlaysOnceFromTheCacheAndThenFromItsFileAgain()
	{
		// Preload reads the asset into a cache, and the asset is then replaced, which shows which
		// copy each play uses: the first play shows "running" from the cache, the second "changed"
		// from the file.
		MURoot.ResMgr.RegisterAsset("cached.story.json", new TextAsset(Keyed));
		Lua("PelvaVio.Story.StoryLua2CS.PreloadStoryResource('cached')");
		EngineLoop.Run(3);
		MURoot.ResMgr.RegisterAsset("cached.story.json", new TextAsset(Keyed.Replace("\"running\"", "\"changed\"")));
		foreach (string text in new[] { "running", "changed" })
		{
			Play("cached", 10);
			Assert.True(GameHost.Until(() => Seq != null));
			Lua("StoryManager.Skip()");
			Idle();
			Assert.Contains("ShowSubtitle " + text + "|", Log);
		}
	}

	[Fact]
	public void AbortEndsThePlayAsAbortedAndWinsOverASkipAskedForWhileLoading()
	{
		Play("sample", 1001);
		Assert.True(GameHost.Until(() => Seq != null));
		// An abort during play still reports "skipped" and adds "aborted".
		StoryModule.AbortCurrentStory();
		Idle();
		Assert.EndsWith("OnPlayFinished 1001 skipped aborted|actor Destroy", Log);

		// Abort has no Lua entry: the request is made from C# here, so both come before the file arrives.
		StoryConfig config = StoryModule.ClientProxy.CreateDefaultConfig();
		config.ID = 1001;
		config.Name = "sample";
		Lua("StoryManager.Log = {}");
		// Play, skip and abort all run before the file loads; the expected log has "aborted"
		// without "skipped", so the abort decides the ending.
		PelvaVio.Story.StoryLua2CS.PlayStory(config);
		PelvaVio.Story.StoryLua2CS.SkipCurrentStory();
		StoryModule.AbortCurrentStory();
		Idle();
		Assert.Equal("OnLoadStarted 1001|OnPlayFinished 1001 aborted", Log);
	}

	[Fact]
	public void KeyFrameEventsDriveTheTimeScaleAndTheCameraFieldOfView()
	{
		MURoot.ResMgr.RegisterAsset("keyed.story.json", new TextAsset(Keyed));
		float fov = MURoot.MUCamera.Camera.fieldOfView;
		Play("keyed", 7);
		Assert.True(GameHost.Until(() => Seq != null && Seq.CurrentFrame >= 15));
		// At frame 15 the time scale is 1 - 0.5 * 15 / 30 = 0.75.
		Assert.Equal(1f - 0.5f * Seq.CurrentFrame / 30f, Time.timeScale, 4);
		// The field of view may match the current frame or the one before: at frame 15 the range
		// runs from 40 + 30 * 14 / 60 = 47 to 47.5, widened by 0.01 on each side.
		Assert.InRange(MURoot.MUCamera.Camera.fieldOfView, 40f + 30f * (Seq.CurrentFrame - 1) / 60f - 0.01f, 40f + 30f * Seq.CurrentFrame / 60f + 0.01f);
		Lua("StoryManager.Skip()");
		Idle();
		// The skip gives back a time scale of 1 and the field of view read before the play.
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(fov, MURoot.MUCamera.Camera.fieldOfView);
	}

	[Fact]
	public void ASkipFinishesRunningEventsAndTriggersOnlyThePassedEventsThatAskForIt()
	{
		MURoot.ResMgr.RegisterAsset("keyed.story.json", new TextAsset(Keyed));
		Play("keyed", 7);
		// Skipped at frame 5 or later: "running" has begun and is ended, while "kept" and "passed"
		// start at frame 60 and only "kept" has TriggerOnSkip, so "passed" never reaches the log.
		Assert.True(GameHost.Until(() => Seq != null && Seq.CurrentFrame >= 5));
		Lua("StoryManager.Skip()");
		Idle();
		Assert.Equal("OnLoadStarted 7|OnPrePlayStarted 7|ShowSubtitle running|OnPlayStarted 7|HideSubtitle|ShowSubtitle kept|HideSubtitle|" +
			"OnPrePlayFinished 7|OnPlayFinished 7 skipped", Log);
	}

	[Fact]
	public void AnOldStoryIsUpgradedAndPlaysAndANewerOneIsRefused()
	{
		MURoot.ResMgr.RegisterAsset("old.story.json", new TextAsset(Old));
		Play("old", 8);
		// Frame 10 lies inside the position event (frames 0 to 60), whose two keys both hold (1,
		// 2, 3), so the camera stands there whatever the interpolation.
		Assert.True(GameHost.Until(() => Seq != null && Seq.CurrentFrame >= 10));
		Assert.Equal(new Vector3(1, 2, 3), cam.position);
		Idle();
		Assert.Equal("OnLoadStarted 8|OnPrePlayStarted 8|OnPlayStarted 8|OnPrePlayFinished 8|OnPlayFinished 8", Log);

		// A file newer than the module is not read; the request ends with a finish notice.
		MURoot.ResMgr.RegisterAsset("newer.story.json", new TextAsset(Keyed.Replace("1.0.1.0", "1.0.2.0")));
		// Only the Version string differs from the keyed story; the log has a load start and a
		// finish, with no play notices and no "skipped".
		Play("newer", 9);
		Idle();
		Assert.Equal("OnLoadStarted 9|OnPlayFinished 9", Log);
	}

	[Fact]
	public void AStoryWhoseCameraHasNoTimelineStartsAsSoonAsItHasLoaded()
	{
		// The game's stories load terrain along their camera's paths; this camera has no timeline to walk.
		MURoot.ResMgr.RegisterAsset("still.story.json", new TextAsset(Sun.Replace("\"sun\"", "\"still\"")
			.Replace("\"ID\" : 1 }", "\"ID\" : 1 }, { \"$type\" : \"PrilaTia.Story.JsonCamera\", \"ID\" : 2 }")));
		Play("still", 11);
		// Once loaded, the story must be playing within 30 frames.
		Assert.True(GameHost.Until(() => Seq != null && Seq.IsPlaying, 30));
		Lua("StoryManager.Skip()");
		Idle();
		Assert.EndsWith("OnPlayFinished 11 skipped", Log);
	}

	[Fact]
	public void AStorySavedWithSerializeReadsBackToTheSameStory()
	{
		// The sample file is read, saved, read and saved again; equal texts from the two saves
		// show that nothing changes after the first save.
		string file = File.ReadAllText(Path.Combine(Application.contentPath, "story.bundle", "sample.story.json"));
		MUStory story = MUStory.Unserialize(file, EStoryMode.Game);
		string saved = story.Serialize();
		MUStory back = MUStory.Unserialize(saved, EStoryMode.Game);
		Assert.Equal(saved, back.Serialize());
		Assert.Contains("\"Version\" : \"1.0.1.0\",", saved);
		Assert.Equal(3, back.AllComponents.Length);
		// The sample's first sequence is 240 frames long, and its tracks hold 9 events in all.
		Assert.Equal(240, back.FirstSequence.Length);
		Assert.Equal(9, StoryUtility.GetAllTracks(back.FirstSequence).Sum(t => t.Events.Count));
		Assert.Contains("\"DialogText\" : \"I did. Tell me what happened here.\"", saved);
		// A head turn on the actor keeps its blend rate through a save and a load.
		string turned = file.Replace("{ \"ID\" : 9,", "{ \"$type\" : \"PrilaTia.Story.JsonKeyFrameTrack\", \"ID\" : 10, \"Enabled\" : true, \"Events\" : [ "
			+ "{ \"$type\" : \"PrilaTia.Story.JsonActorPartRotationEvent\", \"Start\" : 0, \"End\" : 30, \"BoneName\" : \"Head\", \"BlendRate\" : 0.5 } ] }, { \"ID\" : 9,");
		// The Replace puts a keyframe track with ID 10, holding one head rotation event with
		// BlendRate 0.5, in front of the object that starts with ID 9, so the story has a track
		// the sample lacks.
		MUStory turnedStory = MUStory.Unserialize(turned, EStoryMode.Game);
		MUStory turnedBack = MUStory.Unserialize(turnedStory.Serialize(), EStoryMode.Game);
		Assert.Equal(0.5f, StoryUtility.GetAllTracks(turnedBack.FirstSequence).SelectMany(t => t.Events).OfType<FActorPartRotationEvent>().Single().BlendRate);
		// Each Unserialize built a game object; they are destroyed and a frame is stepped, since
		// Unity destroys objects at the end of a frame.
		Object.Destroy(story.gameObject);
		Object.Destroy(back.gameObject);
		Object.Destroy(turnedStory.gameObject);
		Object.Destroy(turnedBack.gameObject);
		EngineLoop.Step();
	}

	[Fact]
	public void DayNightAndFogEventsBlendTheSceneAndItsValuesComeBackAfter()
	{
		DayAndNightManager fog = MUInstance.LightEffect.DayNightManager;
		Color diffuse = Shader.GetGlobalColor("_DiffuseEnd");
		float fogStart = fog.FogStart, fogEnd = fog.FogEnd;
		// These values differ from the events' first keys (1 in red and blue, fog 5 to 100), so
		// the check after the skip shows they were restored rather than left at an event key.
		Shader.SetGlobalColor("_DiffuseEnd", new Color(0.5f, 0.5f, 0.5f, 1f));
		fog.FogStart = 7f;
		fog.FogEnd = 70f;
		Play("sample", 1001);
		Assert.True(GameHost.Until(() => Seq != null && Seq.CurrentFrame >= 30));
		// The blend runs over 60 frames: at frame 30, t = 0.5, red is about (1 + 48 / 255) / 2 =
		// 0.594, fog start 3.5 and fog end 70.
		float t = Seq.CurrentFrame / 60f;
		Assert.Equal(Mathf.Lerp(1f, 0x30 / 255f, t), Shader.GetGlobalColor("_DiffuseEnd").r, 3);
		Assert.Equal(Mathf.Lerp(1f, 0x50 / 255f, t), Shader.GetGlobalColor("_DiffuseEnd").b, 3);
		Assert.Equal(Mathf.Lerp(5f, 2f, t), fog.FogStart, 3);
		Assert.Equal(Mathf.Lerp(100f, 40f, t), fog.FogEnd, 3);
		Lua("StoryManager.Skip()");
		Idle();
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1f), Shader.GetGlobalColor("_DiffuseEnd"));
		Assert.Equal(7f, fog.FogStart);
		Assert.Equal(70f, fog.FogEnd);
		// The values from before the test are put back, since the story only restores the ones set
		// above.
		Shader.SetGlobalColor("_DiffuseEnd", diffuse);
		fog.FogStart = fogStart;
		fog.FogEnd = fogEnd;
	}

	[Fact]
	public void ASunLightEventTurnsTheBootSunAndItComesBackAfter()
	{
		Light sun = MUInstance.SunLight;
		// The name check confirms that MUInstance.SunLight is the boot sun the story turns.
		Assert.Equal("sun", sun.name);
		Quaternion rotation = sun.transform.rotation;
		float intensity = sun.intensity;
		MURoot.ResMgr.RegisterAsset("sun.story.json", new TextAsset(Sun));
		Play("sun", 10);
		Assert.True(GameHost.Until(() => Seq != null && Seq.CurrentFrame >= 30));
		// At frame 30, t = 0.5: intensity 1.5 and a tilt halfway between 90 and 10 degrees, within
		// 0.1 degree.
		float t = Seq.CurrentFrame / 60f;
		Assert.Equal(1f + t, sun.intensity, 3);
		Assert.True(Quaternion.Angle(Quaternion.Lerp(Quaternion.Euler(90, 0, 0), Quaternion.Euler(10, 0, 0), t), sun.transform.rotation) < 0.1f);
		Lua("StoryManager.Skip()");
		Idle();
		Assert.Equal(intensity, sun.intensity);
		// After the skip, both the rotation and the intensity read before the play are back.
		Assert.Equal(rotation, sun.transform.rotation);
	}

	[Fact]
	public void TheHsvEffectKeepsRunningAtTheMidTierWhenTheMotionBlurStops()
	{
		QualityType before = MURoot.MUQualityMgr.CurQualityType();
		HSVShader hsv = StoryEffectManager.Instance.HSV;
		MotionBlurShader blur = StoryEffectManager.Instance.MotionBlur;
		try
		{
			// Mid tier; the motion blur is switched on and off again while the HSV effect stays
			// on.
			MURoot.MUQualityMgr.MidQuality();
			hsv.EnableShader();
			blur.EnableShader();
			blur.DisableShader();
			// The call list is cleared under its lock, so only the blits of the next frame are
			// examined; one of them must use the HSV material.
			lock (Graphics.calls) Graphics.calls.Clear();
			EngineLoop.Step();
			Assert.Contains(Graphics.Calls("Blit"), c => (c[2] as Material)?.shader.name == "GOE/Story/ColorHSV");
		}
		finally
		{
			blur.DisableShader();
			hsv.DisableShader();
			// The tier read before the test is put back through the manager's method for that
			// type, and any other type falls back to MidQuality.
			switch (before)
			{
				case QualityType.Wonderful: MURoot.MUQualityMgr.WonderfulQuality(); break;
				case QualityType.Hight: MURoot.MUQualityMgr.HeightQuality(); break;
				case QualityType.Low: MURoot.MUQualityMgr.LowQuality(); break;
				case QualityType.Mid: MURoot.MUQualityMgr.FakeMidQuality(); break;
				default: MURoot.MUQualityMgr.MidQuality(); break;
			}
		}
	}
}
