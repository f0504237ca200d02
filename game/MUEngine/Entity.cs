/*
 * Represents objects of the scene loaded from named prefabs through MURoot.ResMgr, and the
 * shader-swap description MaterialEffectInfo they use. An Entity keeps its transform, visibility,
 * layer, shadow, shader, collider and speed settings in fields while it has no GameObject, and
 * writes them through once it has one. OnLoaded replays those settings in a fixed order and places
 * attachments, then raises the subclass hook and the load events. Attachment links are kept on
 * both sides: the child records its owner and bind point, and the owner lists the children it
 * owns, which Delete and Unload walk. A small velocity model, fed by the force methods, moves the
 * entity each Update under gravity and drag until it lands.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using Object = UnityEngine.Object;

namespace MUEngine
{
    /// <summary>
    /// Compared numerically in ReplaceShader: a swap with a lower Priority than the current swap is
    /// dropped, and an equal one replaces it.
    /// </summary>
    public enum EShaderPriority
    {
        CommonEffect = 0,
    }

    /// <summary>
    /// A shader swap on an entity's materials ("all" materials, or those whose name contains
    /// materialName), with the parameters to set on them.
    /// </summary>
    public class MaterialEffectInfo
    {
        /// <summary>
        /// Looked up with Shader.Find when the swap is applied; if nothing is found, the materials
        /// keep their shader but still get the parameters.
        /// </summary>
        public string shaderName;
        public string name;
        /// <summary>
        /// "all", null or empty selects every material; any other value keeps only materials whose
        /// name contains it, e.g. "Body" matches "Body_01 (Instance)".
        /// </summary>
        public string materialName;
        public bool bTransparent;
        public EShaderPriority Priority;
        /// <summary>
        /// Written with Material.SetFloat on each chosen material after the shader is set, keyed by
        /// shader property name; a null dictionary is skipped, and the colour map works the same
        /// way with SetColor.
        /// </summary>
        public Dictionary<string, float> materialFloatParamDic;
        public Dictionary<string, Color> materialColorParamDic;
    }

    /// <summary>
    /// A named resource loaded through the resource manager at a priority.
    /// </summary>
    public class ObjectRes
    {
        public string Name { get; set; }
        public LoadPriority Priority { get; set; }

        /// <summary>
        /// Does nothing here; Entity overrides Load and Reload to fetch its prefab through
        /// MURoot.ResMgr.
        /// </summary>
        public virtual void Load() { }

        public virtual void Reload() { }
    }

    /// <summary>
    /// A resource that becomes a GameObject in the scene once it is loaded.
    /// </summary>
    public class GameObjectRes : ObjectRes
    {
        /// <summary>
        /// Null until a load completes and again after Unload; Entity treats null as "not loaded"
        /// throughout.
        /// </summary>
        public GameObject GameObject { get; protected set; }
    }

    /// <summary>
    /// An object of the scene, made from a prefab by Load. Its transform, visibility, layer and
    /// attachments can be set before the prefab is there; they are applied when it arrives, and
    /// then OnLoadResource and OnLoadResourceInfo are raised. A prefab that is not there leaves
    /// the entity not loaded (no object, no events), with a warning.
    /// </summary>
    public class Entity : GameObjectRes
    {
        /// <summary>
        /// Shared counter behind ID: it is pre-incremented, so the first entity gets 1, and never
        /// decremented, so IDs are not reused while the program runs.
        /// </summary>
        static int nextID;

        public int ID { get; private set; }
        /// <summary>
        /// Delete casts this to ILuaEntity, clears it, then calls Destroy on it.
        /// </summary>
        public object LuaHandle { get; set; }
        /// <summary>
        /// Both load events fire at the end of every successful OnLoaded, so a Reload raises them
        /// again.
        /// </summary>
        public Action OnLoadResource;
        public Action<Entity> OnLoadResourceInfo;

        /// <summary>
        /// Cached state: while GameObject is null, the properties read and write these fields, and
        /// OnLoaded copies them onto the new object. The setters keep writing them after load, so a
        /// Reload restores the last values set.
        /// </summary>
        protected Vector3 position;
        protected Quaternion rotation = Quaternion.identity;
        Vector3 scale = Vector3.one;
        Transform parent;
        /// <summary>
        /// -1 means no layer was set, and OnLoaded then leaves the prefab's own layer.
        /// </summary>
        int layer = -1;
        bool visible = true;
        bool renderVisible = true;
        ShadowLevel shadowLevel = ShadowLevel.Default;
        /// <summary>
        /// True while an asynchronous GetAsset is outstanding; it makes a second Load, or the Load
        /// inside Reload, do nothing until OnLoaded runs.
        /// </summary>
        bool loading;
        /// <summary>
        /// Once set it stays set: Load refuses to start, and an OnLoaded that arrives late only
        /// releases what it was given.
        /// </summary>
        internal bool Deleted { get; private set; }
        internal float LifeTime = -1f;

        /// <summary>
        /// Where this entity hangs: attachPoint wins when set, otherwise the bind name is looked up
        /// on attachOwner. attaches lists the entities this one owns and deletes with itself;
        /// followers attached with add false are not in it.
        /// </summary>
        Entity attachOwner;
        string attachBind;
        Transform attachPoint;
        readonly List<Entity> attaches = new List<Entity>();

        MaterialEffectInfo shaderInfo;
        /// <summary>
        /// First-seen shader per material instance, filled by ReplaceShader and
        /// RecordOriginalShader and emptied by RestoreShaders. Later swaps never overwrite an
        /// entry, so a restore goes back to the shader from before the first recorded swap.
        /// </summary>
        readonly Dictionary<Material, Shader> originalShaders = new Dictionary<Material, Shader>();

        bool paused;
        float speed = 1f;

        /// <summary>
        /// Pushed motion: velocity is in units per second, drag is a per-second slowdown factor,
        /// and enablePhysics decides whether Update runs CalcPhysices.
        /// </summary>
        Vector3 velocity;
        float drag = 1.8f;
        bool enablePhysics;
        bool enableCollid = true;

        public Entity()
        {
            ID = ++nextID;
            Priority = LoadPriority.Normal;
        }

        /// <summary>
        /// Null while not loaded, unlike Position and the others, which fall back to their cached
        /// fields.
        /// </summary>
        public Transform Transform { get { return GameObject != null ? GameObject.transform : null; } }

        public virtual Vector3 Position
        {
            // Once loaded, the getter reads the live transform, which may have moved through
            // parenting or attachment away from the cached field; the field only changes through
            // this setter.
            get { return GameObject != null ? GameObject.transform.position : position; }
            set { position = value; if (GameObject != null) GameObject.transform.position = value; }
        }

        public virtual Quaternion Rotation
        {
            get { return GameObject != null ? GameObject.transform.rotation : rotation; }
            set { rotation = value; if (GameObject != null) GameObject.transform.rotation = value; }
        }

        public Vector3 Scale
        {
            get { return GameObject != null ? GameObject.transform.localScale : scale; }
            set { scale = value; if (GameObject != null) GameObject.transform.localScale = value; }
        }

        /// <summary>Turns the entity by angle degrees about its own axis.</summary>
        public void Rotate(Vector3 axis, float angle)
        {
            // Multiplying on the right turns about the entity's local axis: Rotate(Vector3.up, 90)
            // yaws it 90 degrees whichever way it faces.
            Rotation = Rotation * Quaternion.AngleAxis(angle, axis);
        }

        /// <summary>The box around the entity's renderers (its position when it has none).</summary>
        public Bounds Bound
        {
            get
            {
                // Starts as a zero-size box at Position that the first renderer replaces, so
                // Position only counts when there are no renderers. This GetComponentsInChildren
                // call skips renderers on inactive objects.
                var b = new Bounds(Position, Vector3.zero);
                bool any = false;
                if (GameObject != null)
                    foreach (Renderer r in GameObject.GetComponentsInChildren<Renderer>())
                    {
                        if (any) b.Encapsulate(r.bounds); else b = r.bounds;
                        any = true;
                    }
                return b;
            }
        }

        /// <summary>The direction the entity faces.</summary>
        public Vector3 Orientation
        {
            get { return Rotation * Vector3.forward; }
            // Vectors of near-zero length are ignored, since LookRotation needs a direction.
            set { if (value.sqrMagnitude > 1e-8f) Rotation = Quaternion.LookRotation(value); }
        }

        public Transform Parent
        {
            get { return GameObject != null ? GameObject.transform.parent : parent; }
            // Assigning transform.parent keeps the object's world position in Unity, so
            // reparenting does not move it on screen.
            set { parent = value; if (GameObject != null) GameObject.transform.parent = value; }
        }

        public int Layer
        {
            get { return GameObject != null ? GameObject.layer : layer; }
            // Stored first, so an entity that is not loaded yet gets the layer in OnLoaded.
            set { layer = value; if (GameObject != null) GameObjectUtil.SetLayer(GameObject, value, true); }
        }

        public bool Visible
        {
            get { return visible; }
            // Deactivates the whole object, with its scripts and children, unlike RenderVisible.
            set { visible = value; if (GameObject != null) GameObject.SetActive(value); }
        }

        /// <summary>Draws the entity or not, leaving it active.</summary>
        public bool RenderVisible
        {
            get { return renderVisible; }
            // Applies to every renderer in the hierarchy, inactive ones included; renderers added
            // after this call are not touched until the next call or load.
            set { renderVisible = value; ApplyRenderers(); }
        }

        /// <summary>
        /// Switching it off also zeroes velocity, so switching it back on does not resume the old
        /// push; any AddVelocity switches it on again.
        /// </summary>
        public bool EnablePhysics { get { return enablePhysics; } set { enablePhysics = value; if (!value) velocity = Vector3.zero; } }

        public bool EnableCollid
        {
            get { return enableCollid; }
            set
            {
                enableCollid = value;
                // Covers inactive colliders too. OnLoaded reapplies only a false value, and
                // otherwise leaves the prefab's colliders as they are.
                if (GameObject != null)
                    foreach (Collider c in GameObject.GetComponentsInChildren<Collider>(true))
                        c.enabled = value;
            }
        }

        #region loading

        public override void Load()
        {
            // A second Load is ignored while loaded, while a load is pending and after Delete.
            if (GameObject != null || loading || Deleted)
                return;
            if (string.IsNullOrEmpty(Name))
            {
                // With no name there is nothing to fetch: an empty GameObject named after the ID
                // goes straight to OnLoaded, synchronously, and Unload later destroys it instead
                // of releasing it.
                OnLoaded(null, new GameObject("Entity" + ID));
                return;
            }
            loading = true;
            // Asynchronous: OnLoaded runs when the resource manager has the asset, possibly after
            // Delete, which OnLoaded checks.
            MURoot.ResMgr.GetAsset(Name, OnLoaded, Priority);
        }

        public override void Reload()
        {
            // If a load is still pending, Unload finds no object and Load returns on the loading
            // flag, so the pending load simply completes.
            Unload();
            Load();
        }

        void Unload()
        {
            if (GameObject == null)
                return;
            // Attached objects are unparented first, so releasing or destroying this object does
            // not take their objects with it; the attaches list itself is kept, so OnLoaded can
            // place them again.
            foreach (Entity a in attaches)
                if (a.GameObject != null)
                    a.GameObject.transform.parent = null;
            // Shaders are restored before the object is handed back, and originalShaders is
            // emptied, so a new object's materials are recorded afresh.
            RestoreShaders();
            if (!string.IsNullOrEmpty(Name))
                MURoot.ResMgr.ReleaseAsset(Name, GameObject);
            else
                Object.Destroy(GameObject);
            // The cached fields survive, so the next Load reapplies position, visibility and the
            // rest.
            GameObject = null;
        }

        void OnLoaded(string name, Object obj)
        {
            loading = false;
            // Deleted before the asset arrived: the asset is handed back at once and the entity
            // stays empty.
            if (Deleted)
            {
                if (obj != null)
                    MURoot.ResMgr.ReleaseAsset(name, obj);
                return;
            }
            GameObject go = obj as GameObject;
            // Not a GameObject: the asset is released and a warning logged, with GameObject still
            // null; loading is already false, so Load may be called again.
            if (go == null)
            {
                if (obj != null)
                    MURoot.ResMgr.ReleaseAsset(name, obj);
                Debug.LogWarning("model not loaded: " + name);
                return;
            }
            GameObject = go;
            Transform t = go.transform;
            // An attached entity takes its place from its owner, and its own parent, position and
            // rotation fields are not applied. If the owner is not loaded yet, PlaceOnOwner finds
            // no point, and the owner's OnLoaded places it later.
            if (attachOwner != null)
                PlaceOnOwner();
            else
            {
                t.parent = parent;
                t.position = position;
                t.rotation = rotation;
            }
            // Scale is applied in both branches; PlaceOnOwner sets only local position and
            // rotation.
            t.localScale = scale;
            if (layer >= 0)
                GameObjectUtil.SetLayer(go, layer, true);
            go.SetActive(visible);
            ApplyRenderers();
            // Default is skipped, so the prefab keeps its own shadow modes unless a level was
            // asked for.
            if (shadowLevel != ShadowLevel.Default)
                SetShadowLevel(shadowLevel);
            // Reapplies a swap requested before loading or kept from before a Reload; a callback
            // waiting in shaderDone runs now.
            if (shaderInfo != null)
                ReplaceShader(shaderInfo);
            if (!enableCollid)
                EnableCollid = false;
            // Children that finished loading before this owner sit unparented until this point.
            foreach (Entity a in attaches)
                if (a.GameObject != null)
                    a.PlaceOnOwner();
            // Skipped at normal speed, so animators and particles keep their prefab settings.
            if (paused || speed != 1f)
                ApplySpeed();
            // The subclass hook runs first, then the two events, so handlers see a fully prepared
            // object.
            OnResourceLoaded();
            if (OnLoadResource != null)
                OnLoadResource();
            if (OnLoadResourceInfo != null)
                OnLoadResourceInfo(this);
        }

        /// <summary>Called once the prefab is in place, before the load events.</summary>
        protected virtual void OnResourceLoaded() { }

        /// <summary>
        /// Removes the entity from the scene: its object is released (destroyed), and its
        /// attachments with it; its Lua handle is destroyed and let go.
        /// </summary>
        internal virtual void Delete()
        {
            // Deleting twice does nothing.
            if (Deleted)
                return;
            Deleted = true;
            ILuaEntity handle = LuaHandle as ILuaEntity;
            // LuaHandle is cleared before Destroy runs, so anything reading it during Destroy sees
            // null.
            LuaHandle = null;
            if (handle != null)
                handle.Destroy();
            if (attachOwner != null)
                attachOwner.attaches.Remove(this);
            // A copy is iterated because deleting a child can remove it from attaches, as a
            // child's own Delete does through its attachOwner.
            foreach (Entity a in attaches.ToArray())
                MURoot.Scene.DelEntity(a);
            attaches.Clear();
            // Unload comes last, after the attachments are gone.
            Unload();
        }

        #endregion

        #region attachments

        /// <summary>
        /// The child transform of that name (searched through the whole hierarchy); "self", or a
        /// name not found, gives null except "self", which gives the entity's own transform.
        /// </summary>
        public Transform GetBindPoint(string name)
        {
            if (GameObject == null)
                return null;
            if (string.IsNullOrEmpty(name))
                return GameObject.transform;
            // Depth-first search, parents before children, the root included; the first transform
            // whose name matches exactly wins.
            Transform t = Find(GameObject.transform, name);
            // "self" falls back to the root only when no transform is actually named "self".
            if (t == null && name == "self")
                t = GameObject.transform;
            return t;
        }

        /// <summary>
        /// GetChild also returns inactive children, so hidden bind points are found.
        /// </summary>
        static Transform Find(Transform t, string name)
        {
            if (t.name == name)
                return t;
            for (int i = 0; i < t.childCount; i++)
            {
                Transform r = Find(t.GetChild(i), name);
                if (r != null)
                    return r;
            }
            return null;
        }

        /// <summary>Makes the entity for an attachment loaded by name.</summary>
        protected virtual Entity NewAttach(string name)
        {
            // MUActorEntity overrides this to create actors.
            return MURoot.Scene.AddEntity(name);
        }

        public Entity AddAttach(string name, string bd)
        {
            // Attached before Load, so OnLoaded already knows its owner and places it on the bind
            // point.
            Entity e = NewAttach(name);
            AddAttach(e, bd);
            e.Load();
            return e;
        }

        public Entity AddAttach(string name, Transform tm)
        {
            Entity e = NewAttach(name);
            AddAttach(e, tm);
            e.Load();
            return e;
        }

        public void AddAttach(Entity attach, string bd)
        {
            AddAttach(attach, bd, true);
        }

        /// <summary>
        /// Hangs the entity on the bind point; with add false it only follows the point, without
        /// counting as this entity's attachment (it stays when this one is deleted).
        /// </summary>
        public void AddAttach(Entity attach, string bd, bool add)
        {
            if (attach == null || attach == this)
                return;
            Attach(attach, bd, null, add);
        }

        public void AddAttach(Entity attach, Transform tm)
        {
            if (attach == null || attach == this)
                return;
            Attach(attach, null, tm, true);
        }

        void Attach(Entity attach, string bd, Transform tm, bool add)
        {
            // Moving an attachment first takes it out of its previous owner's list, so
            // re-attaching to the same owner with add false also drops it from this list.
            if (attach.attachOwner != null)
                attach.attachOwner.attaches.Remove(attach);
            attach.attachOwner = this;
            attach.attachBind = bd;
            attach.attachPoint = tm;
            // Contains keeps the list free of duplicates when the same entity is attached twice.
            if (add && !attaches.Contains(attach))
                attaches.Add(attach);
            // If either side is not loaded yet, the OnLoaded of whichever loads later does the
            // placing.
            if (attach.GameObject != null && GameObject != null)
                attach.PlaceOnOwner();
        }

        void PlaceOnOwner()
        {
            // Precondition: GameObject and attachOwner are set. The point is chosen in this order:
            // explicit transform, then bind name, then the owner's root; if the owner has no
            // object either, nothing is done.
            Transform point = attachPoint != null ? attachPoint : attachOwner.GetBindPoint(attachBind);
            if (point == null)
                point = attachOwner.Transform;
            if (point == null)
                return;
            Transform t = GameObject.transform;
            // SetParent with false keeps the local values, which are then zeroed so the entity
            // sits exactly on the point; its localScale is left as it is.
            t.SetParent(point, false);
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
        }

        public Entity GetAttchById(int id)
        {
            // Searches only owned attachments, not followers attached with add false.
            return attaches.Find(a => a.ID == id);
        }

        /// <summary>Takes the attachment off; it is deleted unless noDelete.</summary>
        public void RemoveAttach(Entity attach, bool noDelete = false)
        {
            if (attach == null)
                return;
            // Removed from this list even when another owner holds it; its transform is
            // unparented, keeping its world position, only when this entity is its owner.
            attaches.Remove(attach);
            if (attach.attachOwner == this)
            {
                attach.attachOwner = null;
                attach.attachPoint = null;
                if (attach.GameObject != null)
                    attach.GameObject.transform.parent = null;
            }
            // By default the attachment is deleted through the scene.
            if (!noDelete)
                MURoot.Scene.DelEntity(attach);
        }

        protected IEnumerable<Entity> Attaches { get { return attaches; } }

        #endregion

        #region render

        void ApplyRenderers()
        {
            if (GameObject == null)
                return;
            foreach (Renderer r in GameObject.GetComponentsInChildren<Renderer>(true))
                r.enabled = renderVisible;
        }

        /// <summary>
        /// Stored even when not loaded and applied by OnLoaded. Every level other than None turns
        /// casting On; Default is only stored.
        /// </summary>
        public void SetShadowLevel(ShadowLevel level)
        {
            shadowLevel = level;
            if (GameObject == null || level == ShadowLevel.Default)
                return;
            foreach (Renderer r in GameObject.GetComponentsInChildren<Renderer>(true))
                r.shadowCastingMode = level == ShadowLevel.None ? ShadowCastingMode.Off : ShadowCastingMode.On;
        }

        public ShadowLevel GetShadowLevel()
        {
            return shadowLevel;
        }

        /// <summary>
        /// Swaps the shader of the chosen materials and sets the parameters; a swap of lower
        /// priority than the current one is ignored. onReplaced runs once the swap is made (when
        /// the entity is loaded).
        /// </summary>
        public void ReplaceShader(MaterialEffectInfo info, Action onReplaced = null)
        {
            if (info == null)
                return;
            // An equal priority replaces the current swap, and passing the current info again
            // reapplies it; e.g. with both at CommonEffect (0), the new one wins.
            if (shaderInfo != null && shaderInfo != info && info.Priority < shaderInfo.Priority)
                return;
            shaderInfo = info;
            // Only the latest callback is kept; it waits in shaderDone while the entity is not
            // loaded.
            if (onReplaced != null)
                shaderDone = onReplaced;
            if (GameObject == null)
                return;
            Shader shader = Shader.Find(info.shaderName);
            // Renderer.materials gives this renderer's own material instances, so the changes do
            // not reach other objects that share the material asset.
            foreach (Renderer r in GameObject.GetComponentsInChildren<Renderer>(true))
                foreach (Material m in r.materials)
                {
                    if (m == null || (info.materialName != "all" && !string.IsNullOrEmpty(info.materialName) && !m.name.Contains(info.materialName)))
                        continue;
                    if (!originalShaders.ContainsKey(m))
                        originalShaders[m] = m.shader;
                    if (shader != null)
                        m.shader = shader;
                    if (info.materialFloatParamDic != null)
                        foreach (var kv in info.materialFloatParamDic)
                            m.SetFloat(kv.Key, kv.Value);
                    if (info.materialColorParamDic != null)
                        foreach (var kv in info.materialColorParamDic)
                            m.SetColor(kv.Key, kv.Value);
                }
            // Cleared before the call, so a callback that triggers another ReplaceShader does not
            // run twice.
            Action done = shaderDone;
            shaderDone = null;
            if (done != null)
                done();
        }

        Action shaderDone;

        /// <summary>Gives the materials back their own shaders.</summary>
        public void OriginalShader()
        {
            // Clearing shaderInfo also stops OnLoaded from reapplying the swap after a Reload.
            shaderInfo = null;
            RestoreShaders();
        }

        /// <summary>Remembers the materials' shaders as they are now, for OriginalShader.</summary>
        public void RecordOriginalShader()
        {
            if (GameObject == null)
                return;
            foreach (Renderer r in GameObject.GetComponentsInChildren<Renderer>(true))
                foreach (Material m in r.materials)
                    if (m != null && !originalShaders.ContainsKey(m))
                        originalShaders[m] = m.shader;
        }

        public bool IsOriginalShader()
        {
            return shaderInfo == null;
        }

        void RestoreShaders()
        {
            // Destroyed materials compare equal to null in Unity and are skipped.
            foreach (var kv in originalShaders)
                if (kv.Key != null)
                    kv.Key.shader = kv.Value;
            originalShaders.Clear();
        }

        #endregion

        #region playback

        public void Pause()
        {
            paused = true;
            ApplySpeed();
        }

        public void Restart()
        {
            paused = false;
            ApplySpeed();
        }

        public void SetSpeed(float value)
        {
            speed = value;
            ApplySpeed();
        }

        /// <summary>
        /// 0 while paused, otherwise the set speed; ApplySpeed gives this value to animators.
        /// </summary>
        protected float PlaySpeed { get { return paused ? 0f : speed; } }

        protected virtual void ApplySpeed()
        {
            if (GameObject == null)
                return;
            foreach (Animator a in GameObject.GetComponentsInChildren<Animator>(true))
                a.speed = PlaySpeed;
            foreach (ParticleSystem p in GameObject.GetComponentsInChildren<ParticleSystem>(true))
            {
                var main = p.main;
                // Particles keep the set speed in simulationSpeed. Pausing uses Pause instead, and
                // Play resumes only systems that are not already playing. The false arguments
                // leave children out, since the loop visits each system anyway.
                main.simulationSpeed = speed;
                if (paused)
                    p.Pause(false);
                else if (!p.isPlaying)
                    p.Play(false);
            }
        }

        #endregion

        #region physics

        /// <summary>
        /// Pushes the entity: vertical upwards and horizon along the local direction, for a body
        /// of that mass slowed by drag.
        /// </summary>
        public void ApplyForce(float vertical, float horizon, Vector3 localForceDir, float mass = 2.0f, float drag = 1.8f)
        {
            // The local direction is turned into world space and flattened, so only its horizontal
            // part counts. Example: facing +Z, localForceDir forward, horizon 4, vertical 6 and
            // mass 2 add a velocity of (0, 3, 2).
            Vector3 dir = Rotation * localForceDir;
            dir.y = 0f;
            if (dir.sqrMagnitude > 1e-8f)
                dir.Normalize();
            AddVelocity((dir * horizon + Vector3.up * vertical) / Mathf.Max(mass, 0.01f), drag);
        }

        /// <summary>Pushes the entity away from the blast, weaker with distance, and lifts it.</summary>
        public void ApplyExplosionForce(float force, Vector3 explosionPos, float explosionRadius, float upwardsModifier, float mass = 2.0f, float drag = 1.8f)
        {
            Vector3 d = Position - explosionPos;
            float dist = d.magnitude;
            if (explosionRadius > 0f && dist > explosionRadius)
                return;
            // Strength falls off linearly to zero at the radius; a radius of 0 or less gives full
            // strength at any distance. Example: radius 10, distance 4, force 10, upwardsModifier
            // 5 and mass 2 give k = 0.6 and add dir*3 + up*1.5.
            float k = explosionRadius > 0f ? 1f - dist / explosionRadius : 1f;
            // Standing on the blast point, the push goes straight up.
            Vector3 dir = dist > 1e-4f ? d / dist : Vector3.up;
            AddVelocity((dir * force * k + Vector3.up * upwardsModifier * k) / Mathf.Max(mass, 0.01f), drag);
        }

        /// <summary>
        /// Pushes the entity away from srcpos, the direction turned by force_adjust_angle degrees
        /// and lifted by force_adjust_y; force_height 0, 1 and 2 pick the top, middle and bottom
        /// force where that is given.
        /// </summary>
        public void AddPhysicsForce(Vector3 srcpos, float force, float force_adjust_y, float force_adjust_angle, int force_type, int force_height, float force_if_top = 0.0f,
            float force_if_middle = 0.0f, float force_if_bottom = 0.0f)
        {
            Vector3 d = Position - srcpos;
            d.y = 0f;
            // Standing on srcpos, the push goes opposite to the way the entity faces.
            if (d.sqrMagnitude < 1e-8f)
                d = Orientation * -1f;
            // Yaw offset about world up; e.g. force_adjust_angle 90 turns a push along +Z to +X.
            Vector3 dir = Quaternion.Euler(0f, force_adjust_angle, 0f) * d.normalized;
            float f = force;
            float pick = force_height == 0 ? force_if_top : force_height == 1 ? force_if_middle : force_if_bottom;
            // A non-zero pick overrides force. There is no mass division here, and the current
            // drag is kept. Example: force_height 1 with force_if_middle 5 pushes at 5 whatever
            // force is.
            if (pick != 0f)
                f = pick;
            AddVelocity(dir * f + Vector3.up * force_adjust_y, drag);
        }

        /// <summary>
        /// Pushes add up, and the drag of the latest push replaces the old one.
        /// </summary>
        void AddVelocity(Vector3 v, float d)
        {
            velocity += v;
            drag = d;
            enablePhysics = true;
        }

        /// <summary>Moves the entity by one frame of its pushed motion.</summary>
        public void CalcPhysices()
        {
            // Below 0.001 units per second the motion is no longer simulated, gravity included.
            if (velocity.sqrMagnitude < 1e-6f)
                return;
            float dt = Time.deltaTime;
            // The step uses the velocity from before gravity and drag are applied this frame.
            Vector3 p = Position + velocity * dt;
            velocity += Vector3.down * 9.8f * dt;
            // Drag scales velocity by 1 - drag*dt, floored at 0: drag 1.8 at dt 0.02 keeps 96.4%
            // per frame.
            velocity *= Mathf.Max(0f, 1f - drag * dt);
            // The ground is probed from 100 units above the new point; landing below it snaps to
            // it and zeroes velocity, which ends the simulation until the next push.
            Vector3 ground = p + Vector3.up * 100f;
            if (MURoot.Scene != null && MURoot.Scene.CheckPositonByRayCast(ref ground, 65535) && p.y < ground.y)
            {
                p.y = ground.y;
                velocity = Vector3.zero;
            }
            Position = p;
        }

        #endregion

        /// <summary>The entity's frame (called by the scene).</summary>
        internal virtual void Update()
        {
            // MUActorEntity calls this first and adds its motion on top.
            if (enablePhysics)
                CalcPhysices();
        }
    }
}
