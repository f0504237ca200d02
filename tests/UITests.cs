using System;
using PelvaVio;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Opens a view of ui_common.bundle from Lua (LuaResMgr.GetAsset, GamePanel.Init, then the test's Lua builds it
/// with LMake), feeds the pointer through the Input stand-in and reads what Lua logged (UIT.log).
/// </summary>
static class UIView
{
	public const string Prelude = @"
		UIT = UIT or {}
		UIT.Log = {}
		function UIT.log(s) UIT.Log[#UIT.Log + 1] = tostring(s) end
		function UIT.Open(view, build)
			UIT.go = nil
			PelvaVio.LuaResMgr.GetAsset(view, function(name, go)
				UIT.panel = PelvaVio.GamePanel.New()
				UIT.panel:Init(go)
				build(UIT.panel)
				UIT.go = go
			end)
		end
		function UITGo() return UIT.go end
		function UITLog() return table.concat(UIT.Log, ' ') end
		";

	public static GameObject Open(string view, string build)
	{
		GameHost.Start();
		GameHost.Lua(Prelude + "UIT.Open('" + view + "', function(panel) " + build + " end)");
		GameObject go = null;
		Assert.True(GameHost.Until(() => (go = GameHost.Call("UITGo") as GameObject) != null));
		return go;
	}

	public static string Log() { return (string)GameHost.Call("UITLog"); }
	public static void Lua(string code) { GameHost.Lua(code); EngineLoop.Step(); }
	public static Vector2 At(Transform t, Camera cam = null) { return RectTransformUtility.WorldToScreenPoint(cam, t.position); }

	/// <summary>A mouse click at p: moved there, pressed during one frame, released during the next.</summary>
	public static void Click(Vector2 p)
	{
		Input.mousePosition = p;
		EngineLoop.Step();
		Input.SetMouseButton(0, true);
		EngineLoop.Step();
		Input.SetMouseButton(0, false);
		EngineLoop.Step();
	}

	/// <summary>The mouse wheel turned over p for one frame (a negative y scrolls a list's content up).</summary>
	public static void Wheel(Vector2 p, float y)
	{
		Input.mousePosition = p;
		Input.mouseScrollDelta = new Vector2(0f, y);
		EngineLoop.Step();
		Input.mouseScrollDelta = Vector2.zero;
		EngineLoop.Run(2);
	}
}

/// <summary>Buttons, labels, number texts and tweens made from Lua on UI-Controls.prefab.</summary>
public class UIControlTests : IDisposable
{
	GameObject view;
	public void Dispose() { Input.ResetInputAxes(); if (view != null) Object.Destroy(view); EngineLoop.Step(); }

	[Fact]
	public void AButtonClickedThroughTheEventSystemCallsLuaUntilLuaDisablesIt()
	{
		view = UIView.Open("UI-Controls.prefab", @"
			UIT.clicks, UIT.button = 0, panel:LMake('GameButton', 'Button')
			UIT.button:SetEventListener(0, function(go) if go == UIT.button.gameObject then UIT.clicks = UIT.clicks + 1 end end)
			function UITClicks() return UIT.clicks end");
		Transform button = view.transform.Find("Button");
		UIView.Click(UIView.At(button));
		Assert.Equal(1.0, Convert.ToDouble(GameHost.Call("UITClicks")));
		// A disabled button stops catching the pointer: the second click falls through to the scene.
		UIView.Lua("UIT.button.Enable = false");
		UIView.Click(UIView.At(button));
		Assert.Equal(1.0, Convert.ToDouble(GameHost.Call("UITClicks")));
	}

	[Fact]
	public void ALabelAndANumberTextShowWhatLuaSetAndTheNumberCountsOnUntilStopped()
	{
		// UIProperty: Text 10, CheckTime 40, Begin 36, Stop 37
		view = UIView.Open("UI-Controls.prefab", @"
			panel:LMake('GameLabel', 'Label').Text = 'hello'
			UIT.num = panel:LMake('GameNumberText', 'Number')
			UIT.num:SetProperty(10, '7')
			UIT.num:SetProperty(40, 0.2)
			UIT.num:SetProperty(36, true)");
		Text label = view.transform.Find("Label").GetComponent<Text>(), number = view.transform.Find("Number").GetComponent<Text>();
		Assert.Equal("hello", label.text);
		Assert.Equal("7", number.text);
		Assert.True(GameHost.Until(() => number.text != "7"));
		Assert.Equal("8", number.text);
		UIView.Lua("UIT.num:SetProperty(37, true)");
		string shown = number.text;
		EngineLoop.Run(30);
		Assert.Equal(shown, number.text);
	}

	[Fact]
	public void AProgressBarShowsItsValueTextAndTakesAStyle()
	{
		view = UIView.Open("UI-Controls.prefab", @"
			UIT.bar = panel:LMake('GameProgressBar', 'Progress')
			UIT.bar.Value = 40
			UIT.bar.ValueStr = '40/100'
			UIT.bar.StyleName = 'map_btn_city'");
		Assert.Equal("40/100", view.transform.Find("Progress/num").GetComponent<Text>().text);
		Image front = view.transform.Find("Progress/Foreground").GetComponent<Image>();
		Assert.True(GameHost.Until(() => front.sprite != null));
		Assert.Equal("map_btn_city", front.sprite.name);
	}

	[Fact]
	public void GetGameObjectByPathFindsAChildUnderAnObjectFoundByName()
	{
		view = UIView.Open("UI-Controls.prefab", @"
			function UITFind(path) return PelvaVio.LuaUtil.GetGameObjectByPath(path) end");
		Assert.Same(view.transform.Find("Progress/num").gameObject, GameHost.Call("UITFind", "UI-Controls/Progress/num"));
		Assert.Same(view.transform.Find("CheckBox/Mark").gameObject, GameHost.Call("UITFind", "UI-Controls\\CheckBox/Mark"));
		Assert.Null(GameHost.Call("UITFind", "UI-Controls/Progress/Fill"));
	}

	[Fact]
	public void ATweenStartedFromLuaReachesItsEndValueAndCallsLuaWhenFinished()
	{
		view = UIView.Open("UI-Controls.prefab", @"
			UIT.num = panel:LMake('GameNumberText', 'Number')
			UIT.num:PlayTweenAlpha(1, 0.25, 0.5, function() UIT.log('faded') end)");
		Text number = view.transform.Find("Number").GetComponent<Text>();
		EngineLoop.Run(5);
		Assert.InRange(number.color.a, 0.26f, 0.99f);
		Assert.Equal("", UIView.Log());
		Assert.True(GameHost.Until(() => UIView.Log() == "faded", 60));
		Assert.Equal(0.25f, number.color.a, 3);
		// New text on a number text cancels a fade and shows it fully again.
		UIView.Lua("UIT.num:SetProperty(10, '3')");
		Assert.Equal(1f, number.color.a);
	}

	[Fact]
	public void AnActorAvatarNamedWhileHiddenLoadsThatActorWhenShown()
	{
		view = UIView.Open("UI-Controls.prefab", @"
			UIT.avatar = panel:LMake('GameActorAvatar', 'Label')
			function UITAvatar() return UIT.avatar end");
		var avatar = (GameActorAvatar)GameHost.Call("UITAvatar");
		bool loaded = false;
		avatar.OnLoadAction = () => loaded = true;
		try
		{
			avatar.Visible = false;
			avatar.PrefabName = "actor_blank";
			avatar.Visible = true;
			Assert.True(GameHost.Until(() => loaded, 30));
			// The model is shown under the avatar's own view.
			Assert.True(avatar.getBindPoint("t_head").IsChildOf(view.transform.Find("Label")));
		}
		finally { avatar.Dispose(); }
	}
}

/// <summary>UISampleList and UISampleLoopList filled from Lua and scrolled by the pointer.</summary>
public class UIListTests : IDisposable
{
	GameObject view;
	public void Dispose() { Input.ResetInputAxes(); if (view != null) Object.Destroy(view); EngineLoop.Step(); }

	[Fact]
	public void AListIsLaidOutBySortOrderAndMovesToAnItemThenCallsLua()
	{
		view = UIView.Open("UI-Lists.prefab", @"
			UIT.list = panel:LMake('UISampleList', 'ListScroll:List')
			for i = 1, 8 do UIT.list:CreateItem('Item').sortOrder = 9 - i end
			UIT.list:Reposition()
			UIT.list:MovePanelToItem(3, function() UIT.log('moved ' .. UIT.list.Y) end)");
		Transform list = view.transform.Find("ListScroll/List");
		// Item_8 has the lowest sortOrder: it heads the list; Item_1 comes last, 7 rows of 60 down.
		Assert.Equal(0f, list.Find("Item_8").localPosition.y);
		Assert.Equal(-420f, list.Find("Item_1").localPosition.y);
		Assert.Equal(480f, ((RectTransform)list).rect.height, 0);
		// The content's top moves up by 3 rows (the tween takes 0.6 s), then Lua is called.
		Assert.True(GameHost.Until(() => UIView.Log() != "", 60));
		Assert.Equal("moved 180", UIView.Log());
	}

	[Fact]
	public void ACommonListOfTwentyStartsAtItsFirstItemAndGivesTheViewsLeftWhenScrolledToTheEnd()
	{
		view = UIView.Open("UI-Lists.prefab", @"
			UIT.bound = {}
			UIT.list = panel:LMake('GameCommonList', 'CommonList')
			UIT.list:SetUICreateListener(function(ui)
				ui._Bind = function(id) UIT.bound[id] = true end
				ui._Unbind = function(id) UIT.bound[id] = nil end
			end)
			for i = 1, 20 do UIT.list:AddItem(0) end
			function UITBound()
				local ids = {}
				for i = 0, 19 do if UIT.bound[i] then ids[#ids + 1] = i end end
				return table.concat(ids, ' ')
			end");
		// Rows of 30 in a 300-high view: rows 0 to 10 touch it (row 10's top is its bottom edge).
		EngineLoop.Run(5);
		Assert.Equal("0 1 2 3 4 5 6 7 8 9 10", GameHost.Call("UITBound"));
		UIView.Lua("UIT.list:MoveToEnd()");
		Assert.Equal("9 10 11 12 13 14 15 16 17 18 19", GameHost.Call("UITBound"));
	}

	[Fact]
	public void AGridV2ItemsUpdateFunctionGetsTheStringGivenToAddItem()
	{
		view = UIView.Open("UI-Lists.prefab", @"
			local grid = panel:LMake('GameGridV2', 'GridV2')
			grid:SetUpdateListItemFunc(function(id, s) UIT.log(id .. ':' .. s) end)
			grid:SetDetachRawItemFunc(function(id) UIT.log('detach ' .. id) end)
			UIT.log(grid:AddItem('Cell'))
			grid:AddItem('Cell')
			grid:RemoveItemByID(1)
			UIT.log(grid:AddItem('None'))");
		Assert.Equal("1:Cell 1 2:Cell detach 1 -1", UIView.Log());
		Assert.Single(view.transform.Find("GridV2").GetComponentsInChildren<Text>());
	}

	[Fact]
	public void APagedContainerGlidesToThePageThatHoldsAnElement()
	{
		view = UIView.Open("UI-Lists.prefab", @"
			UIT.pages = panel:LMake('GameUIContainer', 'Pages:Container')
			UIT.items = UIT.pages:LEnsureSize(20)");
		var rect = view.transform.Find("Pages").GetComponent<ScrollRect>();
		// Eight elements a page, so three pages: the ninth element opens page 1, the first is on page 0.
		UIView.Lua("UIT.pages:SetTargetElementIdx(UIT.items[9])");
		Assert.True(GameHost.Until(() => Mathf.Abs(rect.normalizedPosition.x - 0.5f) < 0.01f, 120));
		UIView.Lua("UIT.pages:SetTargetElementIdx(UIT.items[1])");
		Assert.True(GameHost.Until(() => rect.normalizedPosition.x < 0.01f, 120));
	}

	[Fact]
	public void ALoopListReusesItsRowsAsTheWheelScrollsAndReportsTheRowsInView()
	{
		view = UIView.Open("UI-Lists.prefab", @"
			UIT.rows = {}
			UIT.loop = panel:LMake('UISampleLoopList', 'LoopScroll:LoopList')
			UIT.loop:InitListView('Item', 100, 7, function(item) UIT.log('made ' .. item.itemId) end,
				function(id, index) UIT.rows[id] = index end)
			function UITRows() return table.concat(UIT.rows, ' ') end");
		Vector2 over = UIView.At(view.transform.Find("LoopScroll"));
		Assert.Equal("made 1 made 2 made 3 made 4 made 5 made 6 made 7", UIView.Log());
		Assert.Equal("0 1 2 3 4 5 6", GameHost.Call("UITRows"));
		// 250 px down: row 4 heads the view, every row is given a new index.
		UIView.Wheel(over, -250f);
		Assert.Equal("4 5 6 7 8 9 10", GameHost.Call("UITRows"));
		// One row more: only the top row moves to the bottom (row 1 now shows index 11).
		UIView.Wheel(over, -60f);
		Assert.Equal("11 5 6 7 8 9 10", GameHost.Call("UITRows"));
		// One row back up: the rows now end at the view's bottom (row 9); the two last rows move to the top.
		UIView.Wheel(over, 60f);
		Assert.Equal("4 5 6 7 8 9 3", GameHost.Call("UITRows"));
	}

	[Fact]
	public void ALoopListScrolledToItsEndAndBackNearItsTopGivesEveryRowAnEntryOfTheList()
	{
		view = UIView.Open("UI-Lists.prefab", @"
			UIT.rows = {}
			UIT.loop = panel:LMake('UISampleLoopList', 'LoopScroll:LoopList')
			UIT.loop:InitListView('Item', 100, 7, nil, function(id, index) UIT.rows[id] = index end)
			function UITRows() return table.concat(UIT.rows, ' ') end");
		Vector2 over = UIView.At(view.transform.Find("LoopScroll"));
		// 100 rows of 60 in a 300-high view: the seven rows end at the last entry, 99.
		UIView.Wheel(over, -6000f);
		EngineLoop.Run(60);
		Assert.Equal("93 94 95 96 97 98 99", GameHost.Call("UITRows"));
		// Back up to half a row below the top: the rows start at the first entry, 0.
		UIView.Wheel(over, 5670f);
		EngineLoop.Run(60);
		Assert.Equal("0 1 2 3 4 5 6", GameHost.Call("UITRows"));
	}
}

/// <summary>NewGameChatList filled from Lua: the views it binds and where it puts them.</summary>
public class UIChatTests : IDisposable
{
	GameObject view;
	public void Dispose() { if (view != null) { GameHost.Lua("UIT.chat:EndUpdate()"); Object.Destroy(view); } EngineLoop.Step(); }

	[Fact]
	public void ChatLinesAreBoundToViewsStackedByTheirMeasuredHeights()
	{
		view = UIView.Open("UI-Chat.prefab", @"
			UIT.y = {}
			UIT.chat = panel:LMake('NewGameChatList', 'NewChatList:Content')
			UIT.chat:SetUICreateListener(function(typeid, name, ui)
				local v = panel:LMake('GameUIComponent', 'NewChatList:Content:' .. name)
				ui._Bind = function(id) UIT.y[id] = math.floor(v.Y + 0.5) end
			end)
			for i = 1, 3 do UIT.chat:AddItem(1, '0line ' .. i) end
			UIT.chat:AddItem(2, '0' .. string.rep('a long line that wraps in the bubble ', 4))
			UIT.chat:AddItem(7, '55')
			UIT.chat:BeginUpdate()
			function UITChat() return table.concat(UIT.y, ' ') .. ' | ' .. math.floor(UIT.chat.Height + 0.5) end");
		Assert.True(GameHost.Until(() => !((string)GameHost.Call("UITChat")).StartsWith(" |")));
		string[] parts = ((string)GameHost.Call("UITChat")).Split(" | ");
		float[] y = Array.ConvertAll(parts[0].Split(' '), float.Parse);
		// One-line bubbles are 80 high with 5 between; the wrapped bubble grows; type 7 is as high as its content says.
		Assert.Equal(new[] { 0f, -85f, -170f, -255f }, y[..4]);
		float longHeight = -y[4] - 255f - 5f;
		Assert.True(longHeight > 80f, "wrapped line " + longHeight);
		Assert.Equal(255f + longHeight + 5f + 55f, float.Parse(parts[1]));
	}

	[Fact]
	public void AnOldChatListRefreshedKeepsOneViewPerShownLine()
	{
		view = UIView.Open("UI-Chat.prefab", @"
			UIT.bound = {}
			UIT.chat = panel:LMake('GameChatList', 'ChatList:Mask:Content')
			UIT.chat:SetUICreateListener(function(typeid, name, ui)
				ui._Bind = function(id) UIT.bound[id] = (UIT.bound[id] or 0) + 1 end
				ui._Unbind = function(id) UIT.bound[id] = UIT.bound[id] - 1 end
			end)
			for i = 1, 3 do UIT.chat:AddItem(3, 'notice ' .. i) end
			UIT.chat:BeginUpdate()
			function UITBound() return tostring(UIT.bound[1]) .. ' ' .. tostring(UIT.bound[2]) .. ' ' .. tostring(UIT.bound[3]) end");
		Assert.True(GameHost.Until(() => (string)GameHost.Call("UITBound") == "1 1 1"));
		UIView.Lua("UIT.chat:Refresh()");
		EngineLoop.Run(5);
		// Each line is shown by one view: the views bound before the refresh are let go first.
		Assert.Equal("1 1 1", GameHost.Call("UITBound"));
		Transform content = view.transform.Find("ChatList/Mask/Content");
		int shown = 0;
		foreach (Transform t in content) if (t.name.StartsWith("template") && t.gameObject.activeSelf) shown++;
		Assert.Equal(3, shown);
	}
}

/// <summary>GameWebImage loading from the web image stand-in (stubs/Servers, port 7104).</summary>
public class UIWebImageTests : IDisposable
{
	GameObject view;
	public void Dispose() { if (view != null) Object.Destroy(view); EngineLoop.Step(); }

	[Fact]
	public void AWebImageShowsTheLatestUrlItWasGivenFittedToTheScreen()
	{
		ServerHost.Start();
		view = UIView.Open("UI-Images.prefab", @"
			local web = panel:LMake('GameWebImage', 'WebImage')
			web.NeedSetNativeSize = true
			web:setUrlKey('avatar_1001.png', 'http://127.0.0.1:7104/avatar_1001.png')
			web:setUrlKey('photo_1001.png', 'http://127.0.0.1:7104/photo_1001.png')");
		RawImage image = view.transform.Find("WebImage").GetComponent<RawImage>();
		Assert.False(image.enabled);
		for (int i = 0; i < 500 && !image.enabled; i++) { System.Threading.Thread.Sleep(10); EngineLoop.Step(); }
		Assert.True(image.enabled);
		// The photo (40x40) is shown, not the avatar (64x32) asked for first; square, it fits the 1024x576 box by height.
		Assert.Equal(new Vector2(40, 40), new Vector2(image.texture.width, image.texture.height));
		Assert.Equal(new Vector2(576, 576), image.rectTransform.sizeDelta);
	}
}

/// <summary>GameDrawLine on UI-Images.prefab: the points Lua gives.</summary>
public class UIDrawLineTests : IDisposable
{
	GameObject view;
	public void Dispose() { if (view != null) Object.Destroy(view); EngineLoop.Step(); }

	[Fact]
	public void ALineGoesThroughThePointsLuaGives()
	{
		view = UIView.Open("UI-Images.prefab", @"
			UIT.line = panel:LMake('GameDrawLine', 'Line')
			UIT.line:SetPosition(1, 0, 0)
			UIT.line:SetPosition(2, 50, 20)
			UIT.line:SetPosition(3, 80, -30)
			UIT.line.LineWidth = 2");
		LineRenderer line = view.transform.Find("Line").GetComponent<LineRenderer>();
		Assert.Equal(new[] { Vector3.zero, new Vector3(50, 20, 0), new Vector3(80, -30, 0) }, new[] { line.GetPosition(0), line.GetPosition(1), line.GetPosition(2) });
		Assert.Equal(2f, line.startWidth);
		// Setting a point sets the count to it: the points after it are dropped.
		UIView.Lua("UIT.line:SetPosition(2, 40, 40)");
		Assert.Equal(2, line.positionCount);
		Assert.Equal(new Vector3(40, 40, 0), line.GetPosition(1));
	}
}

/// <summary>ScrathGameTexture on UI-Images.prefab: a scratch card over a background, scratched by itself.</summary>
public class UIScratchTests : IDisposable
{
	GameObject view;
	public void Dispose() { if (view != null) Object.Destroy(view); EngineLoop.Step(); }

	[Fact]
	public void AScratchCardResetWhileAutoScratchingGoesOnCountingCells()
	{
		view = UIView.Open("UI-Images.prefab", @"
			UIT.bg = panel:LMake('ScrathGameTexture', 'WWWImage')
			UIT.card = panel:LMake('ScrathGameTexture', 'Scratch')
			UIT.card.OnScrathState = function(s) UIT.log(s) end
			UIT.bg.TextureName = 'map_btn_city.png'
			UIT.card.TextureName = 'map_btn_city_open.png'
			UIT.card:SetBackground(UIT.bg)
			function UITPercent() return UIT.card.Percent end");
		try
		{
			Assert.True(GameHost.Until(() => UIView.Log().Contains("-1")));
			UIView.Lua("UIT.card:AutoState(true)");
			EngineLoop.Run(5);
			// The reset empties the grid of cells; the auto scratch goes on and counts cells again.
			UIView.Lua("UIT.card:Reset()");
			EngineLoop.Run(5);
			Assert.True(Convert.ToDouble(GameHost.Call("UITPercent")) > 0);
		}
		finally { UIView.Lua("UIT.card:ScrathState(false)"); }
	}
}

/// <summary>Taps, swipes and the joystick fed through the Input stand-in reach LuaInputMod's Lua handlers.</summary>
public class UIInputTests : IDisposable
{
	const string Handlers = UIView.Prelude + @"
		if not UITInput then -- once, as the game does: each InitInput subscribes again
			UITInput = {}
			function UITInput:onClick(id, x, y) UIT.log('tap ' .. x .. ',' .. y) end
			function UITInput:onSwipe(overui, d) UIT.log('swipe ' .. tostring(overui) .. ' ' .. d.x .. ',' .. d.y) end
			function UITInput:onStickMove(degree, len) UIT.log(string.format('stick %.0f %.2f', degree, len)) end
			function UITInput:onStickStop() UIT.log('stop') end
			PelvaVio.LuaInputMod.Instance():InitInput(UITInput)
		end
		PelvaVio.LuaInputMod.Instance():SetMainJoyStickVisible(true)";

	public UIInputTests()
	{
		GameHost.Start();
		// An earlier test's last tap is past its double-tap time before this one's first.
		EngineLoop.Run(15);
		UIView.Lua(Handlers);
	}
	public void Dispose()
	{
		Input.ResetInputAxes();
		UIView.Lua("PelvaVio.LuaInputMod.Instance():SetMainJoyStickVisible(false)");
		EngineLoop.Run(15);
	}

	static void Touch(TouchPhase phase, float x, float y)
	{
		Input.SetTouches(new Touch { fingerId = 0, phase = phase, position = new Vector2(x, y) });
		EngineLoop.Step();
	}

	[Fact]
	public void ATapOffTheUIReachesOnClickOnceTheDoubleTapTimeIsOver()
	{
		UIView.Click(new Vector2(300, 800));
		Assert.Equal("", UIView.Log());
		EngineLoop.Run(12);
		Assert.Equal("tap 300,800", UIView.Log());
	}

	[Fact]
	public void ASwipeReachesOnSwipeWithEachMove()
	{
		// The first move past 15 px starts the swipe; each move after it reaches Lua with its delta.
		Touch(TouchPhase.Began, 300, 300);
		Touch(TouchPhase.Moved, 340, 300);
		Touch(TouchPhase.Moved, 380, 310);
		Touch(TouchPhase.Moved, 420, 310);
		Touch(TouchPhase.Ended, 420, 310);
		Input.SetTouches();
		EngineLoop.Run(12);
		Assert.Equal("swipe false 40,10 swipe false 40,0", UIView.Log());
	}

	[Fact]
	public void TheJoystickDraggedByThePointerReachesOnStickMoveAndOnStickStop()
	{
		var stick = (RectTransform)GameObject.Find("UI Root/InputRoot/Joystick").transform;
		(Vector2 min, Vector2 max, Vector2 at) kept = (stick.anchorMin, stick.anchorMax, stick.anchoredPosition);
		// Placed by Lua at a fifth of the input root (a 100-unit square in the boot scene), clear of the mask image.
		UIView.Lua("PelvaVio.LuaInputMod.Instance():SetJoyStickAnchorOffet({x = 0.2, y = 0.2})");
		var corners = new Vector3[4];
		stick.GetWorldCorners(corners);
		Vector2 p = (Vector2)corners[0] + new Vector2(10f, 10f);
		Input.mousePosition = p;
		Input.SetMouseButton(0, true);
		EngineLoop.Step();
		// Right by the stick's radius (half its width): full right, 90 degrees from up.
		Input.mousePosition = p + new Vector2(stick.rect.width / 2f, 0f);
		EngineLoop.Step();
		Input.SetMouseButton(0, false);
		EngineLoop.Step();
		(stick.anchorMin, stick.anchorMax, stick.anchoredPosition) = kept;
		Assert.Equal("stick 90 1.00 stop", UIView.Log());
	}
}

/// <summary>The 2-D map opened from Lua (LuaMap2DInterface) and its button clicked through the EventSystem.</summary>
public class UIMap2DTests : IDisposable
{
	readonly Canvas canvas;

	public UIMap2DTests()
	{
		GameHost.Start();
		canvas = Map2DManager.Inst.GOMapUIParent.GetComponent<Canvas>();
	}

	public void Dispose()
	{
		Input.ResetInputAxes();
		UIView.Lua("PelvaVio.LuaMap2DInterface.SetMapUIBtnAdventureStars(101, false, 0, 0) PelvaVio.LuaMap2DInterface.SetOperateSate(true) PelvaVio.LuaMap2DInterface.HideMap2D()");
	}

	[Fact]
	public void TheMapOpensFromLuaAndAClickOnItsButtonCallsLua()
	{
		UIView.Lua(UIView.Prelude + @"
			local map = {}
			function map:OnSwitchScene(id) UIT.log('switch ' .. id) end
			function map:OnShowMessage(id) UIT.log('message ' .. id) end
			function map:OnClickMap2DBtnAdventureFunc(id) UIT.log('adventure ' .. id) end
			function map:OnClickMap2DBtnFunc(id) UIT.log('button ' .. id) end
			PelvaVio.LuaMap2DInterface.InitCS2Lua(map)
			PelvaVio.LuaMap2DInterface.ShowMap2D('worldmap.json', function() UIT.log('loaded') end)");
		Assert.True(GameHost.Until(() => UIView.Log() == "loaded"));
		Assert.True(Map2DManager.Inst.IsShow);
		Button[] buttons = null;
		Assert.True(GameHost.Until(() => (buttons = canvas.GetComponentsInChildren<Button>()).Length == 2));
		Camera cam = Map2DManager.Inst.MainCamera2D;
		// With its stars shown, the adventure button sits above the button, both in map units: each tap gives its own.
		UIView.Lua("PelvaVio.LuaMap2DInterface.SetMapUIBtnAdventureStars(101, true, 3, 1)");
		UIView.Click(UIView.At(buttons[0].transform, cam));
		UIView.Click(UIView.At(buttons[0].transform.parent.Find("BtnAdventure"), cam));
		Assert.Equal("loaded button 101 adventure 101", UIView.Log());
		// An opened city (state 1) while the map may not be operated: the refusal message reaches Lua before the click.
		UIView.Lua("PelvaVio.LuaMap2DInterface.SetMapUIBtnState(102, 1, 'map_btn_forest') PelvaVio.LuaMap2DInterface.SetOperateSate(false)");
		UIView.Click(UIView.At(buttons[1].transform, cam));
		Assert.Equal("loaded button 101 adventure 101 message 1901022 button 102", UIView.Log());
	}

	[Fact]
	public void ACityOpenedWhereTheCameraRestsTakesItsImageAndTheMapTakesTapsAgainAfterTheTour()
	{
		UIView.Lua(UIView.Prelude + @"
			local map = {}
			function map:OnShowMessage(id) UIT.log('message ' .. id) end
			function map:OnClickMap2DBtnFunc(id) UIT.log('button ' .. id) end
			PelvaVio.LuaMap2DInterface.InitCS2Lua(map)
			PelvaVio.LuaMap2DInterface.ShowMap2D('worldmap.json', function() UIT.log('loaded') end)");
		Assert.True(GameHost.Until(() => UIView.Log() == "loaded"));
		Button[] buttons = null;
		Assert.True(GameHost.Until(() => (buttons = canvas.GetComponentsInChildren<Button>()).Length == 2));
		Camera cam = Map2DManager.Inst.MainCamera2D;
		// The camera is put on the forest, then the forest opens: it changes at once.
		UIView.Lua("PelvaVio.LuaMap2DInterface.SetMapUIBtnState(102, 1, 'map_btn_forest') PelvaVio.LuaMap2DInterface.SetMp2DPos(102)");
		UIView.Lua("PelvaVio.LuaMap2DInterface.PlayUIBtnOpenEffect(102, 'map_btn_city_open', '')");
		Map2DUIButton forest = Map2DManager.Inst.NowMap.GetUIButtonByData(102);
		Assert.Equal("map_btn_city_open", forest.ImageName);
		// The tour ends with the camera back at the origin (there is no hero).
		Assert.True(GameHost.Until(() => cam.transform.localPosition == Vector3.zero, 120));
		// A city this map doesn't have, opened with the camera where the tour ends: the tour ends at once.
		UIView.Lua("PelvaVio.LuaMap2DInterface.PlayUIBtnOpenEffect(999, 'map_btn_city_open', '') PelvaVio.LuaMap2DInterface.SetOperateSate(false)");
		UIView.Click(UIView.At(buttons[1].transform, cam));
		Assert.Equal("loaded message 1901022 button 102", UIView.Log());
	}
}
