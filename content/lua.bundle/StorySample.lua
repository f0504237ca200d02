-- The sample story: a story manager table for the story module (the functions StoryCS2Lua calls)
-- and a play of story.bundle/sample.story.json. Run it in the game's Lua state (LuaClient.RunFile);
-- StoryManager.Log lists what the module reported, StoryManager.Skip() skips the story.

StoryManager = StoryManager or {}
local M = StoryManager
M.Log = {}

local function log(text)
	M.Log[#M.Log + 1] = text
	print("story: " .. text)
end

-- the play's progress
function M:OnLoadStarted(id) log("OnLoadStarted " .. id) end
function M:OnPrePlayStarted(cfg) log("OnPrePlayStarted " .. cfg.ID) end
function M:OnPlayStarted(cfg) log("OnPlayStarted " .. cfg.ID) end
function M:OnPrePlayFinished(cfg) log("OnPrePlayFinished " .. cfg.ID) end
function M:OnPlayFinished(cfg)
	M.Finished = cfg
	log("OnPlayFinished " .. cfg.ID .. (cfg.IsSkipped and " skipped" or "") .. (cfg.IsAborted and " aborted" or ""))
end

function M:GetConfigByName(name) return M.Configs and M.Configs[name] end
function M:GetHeroActorEntity() return M.Hero end

-- the actors: a handler table drives one story actor through a scene actor of its own
local Actor = {}
Actor.__index = Actor

function Actor:GetActorEntity()
	if not self.entity then self.entity = PelvaVio.LuaRoot.Scene:AddActor() end
	return self.entity
end
function Actor:Destroy()
	log("actor Destroy")
	if self.entity then PelvaVio.LuaRoot.Scene:DelEntity(self.entity) end
	self.entity = nil
end
function Actor:SetHeadName(name) log("actor SetHeadName " .. name) end
function Actor:ShowPopDialog(text) log("actor ShowPopDialog " .. text) end
function Actor:HidePopDialog() log("actor HidePopDialog") end
function Actor:CheckIsValid() return self.entity ~= nil end

local function newActor(entity) return setmetatable({ entity = entity }, Actor) end

function M:CreateActorLHandler() return newActor() end
function M:CreateNpcLHandler(sn) return newActor() end
function M:CreateMonsterLHandler(sn) return newActor() end
function M:CreateHeroLHandler() return newActor(M.Hero) end
function M:CreateMainActorLHandler(refTable) return newActor(M.Hero) end
function M:CreateLoginActorLHandler() return newActor(M.Hero) end
function M:DressUpAsHero(handler) end

-- the game's views the story asks for
function M:ShowUI(name, param) log("ShowUI " .. name .. " " .. param) end
function M:HideUI(name) log("HideUI " .. name) end
function M:ShowSubtitle(text) log("ShowSubtitle " .. text) end
function M:HideSubtitle() log("HideSubtitle") end
function M:ShowDialogView(modelSn, name, text) log("ShowDialogView " .. name .. " " .. text) end
function M:HideDialogView() log("HideDialogView") end
function M:GetModelAssetName(modelSn) return "" end
function M:GetHeroDialogVoice(voice) return "" end
function M:ChangePhase(id) log("ChangePhase " .. id) end

local names = { [1] = "Elder", [2] = "Traveller" }
function M:GetPortraitInfo(sn)
	local info = PrilaTia.Story.PortraitInfo.CreateDefault()
	info.CharacterName = names[sn] or ""
	return info
end

-- plays the story file <name>.story.json as story id
function M.Play(name, id)
	local cfg = PrilaTia.Story.SDStoryConfig.New()
	cfg.ID = id
	cfg.Name = name
	cfg.TransitionInEffect = 0
	cfg.TransitionOutEffect = 0
	M.Config = cfg
	PelvaVio.Story.StoryLua2CS.PlayStory(cfg)
end

function M.PlaySample() M.Play("sample", 1001) end

function M.Skip()
	PelvaVio.Story.StoryLua2CS.SkipCurrentStory()
end

PelvaVio.Story.StoryLua2CS.InitializeStoryModule(M)
M.PlaySample()
