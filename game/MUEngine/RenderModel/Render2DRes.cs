using System;
using UnityEngine;
using PelvaVio;
using Object = UnityEngine.Object;

namespace MUEngine.RenderModel
{
    /// <summary>
    /// A model or an effect shown in the UI: it stands on a stage of its own far from the scene,
    /// in front of an orthographic camera that draws it into RenderTexture (width x height). The
    /// camera shows cameraSize world units above and below its centre; the thing shown faces the
    /// camera and can be moved relative to the centre. Load either loads the prefab pname (the
    /// entity is then deleted with the resource) or moves a loaded entity e onto the stage.
    /// </summary>
    public class Render2DRes
    {
        const float StageDistance = 10f;
        static int stages;

        GameObject stage;
        Camera camera;
        bool ownEntity;
        Vector2 relativePos;

        public Action OnLoadComplete;
        public bool LoadComplete { get; private set; }
        /// <summary>Set by the UI once it has framed what is shown.</summary>
        public bool SetComplete { get; set; }
        public RenderTexture RenderTexture { get; private set; }
        public Entity Entity { get; private set; }
        public GameObject GameObject { get { return Entity != null ? Entity.GameObject : null; } }
        /// <summary>The actor seated on the shown model (SetHumanRidingEntity).</summary>
        public LuaMUActorEntity HumanRidingEntity { get; private set; }

        /// <summary>The rotation that turns what is shown towards the camera.</summary>
        protected static readonly Quaternion Facing = Quaternion.Euler(0f, 180f, 0f);

        public void Load(string pname, Entity e, int width, int height, float cameraSize)
        {
            int n = ++stages;
            stage = new GameObject("Render2DStage" + n);
            stage.transform.position = new Vector3(-10000f - 100f * n, -10000f, 0f);
            Object.DontDestroyOnLoad(stage);
            camera = stage.AddComponent<Camera>();
            camera.orthographic = true;
            camera.orthographicSize = cameraSize;
            camera.clearFlags = CameraClearFlags.SolidColor;
            camera.backgroundColor = new Color(0f, 0f, 0f, 0f);
            camera.nearClipPlane = 0.1f;
            camera.farClipPlane = StageDistance * 2f;
            RenderTexture = new RenderTexture(width, height, 24);
            camera.targetTexture = RenderTexture;
            Render2DCameraMgr.Instance.Add(camera);
            stage.AddComponent<Stage>().res = this;

            ownEntity = e == null;
            Entity = e ?? NewEntity(pname);
            Entity.Rotation = Facing;
            Place();
            if (Entity.GameObject != null)
                Loaded();
            else
            {
                Entity.OnLoadResource += Loaded;
                Entity.Load();
            }
        }

        /// <summary>The entity that shows the prefab.</summary>
        protected virtual Entity NewEntity(string pname)
        {
            return MURoot.Scene.AddEntity(pname);
        }

        void Loaded()
        {
            Entity.OnLoadResource -= Loaded;
            if (stage == null)
                return;
            Place();
            LoadComplete = true;
            if (OnLoadComplete != null)
                OnLoadComplete();
        }

        void Place()
        {
            Entity.Position = stage.transform.position + Vector3.forward * StageDistance + new Vector3(relativePos.x, relativePos.y, 0f);
        }

        public void SetCameraSize(float size)
        {
            if (camera != null)
                camera.orthographicSize = size;
        }

        public void SetEntityRelativePos(Vector2 pos)
        {
            relativePos = pos;
            if (Entity != null && stage != null)
                Place();
        }

        /// <summary>Seats the actor on the shown model at the bind point (it stays the script's).</summary>
        public void SetHumanRidingEntity(LuaMUActorEntity actor, string bindPoint)
        {
            if (HumanRidingEntity != null)
                Entity.RemoveAttach(HumanRidingEntity.CSEntity, true);
            HumanRidingEntity = actor;
            if (actor != null)
                Entity.AddAttach(actor.CSEntity, bindPoint, false);
        }

        /// <summary>Per frame while shown.</summary>
        protected virtual void Update() { }

        public void Dispose()
        {
            if (stage == null)
                return;
            Render2DCameraMgr.Instance.Remove(camera);
            Object.Destroy(stage);
            stage = null;
            camera.targetTexture = null;
            RenderTexture.Release();
            if (HumanRidingEntity != null)
                Entity.RemoveAttach(HumanRidingEntity.CSEntity, true);
            HumanRidingEntity = null;
            Entity.OnLoadResource -= Loaded;
            if (ownEntity)
                MURoot.Scene.DelEntity(Entity);
            LoadComplete = false;
        }

        class Stage : MonoBehaviour
        {
            public Render2DRes res;

            void Update()
            {
                if (res.LoadComplete)
                    res.Update();
            }
        }
    }

    /// <summary>
    /// An effect shown in the UI: played PlayCount times (0: on and on), then stopped and, with
    /// AutoHide, hidden; SetDirty plays it again from the start.
    /// </summary>
    public class Render2DEffect : Render2DRes
    {
        int playCount;
        bool autoHide;
        float playEnd = -1f;

        public void SetScale(float scale)
        {
            Entity.Scale = Vector3.one * scale;
        }

        public void SetPlayCount(int count)
        {
            playCount = count;
            SetDirty();
        }

        public void SetAutoHide(bool hide)
        {
            autoHide = hide;
        }

        public void SetDirty()
        {
            if (GameObject == null)
                return;
            Entity.Visible = true;
            float length = 0f;
            foreach (ParticleSystem ps in GameObject.GetComponentsInChildren<ParticleSystem>(true))
            {
                ps.Clear();
                ps.Play();
                length = Mathf.Max(length, ps.duration);
            }
            playEnd = playCount > 0 ? Time.time + playCount * length : -1f;
        }

        protected override void Update()
        {
            if (playEnd < 0f || Time.time < playEnd)
                return;
            playEnd = -1f;
            foreach (ParticleSystem ps in GameObject.GetComponentsInChildren<ParticleSystem>(true))
                ps.Stop();
            if (autoHide)
                Entity.Visible = false;
        }
    }
}
