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
function Net.OnConnect() Login.OnConnect() end
function Net.OnConnectFailed() Login.OnConnectFailed() end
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
	if Login.waiting then Login.Connect() end
end

function DisposeAllMode() end
function DB.ConfDisConnect() end
function DB.CacheDisConnect() end
function ClearScenarioStatus() end
function ClearSceneStatus() end
function HideAllFrame() end
function ResetAllMod() end
function ProcessCreateRoleMod() end
-- The login, at the start and on each return to it: connects to the first server of ServerList (at
-- the start, once it has been read), sends CSLogin and, when SCLoginResult's result is 0, enters NORMAL.
function ProcessLoginMod()
	Login.waiting = true
	if ServerList then Login.Connect() end
end

-- CSLogin (111) and SCLoginResult (112), in the protobuf wire format; NORMAL is PelvaVio.States' 5.
Login = { account = "player", version = "1.0.0", CSLogin = 111, SCLoginResult = 112, NORMAL = 5 }

function Login.Connect()
	Login.waiting = false
	Login.server = ServerList[1]
	Net.handlers[Login.SCLoginResult] = Login.OnResult
	print("lua: login to " .. Login.server.host .. ":" .. Login.server.port)
	Net.Handler:Connect(Login.server.host, Login.server.port)
end

function Login.OnConnect()
	if not Login.server then return end
	Net.Handler:SendMessage(Login.CSLogin, Login.Field(1, Login.account) .. Login.Field(5, Login.version))
end

function Login.OnConnectFailed()
	if not Login.server then return end
	print("lua: login: " .. Login.server.host .. ":" .. Login.server.port .. " refused the connection; still at the login")
	Login.server = nil
end

function Login.OnResult(bytes)
	Login.server = nil
	local result = Login.Decode(bytes)
	local code = result[1] or 0
	if code == 0 then
		print("lua: logged in")
		PelvaVio.GameState.EnterState(Login.NORMAL)
	else
		print("lua: login refused: " .. code .. " " .. tostring(result[2]))
	end
end

local function varint(n)
	local out = {}
	repeat
		local b = n & 0x7f
		n = n >> 7
		out[#out + 1] = string.char(n ~= 0 and b | 0x80 or b)
	until n == 0
	return table.concat(out)
end

-- A string field: its key (field number, wire type 2), its length and its bytes.
function Login.Field(number, text)
	return varint(number << 3 | 2) .. varint(#text) .. text
end

-- The fields of a message by number: varints as integers, length-delimited ones as strings.
function Login.Decode(bytes)
	local fields, i = {}, 1
	local function read()
		local n, shift, b = 0, 0, 0x80
		while b >= 0x80 do
			b = bytes:byte(i)
			i = i + 1
			n = n | (b & 0x7f) << shift
			shift = shift + 7
		end
		return n
	end
	while i <= #bytes do
		local key = read()
		local kind = key & 7
		if kind == 0 then fields[key >> 3] = read()
		elseif kind == 2 then
			local len = read()
			fields[key >> 3] = bytes:sub(i, i + len - 1)
			i = i + len
		elseif kind == 1 then i = i + 8
		elseif kind == 5 then i = i + 4
		else break end
	end
	return fields
end

function DynamicSceneChunkMod.testaddChat(str)
	print(str)
end
