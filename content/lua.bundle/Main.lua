-- The start script: the globals and tables the C# side calls by name. The engine is started by
-- Main (MURoot.Start) before Lua runs; Lua reaches it through PelvaVio.LuaRoot.

DB = {}
DynamicSceneChunkMod = {}

function Main()
	LuaRoot = PelvaVio and PelvaVio.LuaRoot
	print("lua: Main.lua started" .. (LuaRoot and ", LuaRoot running: " .. tostring(LuaRoot.IsRunning) or ""))
end

function Update() end
function ScreenSizeChange() end

-- The server list is a Lua chunk added under the name "ServerList" (Main.updateServerList).
function ParseServerList()
	package.loaded.ServerList = nil
	ServerList = require("ServerList")
end

function DisposeAllMode() end
function DB.ConfDisConnect() end
function DB.CacheDisConnect() end
function ClearScenarioStatus() end
function ClearSceneStatus() end
function HideAllFrame() end
function ResetAllMod() end
function ProcessCreateRoleMod() end
function ProcessLoginMod() end

function DynamicSceneChunkMod.testaddChat(str)
	print(str)
end
