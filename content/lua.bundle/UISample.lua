-- The UI sample: shows the views of ui_common.bundle and map2d.bundle through the wrapped components
-- (lists, chat lists, text and controls, web image, video, scroll views, models, the 2-D map).
-- Run it in the game's Lua state (LuaClient.RunFile); UISample.Log lists what the components reported.
-- The web image comes from the image stand-in of stubs/Servers (UISample.ImageServer).

UISample = UISample or {}
local S = UISample
S.Log = {}
S.ImageServer = S.ImageServer or "http://127.0.0.1:7104/"

local function log(text)
	S.Log[#S.Log + 1] = text
	print("ui: " .. text)
end

-- loads a view and makes its panel
local function open(view, build)
	PelvaVio.LuaResMgr.GetAsset(view, function(name, go)
		local panel = PelvaVio.GamePanel.New()
		panel:Init(go)
		S[view] = panel
		build(panel)
	end)
end

function S.Lists()
	open("UI-Lists.prefab", function(panel)
		local list = panel:LMake("UISampleList", "ListScroll:List")
		list:CreateItem("Title")
		for i = 1, 6 do list:CreateItem("Item") end
		list:Reposition()
		local loop = panel:LMake("UISampleLoopList", "LoopScroll:LoopList")
		loop:InitListView("Item", 100, 8, function(item) log("loop item " .. item.itemId) end,
			function(id, index) S.LoopIndex = index end)
		local grid = panel:LMake("GameUGUIGrid", "GridRoot:Grid")
		log("grid " .. #grid:LEnsureSize(5))
		local pages = panel:LMake("GameUIContainer", "Pages:Container")
		pages:LEnsureSize(20)
		pages:SetTargetPageIndex(2)
		S.List, S.Loop, S.Grid, S.Pages = list, loop, grid, pages
	end)
end

function S.Chat()
	open("UI-Chat.prefab", function(panel)
		local function listen(list, tag)
			list:SetUICreateListener(function(typeid, name, ui)
				log(tag .. " view " .. typeid .. " " .. name)
				ui._Bind = function(id) log(tag .. " bind " .. id) end
				ui._Unbind = function(id) log(tag .. " unbind " .. id) end
			end)
			list:BeginUpdate()
		end
		local old = panel:LMake("GameChatList", "ChatList:Mask:Content")
		listen(old, "chat")
		for i = 1, 12 do old:AddItem(i % 2 == 0 and 1 or 2, "message " .. i .. ", long enough to take a second line in the bubble") end
		old:AddItem(3, "system notice")
		local new = panel:LMake("NewGameChatList", "NewChatList:Content")
		listen(new, "newchat")
		-- types 1 and 2 start with the voice flag ('1' adds the voice row)
		for i = 1, 10 do new:AddItem(1, "0hello " .. i) end
		new:AddItem(4, "a line of type four")
		S.ChatList, S.NewChatList = old, new
	end)
end

function S.Controls()
	open("UI-Controls.prefab", function(panel)
		panel:LMake("GameLabel", "Label").Text = "hello"
		local writer = panel:LMake("GameLabel", "Writer")
		writer:BeginTypeWriterShow("<color=red>typed</color> out slowly", 2, 10)
		local button = panel:LMake("GameButton", "Button")
		button.Text = "Go"
		local check = panel:LMake("GameCheckBox", "CheckBox")
		check:AddChangeCallBack(function(on) log("check " .. tostring(on)) end)
		check.Checked = true
		local bar = panel:LMake("GameProgressBar", "Progress")
		bar.MaxValue = 100
		bar.Value = 40
		panel:LMake("GameRichText", "Rich").Text = "see <a href=x>link</a>"
		S.Writer, S.Button, S.Bar = writer, button, bar
	end)
end

function S.Images()
	open("UI-Images.prefab", function(panel)
		local web = panel:LMake("GameWebImage", "WebImage")
		web.NeedSetNativeSize = true
		web:setUrlKey("avatar_1001.png", S.ImageServer .. "avatar_1001.png")
		local video = panel:LMake("GameVideoUI", "Video")
		video:SetEventCallBack(function(et) log("video event " .. et) end)
		-- 2: RelativeToStreamingAssetsFolder (the content folder)
		video:OpenVideoFromFile(2, "video/cg_intro.mp4", true, false)
		local model = panel:LMake("GameActorModel", "Model")
		model:Load("map2DUI_Button.prefab")
		S.Web, S.Video, S.Model = web, video, model
	end)
end

function S.Scrolls()
	open("UI-Scrolls.prefab", function(panel)
		local circle = panel:LMake("GameCircleScrollView", "Circle")
		circle:AddOnItemClickedCallBack(function() log("circle clicked " .. circle.CurrentCenterIndex) end)
		local enhance = panel:LMake("GameEnhanceScrollView", "Enhance")
		enhance:SetSelectedCallBack(function(i) log("enhance selected " .. i) end)
		S.Circle, S.Enhance, S.Tree = circle, enhance, panel:LMake("GameTree", "Tree")
	end)
end

-- the map's calls into Lua (LuaMap2DInterface.InitCS2Lua)
local map = {}
function map:OnSwitchScene(id) log("map switch scene " .. id) end
function map:OnShowMessage(id) log("map message " .. id) end
function map:OnClickMap2DBtnAdventureFunc(id) log("map adventure " .. id) end
function map:OnClickMap2DBtnFunc(id) log("map button " .. id) end

function S.Map2D()
	local M = PelvaVio.LuaMap2DInterface
	M.InitCS2Lua(map)
	S.Hero = PelvaVio.LuaRoot.Scene:AddActor()
	M.ShowMap2D("worldmap.json", function()
		log("map loaded")
		M.CreateMap2DHero(S.Hero, {x = 0, y = 0, z = 0}, 0)
		M.SetMapUIBtnState(101, 1, "map_btn_city_open")
		M.SetMapUIBtnAdventureStars(101, true, 3, 1)
		M.PlayUIBtnOpenEffect(102, "map_btn_forest", "")
	end)
end

S.Lists()
S.Chat()
S.Controls()
S.Images()
S.Scrolls()
S.Map2D()
