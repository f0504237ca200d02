/*
 * Starts the game host, runs Lua chunks against classes reached through their Lua wraps, and
 * checks results by reading Lua globals back with GameHost.Call or by feeding input and stepping
 * EngineLoop. The constructor records the current game state and Dispose clears input, destroys
 * any opened view and re-enters that state, so tests that switch state from Lua do not leak it
 * into the next test. Get is how most assertions read a Lua expression.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using msg;
using PelvaVio;
using PelvaVio.Story;
using PrilaTia.Story;
using ProtoBuf;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The classes the game drives from Lua, each reached through its wrap from a Lua chunk.</summary>
public class WrapTests : IDisposable
{
	GameObject view;
	readonly States before;

	public WrapTests() { GameHost.Start(); before = GameState.CurrentState; }

	public void Dispose()
	{
		Input.ResetInputAxes();
		if (view != null) Object.Destroy(view);
		GameState.EnterState(before);
		EngineLoop.Run(2);
	}

	/// <summary>
	/// Each call redefines the global WGet, so the expression is evaluated in global Lua scope when
	/// called; a nil result comes back as null, which the login test's wait relies on.
	/// </summary>
	static object Get(string expr) { UIView.Lua("function WGet() return " + expr + " end"); return GameHost.Call("WGet"); }

	[Fact]
	public void ModuleMembersAnswerThroughPrilaTiaAndUnknownOrReadOnlyFieldsRaiseLuaErrors()
	{
		// try strips everything up to the first ": " from the error text, dropping the
		// chunk-location prefix; assigning a static field to itself succeeds, so the last entry is
		// "true nil".
		UIView.Lua(@"
			local M = PelvaVio.ShaderMod.Instance
			WEnable = M.Enable
			M:NotifyStateChange()
			local function try(f) local ok, e = pcall(f) return tostring(ok) .. ' ' .. tostring(e):gsub('^.-: ', '') end
			WErrors = table.concat({
				try(function() PelvaVio.LuaUtil.ScreenWidth = 5 end),
				try(function() PelvaVio.LuaUtil.NoSuch = 5 end),
				try(function() M.Enable = false end),
				try(function() M.NoSuch = 1 end),
				try(function() PelvaVio.ShaderMod.singleFrame = PelvaVio.ShaderMod.singleFrame end) }, '|')
			WWidth = PelvaVio.LuaUtil.ScreenWidth");
		Assert.IsType<bool>(Get("WEnable"));
		Assert.Equal("false field or property ScreenWidth is read-only|false field or property NoSuch does not exist|"
			+ "false field or property Enable is read-only|false field or property NoSuch does not exist|true nil", Get("WErrors"));
		Assert.Equal((double)Screen.width, Convert.ToDouble(Get("WWidth")));
	}

	[Fact]
	public void AnOptionPickedWithTheMouseReachesTheDropDownsLuaCallbackOnlyWhenTheValueChanges()
	{
		view = UIView.Open("UI-Controls.prefab", @"
			UIT.dd = panel:LMake('GameDropDown', 'DropDown')
			UIT.dd:AddOption('one')
			UIT.dd:AddOptions({ 'two', 'three' })
			UIT.dd:AddValueChangedCallBack(function(go) UIT.log(tostring(go == UIT.dd.gameObject) .. ' ' .. UIT.dd:GetSelectedValue()) end)");
		Transform drop = view.transform.Find("DropDown");
		UIView.Click(UIView.At(drop));
		// Options are indexed from 0 in the order added: 'one' 0, 'two' 1, 'three' 2, so picking
		// "three" logs index 2.
		Transform item = drop.Find("Dropdown List/Viewport/Content/Item 2: three");
		Assert.Equal("three", item.GetComponentInChildren<Text>().text);
		UIView.Click(UIView.At(item));
		Assert.Equal("true 2", UIView.Log());
		Assert.Null(drop.Find("Dropdown List"));
		Assert.Equal("three", drop.Find("Label").GetComponent<Text>().text);
		// the option already chosen: the list closes, Lua hears nothing
		UIView.Click(UIView.At(drop));
		UIView.Click(UIView.At(drop.Find("Dropdown List/Viewport/Content/Item 2: three")));
		Assert.Equal("true 2", UIView.Log());
	}

	[Fact]
	public void AMixImageAPhotoEditAndATreeItemAreMadeAndDrivenFromLua()
	{
		view = UIView.Open("UI-Images.prefab", @"
			UIT.mix = panel:LMake('GameMixImage', 'MixImage')
			UIT.mix.onReady = function() UIT.mix.Stength = 1.5 UIT.log('ready ' .. UIT.mix.Stength) end
			UIT.mix:SetTexture('map_btn_city.png', 'map_btn_city_open.png', 'map_btn_forest.png')
			local pe = panel:LMake('GamePhotoEdit', 'PhotoEdit')
			pe:AddOnShowTool(function(show, size, color) UIT.log('tool ' .. tostring(show) .. ' ' .. size) end)
			pe:AddItem('map_btn_city.png')
			pe:AddItem('map_btn_city.png')
			pe:SetInputText(1, 'hello')
			UIT.log(pe:GetCount() .. ' ' .. pe:GetInputText(1) .. ' [' .. pe:GetInputText(5) .. ']')
			pe:DelLastOne()
			UIT.log(pe:GetCount())");
		Assert.True(GameHost.Until(() => UIView.Log().Contains("ready")));
		// The PhotoEdit lines are logged during the build, while "ready" waits for the three
		// textures, so it comes last; GetInputText on index 5, past the two items, gives an empty
		// string, and the strength set to 1.5 is read back as 1.
		Assert.Equal("2 hello [] 1 ready 1", UIView.Log());
		Image mix = view.transform.Find("MixImage").GetComponent<Image>();
		Assert.True(mix.enabled);
		Assert.Equal(1f, mix.material.GetFloat("_Stength"));
		// Destroyed here so that Dispose only has the second view to destroy.
		Object.Destroy(view);
		view = UIView.Open("UI-Scrolls.prefab", @"
			local item = panel:LMake('GameTree', 'Tree'):AddRoot(0, 'root')
			item.title = item.title .. ' renamed'
			UIT.log(item.title .. ' ' .. item.depth)");
		Assert.Equal("root renamed 0", UIView.Log());
	}

	[Fact]
	public void TheAndroidCamerasPictureReachesItsLuaCallback()
	{
		UIView.Lua(@"
			local cam = PelvaVio.CameraAndroid.GetInstance()
			cam:Init(function(name) WPicture = name end, nil)
			cam:GetPicture(false, 100)");
		// The callback sets WPicture, a bare file name that lies under AssistManager's path.
		Assert.True(GameHost.Until(() => Get("WPicture") != null, 100));
		string name = (string)Get("WPicture");
		Assert.EndsWith(".jpg", name);
		Assert.True(File.Exists(AssistManager.GetInstance().GetPath() + name));
	}

	[Fact]
	public void LuaEntersNormalAndOnlyThenTheStoryProxyDrivesTheStoryUpdates()
	{
		int updates = 0;
		((IStoryClientProxy)StoryClientProxy.Instance).RegisterUpdateAction(() => updates++);
		UIView.Lua("PelvaVio.GameState.EnterState(2)");
		EngineLoop.Run(3);
		// Nothing counts while in state 2, so a further five frames must leave the counter where
		// it was.
		int atLogin = updates;
		EngineLoop.Run(5);
		Assert.Equal(atLogin, updates);
		UIView.Lua("PelvaVio.GameState.EnterState(5)");
		Assert.Equal(5.0, Convert.ToDouble(Get("PelvaVio.GameState.CurrentState")));
		EngineLoop.Run(5);
		Assert.InRange(updates - atLogin, 5, 7);
	}

	[Fact]
	public void TheStartScriptsLoginSendsCSLoginAndEntersNormalOnlyOnResultZero()
	{
		// Binding to port 0 picks a free port; stopping the listener at once leaves nothing
		// listening there, so the login connection is refused.
		var refusing = new TcpListener(IPAddress.Loopback, 0);
		refusing.Start();
		int port = ((IPEndPoint)refusing.LocalEndpoint).Port;
		refusing.Stop();
		UIView.Lua(@"
			WList = ServerList
			ServerList = { { name = 'closed', host = '127.0.0.1', port = " + port + @" } }
			PelvaVio.GameState.EnterState(2)
			ProcessLoginMod()");
		// Waits for Login.server to become nil, i.e. the connection attempt has failed, sleeping 2
		// ms a frame to give the socket time.
		Assert.True(GameHost.Until(() => { System.Threading.Thread.Sleep(2); return Get("Login.server") == null; }, 1500));
		Assert.Equal(States.LOGIN, GameState.CurrentState);

		// the login message as the server reads it; the server's answers as Lua reads them
		string hex = (string)Get("(Login.Field(1, 'ü' .. string.rep('x', 200)) .. Login.Field(5, '1.0.0')):gsub('.', function(c) return string.format('%02x', c:byte()) end)");
		var login = Serializer.Deserialize<CSLogin>(new MemoryStream(Convert.FromHexString(hex)));
		Assert.Equal("ü" + new string('x', 200), login.account);
		Assert.Equal("1.0.0", login.version);
		// Negative and positive result codes both keep LOGIN; only 0 enters NORMAL, each checked
		// one frame after OnResult gets the serialized answer.
		foreach (var (code, state) in new[] { (-3, States.LOGIN), (7, States.LOGIN), (0, States.NORMAL) })
		{
			var stream = new MemoryStream();
			Serializer.Serialize(stream, new SCLoginResult { resultCode = code, resultReason = "full", isServerFull = true });
			GameHost.Call("Login.OnResult", stream.ToArray());
			EngineLoop.Step();
			Assert.Equal(state, GameState.CurrentState);
		}
		// Restores the server list saved in WList at the start of the chunk.
		UIView.Lua("ServerList = WList");
	}
}
