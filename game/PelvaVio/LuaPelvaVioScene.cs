/*
 * Lua-facing wrapper over the engine scene. Create binds one engine scene and hooks its
 * OnPrintTimeTemp event so those strings are passed to a Lua function. Most members forward
 * directly: engine entities are wrapped as LuaEntity or LuaMUActorEntity on the way out, and
 * CSEntity is unwrapped on the way in. Actor arguments reach path and walkability queries as the
 * engine's detour sender. Event setters re-subscribe so repeated assignment does not stack
 * handlers. Lighting members go through the scene's lightmap changer or LightFaceEffect,
 * Main.Instance's black-scene component, or a global shader value.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;
using LuaInterface;

namespace PelvaVio
{
    public class LuaPelvaVioScene
    {
        /// <summary>
        /// Engine scene that all members use; only Create sets it.
        /// </summary>
        private MUEngine.PelvaVioScene innerGameScene;
        
        public LuaPelvaVioScene(){}
        public static LuaPelvaVioScene Create(MUEngine.PelvaVioScene gameScene)
        {
            if(gameScene == null) return null;
            var lgs = new LuaPelvaVioScene(); 
            lgs.innerGameScene = gameScene;
            // From here the scene's event holds a reference to this wrapper, which keeps the
            // wrapper alive as long as the scene is.
            gameScene.OnPrintTimeTemp += lgs.PrintTemp;
            return lgs;
        }
        
        public void PrintTemp(string str)
        {
            // Passes the string to the named Lua function; the event hooked in Create triggers it.
            LuaClient.Instance.CallFunction("DynamicSceneChunkMod.testaddChat", str);
        }

        public Action OnDynamicLoadedOk 
        {
            get 
			{ 
				return innerGameScene.OnDynamicLoadedOk; 
			}
            set 
			{ 	
				// Assigning null clears every handler on the engine event, not only the ones added
				// from Lua.
				if(value == null) innerGameScene.OnDynamicLoadedOk = null;
				else 
				{
					// Removing before adding keeps a handler subscribed once. Assigning the same
					// delegate twice leaves one subscription, and a different delegate is added
					// alongside the existing ones rather than replacing them.
					innerGameScene.OnDynamicLoadedOk -= value;
					innerGameScene.OnDynamicLoadedOk += value;
				}
			}
        }
        public Action<int, bool,bool> OnHideEntityGroup 
        {
            get 
			{ 
				return innerGameScene.OnHideEntityGroup; 
			}
            set 
			{ 	
				if(value == null) innerGameScene.OnHideEntityGroup = null;
				else 
				{
					innerGameScene.OnHideEntityGroup -= value;
					innerGameScene.OnHideEntityGroup += value;
				}
			}
        }
        public Action OnEnterScene 
        {
            get
            {
                return innerGameScene.OnEnterScene;
            }
            set 
            {
                // Same remove-then-add pattern, but with no null branch, so assigning null leaves
                // the existing handlers in place.
                innerGameScene.OnEnterScene -= value;
                innerGameScene.OnEnterScene += value; 
            }
        }
        public Action OnLeaveScene 
        {
            get
            {
                return innerGameScene.OnLeaveScene;
            }
            set 
            {
                innerGameScene.OnLeaveScene -= value;
                innerGameScene.OnLeaveScene += value;
            }
        }

        
        public LuaMUActorEntity AddActor()
        {
            MUEngine.MUActorEntity cse = innerGameScene.AddActor();
            // The engine actor is wrapped through LuaMUActorEntity.Get before it goes back to Lua.
            return LuaMUActorEntity.Get(cse);
        }

        public LuaMUActorEntity AddActor(string name)
        {
           MUEngine.MUActorEntity cse = innerGameScene.AddActor(name);
           return LuaMUActorEntity.Get(cse);
        }

        public void AddBackgroundMusic(string name) { innerGameScene.AddBackgroundMusic(name); }

        //增加一个特效
        public LuaEntity AddEffect(string name, Vector3 pos, Quaternion rot, float scale = 1f, float time = -1f)
        {
            MUEngine.Entity cse = innerGameScene.AddEffect(name,pos,rot,scale,time);
            return LuaEntity.Get(cse);
        }

        //增加一个Entity
        public LuaEntity AddEntity()
        {
            MUEngine.Entity cse = innerGameScene.AddEntity();
            return LuaEntity.Get(cse);
        }

        //增加一个Entity
        public LuaEntity AddEntity(string name)
        {
            MUEngine.Entity cse = innerGameScene.AddEntity(name);
            return LuaEntity.Get(cse);
        }

        public void AddTileData(MUEngine.TileData tile) {innerGameScene.AddTileData(tile); }
        /// <summary>
        /// The position is passed by ref, so the caller's vector ends up holding whatever the
        /// engine writes back.
        /// </summary>
        public bool CheckPositonByRayCast(ref Vector3 pos) {return innerGameScene.CheckPositonByRayCast(ref pos, 65535); }
        public int getPositionFlags(Vector3 pos) { return innerGameScene.GetPositionFlags(pos);}
        public void ClearTileData(){innerGameScene.ClearTileData(); }

        public void DelEntity(int id){ innerGameScene.DelEntity(id); }
        
        public void DelEntity(LuaEntity obj)
        {
            MUEngine.Entity cse = obj.CSEntity;
            innerGameScene.DelEntity(cse);
        }

        public Vector3 GetBornPoint(int ind = 0){ return innerGameScene.GetBornPoint(ind); }

        public LuaEntity GetEntityByID(int id)
        {
            MUEngine.Entity cse = innerGameScene.GetEntityByID(id);
            return LuaEntity.Get(cse);
        }

        /// <summary>
        /// Lua passes x, z and a reference height, which are packed as (x, refY, z) for the engine.
        /// </summary>
        public float GetHeight(float x, float z, float refY) {return innerGameScene.GetHeight(new Vector3(x,refY,z),65535); }
        public float GetDetourHeight(LuaMUActorEntity sender, Vector3 pos) {return innerGameScene.GetDetourHeight(sender.CSEntity as MUEngine.IDetourSender, pos); }
        //根据屏幕位置获取世界位置
        public bool GetIntersectTerrainPos(Vector3 screenPos, ref Vector3 terrainPos) { return innerGameScene.GetIntersectTerrainPos(screenPos, ref terrainPos); }
        /// <summary>
        /// The out list comes straight from the engine, and the engine's int result is returned
        /// unchanged.
        /// </summary>
        public int GetPath(Vector3 start, Vector3 end, out List<Vector3> path, LuaMUActorEntity act, float dis = 0) { return innerGameScene.GetPath(start, end, out path, act.CSEntity as MUEngine.IDetourSender, dis); }
        
        /// <summary>
        /// Queries the engine's GetPathsNew and converts the filled list to an array, so Lua
        /// receives a plain array.
        /// </summary>
        public Vector3[] LuaGetPath(Vector3 start, Vector3 end, LuaMUActorEntity act, float dis = 0) {
            List<Vector3> path = null;
            innerGameScene.GetPathsNew(start, end, out path, act.CSEntity as MUEngine.IDetourSender);
            return path.ToArray();
        }
        
        /// <summary>
        /// Same query as the Vector3 overload, built from six separate coordinates.
        /// </summary>
        public Vector3[] LuaGetPath(float sx, float sy, float sz, float ex, float ey, float ez, LuaMUActorEntity act, float dis = 0) {
            var start = new Vector3(sx, sy, sz);
            var end = new Vector3(ex, ey, ez);
            List<Vector3> path = null;
            innerGameScene.GetPathsNew(start, end , out path, act.CSEntity as MUEngine.IDetourSender);
            return path.ToArray();
        }

        /// <summary>
        /// Lua passes 2D points: each y argument becomes the world z, and the height starts at 0.
        /// </summary>
        public Vector3[] GetFlagPath(float startX, float startY, float endX, float endY, int flag)
        {
            var path = new List<Vector3>();
            Vector3 start = new Vector3(startX, 0, startY);
            Vector3 end = new Vector3(endX, 0, endY);
            // The raycast check updates both endpoints in place before the flag path is searched.
            innerGameScene.CheckPositonByRayCast(ref start, 65535);
            innerGameScene.CheckPositonByRayCast(ref end, 65535);
            
            innerGameScene.GetFlagPath(start, end, out path, flag);
            return path.ToArray();
        }

        public bool GetRaycast(LuaMUActorEntity actor, Vector3 start, Vector3 end, out Vector3 cast, out Vector3 normal)
        {
            return innerGameScene.GetRaycast(actor.CSEntity as MUEngine.IDetourSender, start, end, out cast, out normal);
        }

        public bool IsPositionWalkable(LuaMUActorEntity sender, Vector3 point) {return innerGameScene.IsPositionWalkable(sender.CSEntity as MUEngine.IDetourSender, point); }
        
        public void LoadScene(string name, string navmesh = "", bool withDetour = true, bool clearRes = true) {innerGameScene.LoadScene(name, navmesh, withDetour, clearRes); }

        public void PreLoadScene(string name) { innerGameScene.PreLoadScene(name); }
        
        public void OpenRain(float t) { innerGameScene.OpenRain(t); }
        public void OpenRain(float t1, float t2) { innerGameScene.OpenRain(t1, t2); }
        public void CloseRain() { innerGameScene.CloseRain(); }
        public void RemoveBackgroundMusic(){innerGameScene.RemoveBackgroundMusic(); }
        
        public void SetHero(LuaEntity obj) { innerGameScene.SetHero(obj.CSEntity); }
        
        public void SetLight(float light)
        {
        }
        
        public void SetBrightness(float fValue)
        {
			// Brightness calls go to Main's black-scene component, not to the engine scene.
			Main.Instance.GetBlackSceneComponent().SetBrightness(fValue);
        }

        public void PlayFadeToBrightness(float fFadeTotalTime, float fTargetRate)
        {
			Main.Instance.GetBlackSceneComponent().FadeTo(fFadeTotalTime, fTargetRate);
        }

        public void SetLightFaceEffectTarget(LuaEntity entity)
        {
			Main.Instance.GetBlackSceneComponent().SetLightFaceEffectTarget(entity);	
        }

        public void SetDarkness(float fValue)
        {
            // Sets the _SceneDarkness global, which every shader that declares it can read.
            Shader.SetGlobalFloat("_SceneDarkness", fValue);
        }

        public void SceneBlack(float time, LuaInterface.LuaTable filters)
        {
            // Uses the EffectBlackScene component on Main's game object, adding one on first use.
            var blackGameComponent = Main.Instance.gameObject.GetComponent<EffectBlackScene>();
            if (blackGameComponent == null)
                blackGameComponent = Main.Instance.gameObject.AddComponent<EffectBlackScene>();
            // The Lua table's values become the filter list. The array is sized to the entry count
            // and filled in hashtable enumeration order, which need not match the Lua key order. A
            // value that is not a GameObject ends up as a null slot.
            var hashtable = filters.ToDictTable().ToHashtable();
            GameObject[] filterObjects = new GameObject[hashtable.Count];
            int i = 0;
            foreach (var item in hashtable.Values)
            {
                filterObjects[i] = item as GameObject;
                ++i;
            }
            blackGameComponent.SceneBlack(time, filterObjects);
        }

        public void InitLMChange() 
        {
            // This and the other lightmap members do nothing when the scene has no lightmap
            // changer.
            LightmapChanger lightmapChanger = this.innerGameScene.GetLightmapChanger();
            if (null != lightmapChanger)
            {
                lightmapChanger.Init();
            }
        }

        public void SetNight(bool bNight)
        {
            LightmapChanger lightmapChanger = this.innerGameScene.GetLightmapChanger();
            if (null != lightmapChanger)
            {
                lightmapChanger.IsNight = bNight;
            }
        }

        public void SetLMBeginChange(bool bChange, float fDesPercent, float fTotalTime)
        {
            this.innerGameScene.SetLMBeginChange(bChange, fDesPercent, fTotalTime);
        }

        public void SetLMCPercent(float fPercent)
        {
            LightmapChanger lightmapChanger = this.innerGameScene.GetLightmapChanger();
            if (null != lightmapChanger)
            {
                lightmapChanger.Percent = fPercent;
            }
        }

        /// <summary>
        /// Returns null when the scene or its LightFaceEffect is missing.
        /// </summary>
        public Texture GetScreenShot()
        {
            if (null != this.innerGameScene && null != this.innerGameScene.LightFaceEffect)
            {
                return this.innerGameScene.LightFaceEffect.ScreenShot;
            }

            return null;
        }
		//设置挂机画质
		public void SetOnHookQuality(bool bEnable)
		{
			// True applies the on-hook quality and false reverts it; nothing happens without a
			// LightFaceEffect.
			if (null != this.innerGameScene && null != this.innerGameScene.LightFaceEffect)
			{
				if (bEnable)
					this.innerGameScene.LightFaceEffect.SetOnHookQuality();
				else
					this.innerGameScene.LightFaceEffect.RevertOnHookQuality();
			}
		}

        public void ChangeObjectMaterial(string obName, int matIndex)
        {
            // A name with no registered behaviour is ignored.
            var behaviour = innerGameScene.LightFaceEffect.objBehaviourManager.GetObjectBehaviour(obName);
            if (null != behaviour)
            {
                behaviour.ChangeMaterial(matIndex);
            }
        }

        public void ResetObjectMaterial(string obName)
        {
            var behaviour = innerGameScene.LightFaceEffect.objBehaviourManager.GetObjectBehaviour(obName);
            if (null != behaviour)
            {
                behaviour.ResetMaterial();
            }
        }
    }
}
