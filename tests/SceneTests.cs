using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Components that only a scene places, put on objects of the running boot scene as a scene load does.</summary>
public class SceneTests
{
	public SceneTests() { GameHost.Start(); }

	static LightFaceEffect Lfe => Camera.main.GetComponent<LightFaceEffect>();

	/// <summary>A new object, inactive while its component is added and set, then activated.</summary>
	static T Place<T>(string name, System.Action<T> set) where T : Component
	{
		var go = new GameObject(name);
		go.SetActive(false);
		T c = go.AddComponent<T>();
		set(c);
		go.SetActive(true);
		return c;
	}

	[Fact]
	public void GodRaysCompositeOntoTheWorkingPictureThatReachesTheScreen()
	{
		Transform look0 = Lfe.LookAtTarget;
		Camera cam = Camera.main;
		// The sun sits on the target (no distance, no height), which is in front of the camera.
		Transform target = new GameObject("SceneSunTarget").transform;
		target.position = cam.transform.position + cam.transform.forward * 50f;
		var rays = cam.gameObject.AddComponent<GRLightCamera>();
		rays.SunDistance = 0; rays.SunHeight = 0; rays.lensData = new Texture[0];
		// At the high tier the final effects run whatever the machine's own tier is.
		string tier = FxTests.Tier();
		try
		{
			GameHost.Lua("PelvaVio.LuaRoot.MUQualityMgr:HeightQuality()");
			Lfe.LookAtTarget = target;
			EngineLoop.Step();
			lock (Graphics.calls) Graphics.calls.Clear();
			EngineLoop.Step();
			var blits = Graphics.Calls("Blit");
			int composite = blits.FindLastIndex(c => (c[2] as Material)?.shader.name == "GOE/GodRayOptimize" && (int)c[3] == 3);
			Assert.True(composite >= 0, string.Join("\n", blits));
			var picture = (RenderTexture)blits[composite][1];
			Assert.NotNull(picture);
			// The picture goes back into the camera's working target, which the final effects take to the screen.
			var working = (RenderTexture)blits.Skip(composite + 1).First(c => c[0] == picture)[1];
			Assert.Contains(blits.Skip(composite + 2), c => c[0] == working);
			Assert.Null(blits.Last()[1]);
		}
		finally
		{
			Object.DestroyImmediate(rays);
			Object.Destroy(target.gameObject);
			Lfe.LookAtTarget = look0;
			GameHost.Lua(tier);
		}
	}

	[Fact]
	public void DelayHidesItsObjectAndShowsItAgainAfterItsDelay()
	{
		Delay delay = Place<Delay>("SceneDelay", d => d.delayTime = 0.5f);
		try
		{
			EngineLoop.Step();
			Assert.False(delay.gameObject.activeSelf);
			float hidden = Time.time;
			Assert.True(GameHost.Until(() => delay.gameObject.activeSelf));
			Assert.InRange(Time.time - hidden, 0.45f, 0.6f);
		}
		finally { Object.Destroy(delay.gameObject); }
	}

	[Fact]
	public void TheBootSunIsTheDirectionalLightThatSetsTheShadowDirection()
	{
		Light sun = GameObject.Find("sun").GetComponent<Light>();
		Assert.Equal(LightType.Directional, sun.type);
		Assert.Same(sun, MUInstance.SunLight);
		var dir = (Vector3)typeof(Const).GetField("mCameraDir", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Lfe.mConst);
		Assert.True(Vector3.Distance(sun.transform.forward, dir) < 1e-5f, dir.ToString());
	}

	[Fact]
	public void AMajorFootPrintBuildsItsPoolAndAStepPlacesAPrintThatIsParkedAfterASecond()
	{
		GameHost.Lua("function SceneMajor(fp) fp.IsMajor = true end");
		FootPrint walker = Place<FootPrint>("SceneWalker", f => f.transform.position = new Vector3(5, 0, 7));
		try
		{
			GameHost.Call("SceneMajor", walker);
			Assert.Equal(3, walker.footPrints.Length);
			Assert.All(walker.footPrints, p => Assert.True(p.transform.position.magnitude > 1000f));
			walker.gameObject.SendMessage("ShowFootPrint", 1);
			GameObject print = walker.footPrints.Single(p => p.transform.position == walker.transform.position);
			Assert.True(GameHost.Until(() => print.transform.position.magnitude > 1000f, 120));
		}
		finally { Object.Destroy(walker.gameObject); }
		EngineLoop.Step();
	}

	[Fact]
	public void TheMainCameraLeavesTheUiAndLightFaceLayersOutAndKeepsTheFakeShadowsAfterAPause()
	{
		Camera cam = Camera.main;
		int mask = cam.cullingMask;
		try
		{
			Lfe.enabled = false;
			Lfe.enabled = true;
			Assert.Equal(0, cam.cullingMask & (1 << LayerDef.UI | 1 << LayerDef.Light_Face));
			Assert.NotEqual(0, cam.cullingMask & 1 << LayerDef.FakeShadow);
		}
		finally
		{
			cam.cullingMask = mask;
			Lfe.mConst.CheckPostEffectRender();
		}
	}
}
