-- The start script: the globals and tables the C# side calls by name. The engine is started by
-- Main (MURoot.Start) before Lua runs; Lua reaches it through PelvaVio.LuaRoot.

DB = {}
DynamicSceneChunkMod = {}

function Main()
	LuaRoot = PelvaVio and PelvaVio.LuaRoot
	print("lua: Main.lua started" .. (LuaRoot and ", LuaRoot running: " .. tostring(LuaRoot.IsRunning) or ""))
	Net.Handler = PelvaVio.LuaMsgHandler.GetInstance()
	Net.Handler:InitCS2Lua(Net)
	Net.Handler.OnGetSocketBytes = Net.OnMessage
	ProcessLoginMod()
end

-- The network (PelvaVio.LuaMsgHandler): the connection's events come to Net's functions, each message
-- to Net.OnMessage(id, bytes), which hands the protobuf bytes to the function set for its id in Net.handlers.
Net = { handlers = {} }
function Net.OnConnect() end
function Net.OnConnectFailed() print("lua: connection failed") end
function Net.OnCrossDisConnect() end
-- The server dropped the connection: back to the login (Functions.Net.ReturnToLogin, Main.clearAll).
function Net.OnDisConnect() Net.Handler:ReLogin() end
function Net.OnMessage(id, bytes)
	local handler = Net.handlers[id]
	if handler then handler(bytes) end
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
-- The login, at the start and on each return to it: a login script picks a server of ServerList and
-- connects (Net.Handler:Connect(host, port)).
function ProcessLoginMod() print("lua: login") end

function DynamicSceneChunkMod.testaddChat(str)
	print(str)
end
