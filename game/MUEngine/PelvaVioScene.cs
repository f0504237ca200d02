using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

namespace MUEngine
{
    /// <summary>
    /// The part of the scene that needs no game rules: its camera and ground queries.
    /// </summary>
    public class MUBaseScene
    {
        public IMUCamera Camera { get; protected set; }

        /// <summary>Where the ray meets the ground (colliders) within dis; false when it meets none.</summary>
        public static bool GetIntersectTerrainPos(Ray ray, ref Vector3 pos, ref Vector3 normal, float dis)
        {
            RaycastHit hit;
            if (!Physics.Raycast(ray, out hit, dis))
                return false;
            pos = hit.point;
            normal = hit.normal;
            return true;
        }
    }

    /// <summary>
    /// The game scene: the loaded scene object, the entities in it (actors, effects, plain
    /// entities), the ground and walk queries, rain (the WeatherManager's), background music and
    /// the lightmap blend.
    /// Walking is on the ground colliders: a path is the straight line between its ends, and a
    /// point is walkable where there is ground under it and the walk areas (TileData) let it.
    /// </summary>
    public class PelvaVioScene : MUBaseScene
    {
        const float RayHeight = 500f;

        public Action OnDynamicLoadedOk;
        public Action<int, bool, bool> OnHideEntityGroup;
        public Action OnEnterScene;
        public Action OnLeaveScene;
        public Action<string> OnPrintTimeTemp;

        /// <summary>The scene's chunks are laid out on x and y (not x and z).</summary>
        public bool IsChunkSceneXY { get; set; }
        public Entity Hero { get; private set; }

        readonly Dictionary<int, Entity> entities = new Dictionary<int, Entity>();
        readonly List<TileData> tiles = new List<TileData>();
        readonly List<Vector3> bornPoints = new List<Vector3>();
        readonly List<GameObject> tempTerrain = new List<GameObject>();
        GameObject sceneRoot;
        string sceneName;
        AudioSource bgm;
        LightmapChanger lightmapChanger;
        float lmTarget, lmSpeed;
        bool lmChanging;

        public PelvaVioScene(IMUCamera camera)
        {
            Camera = camera;
        }

        public LightFaceEffect LightFaceEffect
        {
            get { return MURoot.MUCamera != null ? MURoot.MUCamera.LightFaceEffect : null; }
        }

        #region entities

        T Add<T>(T e, string name) where T : Entity
        {
            e.Name = name;
            entities[e.ID] = e;
            return e;
        }

        public MUActorEntity AddActor() { return Add(new MUActorEntity(), null); }
        public MUActorEntity AddActor(string name) { return Add(new MUActorEntity(), name); }
        public Entity AddEntity() { return Add(new Entity(), null); }
        public Entity AddEntity(string name) { return Add(new Entity(), name); }

        /// <summary>
        /// Places and loads an effect; with a time above zero it is deleted after that many seconds.
        /// </summary>
        public Entity AddEffect(string name, Vector3 pos, Quaternion rot, float scale = 1f, float time = -1f)
        {
            Entity e = Add(new Entity(), name);
            e.Position = pos;
            e.Rotation = rot;
            e.Scale = Vector3.one * scale;
            if (time > 0f)
                e.LifeTime = time;
            e.Load();
            return e;
        }

        public void DelEntity(int id)
        {
            Entity e;
            if (entities.TryGetValue(id, out e))
                DelEntity(e);
        }

        public void DelEntity(Entity entity)
        {
            if (entity == null)
                return;
            entities.Remove(entity.ID);
            if (Hero == entity)
                Hero = null;
            entity.Delete();
        }

        public Entity GetEntityByID(int id)
        {
            Entity e;
            return entities.TryGetValue(id, out e) ? e : null;
        }

        /// <summary>The entity whose object is obj or holds it.</summary>
        public Entity GetEntityByGameObject(GameObject obj)
        {
            for (Transform t = obj != null ? obj.transform : null; t != null; t = t.parent)
                foreach (Entity e in entities.Values)
                    if (e.GameObject == t.gameObject)
                        return e;
            return null;
        }

        public void SetHero(Entity hero)
        {
            Hero = hero;
            TerrainBehaviour tb = MUInstance.TerrainBhr;
            if (tb != null && hero != null && hero.GameObject != null)
            {
                tb.Hero = hero.GameObject.transform;
                // The chunks round the hero are loaded at once the first time; the terrain streams only after that.
                if (!tb.IsFastLoadOver)
                    tb.FastLoadCenterChunks(tb.Hero.position);
            }
        }

        /// <summary>The scene's frame: entities and their Lua handles, effect lifetimes, the actors'
        /// collisions and the lightmap blend.</summary>
        internal void Update()
        {
            foreach (Entity e in entities.Values.ToArray())
            {
                if (e.Deleted)
                    continue;
                if (e.LifeTime > 0f)
                {
                    e.LifeTime -= Time.deltaTime;
                    if (e.LifeTime <= 0f)
                    {
                        DelEntity(e);
                        continue;
                    }
                }
                e.Update();
                ILuaEntity handle = e.LuaHandle as ILuaEntity;
                if (handle != null)
                    handle.Update();
            }
            foreach (Entity e in entities.Values.ToArray())
            {
                MUActorEntity actor = e as MUActorEntity;
                if (actor != null && !actor.Deleted)
                    actor.CheckCollision(entities.Values);
            }
            if (lmChanging && lightmapChanger != null)
            {
                lightmapChanger.Percent = Mathf.MoveTowards(lightmapChanger.Percent, lmTarget, lmSpeed * Time.deltaTime);
                lmChanging = lightmapChanger.Percent != lmTarget;
            }
        }

        /// <summary>The Lua handles' late frame, after the camera has been placed (called by the engine).</summary>
        internal void LateUpdate()
        {
            foreach (Entity e in entities.Values.ToArray())
            {
                ILuaEntity handle = e.Deleted ? null : e.LuaHandle as ILuaEntity;
                if (handle != null)
                    handle.LateUpdate();
            }
        }

        #endregion

        #region loading

        /// <summary>
        /// Leaves the current scene (OnLeaveScene; its entities are deleted and, with clearRes, the
        /// unused resources dropped) and loads the scene object name (a view in the data folder);
        /// then OnEnterScene and OnDynamicLoadedOk. Children named "BornPoint..." are the born points.
        /// A scene that is not there is not entered: a warning, and neither event.
        /// </summary>
        public void LoadScene(string name, string navmesh = "", bool withDetour = true, bool clearRes = true)
        {
            if (sceneRoot != null || sceneName != null)
                LeaveScene(clearRes);
            sceneName = name;
            MURoot.ResMgr.GetScene(name, () => MURoot.ResMgr.GetAsset(name, OnSceneLoaded, LoadPriority.Scene, ECacheType.Normal));
        }

        void LeaveScene(bool clearRes)
        {
            if (OnLeaveScene != null)
                OnLeaveScene();
            foreach (Entity e in entities.Values.ToArray())
                DelEntity(e);
            ClearTempTerrain();
            if (sceneRoot != null)
                MURoot.ResMgr.ReleaseAsset(sceneName, sceneRoot);
            sceneRoot = null;
            sceneName = null;
            bornPoints.Clear();
            tiles.Clear();
            lightmapChanger = null;
            if (clearRes)
                MURoot.ResMgr.ForceGCCache();
        }

        void OnSceneLoaded(string name, Object obj)
        {
            if (name != sceneName)
            {
                MURoot.ResMgr.ReleaseAsset(name, obj);
                return;
            }
            sceneRoot = obj as GameObject;
            if (sceneRoot == null)
            {
                Debug.LogWarning("scene not loaded: " + name);
                if (obj != null)
                    MURoot.ResMgr.ReleaseAsset(name, obj);
                sceneName = null;
                return;
            }
            foreach (Transform t in sceneRoot.GetComponentsInChildren<Transform>(true))
                if (t.name.StartsWith("BornPoint"))
                    bornPoints.Add(t.position);
            if (OnEnterScene != null)
                OnEnterScene();
            if (OnDynamicLoadedOk != null)
                OnDynamicLoadedOk();
        }

        public void PreLoadScene(string name)
        {
            MURoot.ResMgr.PreloadScene(name, null);
        }

        public Vector3 GetBornPoint(int ind = 0)
        {
            return ind >= 0 && ind < bornPoints.Count ? bornPoints[ind] : Vector3.zero;
        }

        /// <summary>
        /// Loads the ground along the path (the terrain chunk views "TempTerrain" names there, if
        /// any) and calls back when it is in place.
        /// </summary>
        public void ShowTempTerrainAt(List<Vector3> path, Action onLoaded)
        {
            ClearTempTerrain();
            MURoot.ResMgr.GetAsset("TempTerrain", (name, obj) =>
            {
                GameObject go = obj as GameObject;
                if (go != null && path != null && path.Count > 0)
                {
                    go.transform.position = path[0];
                    tempTerrain.Add(go);
                }
                else if (obj != null)
                    MURoot.ResMgr.ReleaseAsset(name, obj);
                if (onLoaded != null)
                    onLoaded();
            }, LoadPriority.High, ECacheType.Normal);
        }

        public void ClearTempTerrain()
        {
            foreach (GameObject go in tempTerrain)
                MURoot.ResMgr.ReleaseAsset("TempTerrain", go);
            tempTerrain.Clear();
        }

        #endregion

        #region ground and walking

        /// <summary>Puts pos on the ground under (or over) it; false when there is no ground. Triggers
        /// (the actors' colliders) are not ground.</summary>
        public bool CheckPositonByRayCast(ref Vector3 pos, int layerMask)
        {
            RaycastHit hit;
            if (!Physics.Raycast(new Vector3(pos.x, pos.y + RayHeight, pos.z), Vector3.down, out hit, RayHeight * 2f, layerMask, QueryTriggerInteraction.Ignore))
                return false;
            pos.y = hit.point.y;
            return true;
        }

        public float GetHeight(Vector3 pos, int layerMask)
        {
            CheckPositonByRayCast(ref pos, layerMask);
            return pos.y;
        }

        public float GetDetourHeight(IDetourSender sender, Vector3 pos)
        {
            return GetHeight(pos, Physics.DefaultRaycastLayers);
        }

        /// <summary>The ground point under the screen point.</summary>
        public bool GetIntersectTerrainPos(Vector3 screenPos, ref Vector3 terrainPos)
        {
            Camera cam = Camera != null ? Camera.Camera : null;
            if (cam == null)
                return false;
            Vector3 normal = Vector3.up;
            return GetIntersectTerrainPos(cam.ScreenPointToRay(screenPos), ref terrainPos, ref normal, 10000f);
        }

        public void AddTileData(TileData tile)
        {
            if (tile != null)
                tiles.Add(tile);
        }

        public void ClearTileData()
        {
            tiles.Clear();
        }

        /// <summary>The walk flags of the areas that hold the point (x and z).</summary>
        public int GetPositionFlags(Vector3 pos)
        {
            int flags = 0;
            foreach (TileData t in tiles)
                if (t.Area.Contains(new Vector2(pos.x, pos.z)))
                    flags |= t.Flags;
            return flags;
        }

        public bool IsPositionWalkable(IDetourSender sender, Vector3 point)
        {
            MUActorEntity actor = sender as MUActorEntity;
            int flags = GetPositionFlags(point);
            if (actor != null && tiles.Count > 0 && (flags & actor.GetMotionAilityFlags()) == 0)
                return false;
            return CheckPositonByRayCast(ref point, Physics.DefaultRaycastLayers) || tiles.Count == 0;
        }

        /// <summary>
        /// The way from start to end for the sender: the two ends put on the ground, stopping dis
        /// short of the end. Gives the number of points, 0 when the end can't be walked on.
        /// </summary>
        public int GetPath(Vector3 start, Vector3 end, out List<Vector3> path, IDetourSender sender, float dis = 0)
        {
            path = new List<Vector3>();
            if (!IsPositionWalkable(sender, end))
                return 0;
            CheckPositonByRayCast(ref start, Physics.DefaultRaycastLayers);
            CheckPositonByRayCast(ref end, Physics.DefaultRaycastLayers);
            Vector3 d = end - start;
            if (dis > 0f && d.magnitude > dis)
                end -= d.normalized * dis;
            else if (dis > 0f)
                end = start;
            path.Add(start);
            path.Add(end);
            return path.Count;
        }

        public int GetPathsNew(Vector3 start, Vector3 end, out List<Vector3> path, IDetourSender sender)
        {
            return GetPath(start, end, out path, sender, 0f);
        }

        /// <summary>The way from start to end for walkers with the flag (two points, or none); gives the number of points.</summary>
        public int GetFlagPath(Vector3 start, Vector3 end, out List<Vector3> path, int flag)
        {
            path = new List<Vector3>();
            if (tiles.Count > 0 && (GetPositionFlags(end) & flag) == 0)
                return 0;
            path.Add(start);
            path.Add(end);
            return path.Count;
        }

        /// <summary>The first hit between start and end; false (cast at end) when there is none.</summary>
        public bool GetRaycast(IDetourSender sender, Vector3 start, Vector3 end, out Vector3 cast, out Vector3 normal)
        {
            RaycastHit hit;
            Vector3 d = end - start;
            if (d.sqrMagnitude > 0f && Physics.Raycast(start, d.normalized, out hit, d.magnitude))
            {
                cast = hit.point;
                normal = hit.normal;
                return true;
            }
            cast = end;
            normal = Vector3.up;
            return false;
        }

        #endregion

        #region weather, music, light

        /// <summary>The scene's WeatherManager turns to rain over t seconds.</summary>
        public void OpenRain(float t)
        {
            WeatherManager.OpenRain(t);
        }

        /// <summary>The scene's WeatherManager runs one rain cycle, as it runs one for t1 and t2.</summary>
        public void OpenRain(float t1, float t2)
        {
            WeatherManager.OpenRain(t1, t2);
        }

        public void CloseRain()
        {
            WeatherManager.CloseRain();
        }

        public void AddBackgroundMusic(string name)
        {
            RemoveBackgroundMusic();
            bgm = MURoot.MUAudioMgr.AddMainSound(name, true, false, AudioType.BGM, false, false);
        }

        public void RemoveBackgroundMusic()
        {
            if (bgm != null)
                MURoot.MUAudioMgr.RemoveSound(bgm, true);
            bgm = null;
        }

        /// <summary>The loaded scene's LightmapChanger (else the first one in the world).</summary>
        public LightmapChanger GetLightmapChanger()
        {
            if (lightmapChanger == null && sceneRoot != null)
                lightmapChanger = sceneRoot.GetComponentInChildren<LightmapChanger>(true);
            if (lightmapChanger == null)
                lightmapChanger = Object.FindObjectOfType<LightmapChanger>();
            return lightmapChanger;
        }

        /// <summary>
        /// With bChange, starts the blend to the other period's lightmaps and moves it to
        /// fDesPercent over fTotalTime (at once for no time); without, ends the blend, which
        /// commits the period it was heading toward.
        /// </summary>
        public void SetLMBeginChange(bool bChange, float fDesPercent, float fTotalTime)
        {
            LightmapChanger lc = GetLightmapChanger();
            if (lc == null)
                return;
            lc.StartChange = bChange;
            lmTarget = fDesPercent;
            if (!bChange || fTotalTime <= 0f)
            {
                if (bChange)
                    lc.Percent = fDesPercent;
                lmChanging = false;
                return;
            }
            lmSpeed = Mathf.Abs(fDesPercent - lc.Percent) / fTotalTime;
            lmChanging = true;
        }

        #endregion
    }
}
