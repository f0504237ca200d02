using System;
using UnityEngine;

namespace MUEngine
{
    /// <summary>
    /// Order in which queued loads are served: the larger value goes first. Values are plain ints
    /// so callers can step between them (Middle - 10 is Normal).
    /// </summary>
    public enum LoadPriority
    {
        Low = -10,
        PRI_DEFAULT = 0,
        Normal = 0,
        Middle = 10,
        Scene = 20,
        High = 30,
        VeryHigh = 40,
        LP_Realtime = 100,
    }

    /// <summary>
    /// How long a loaded asset stays in the resource cache once no one holds it. None and MUNone
    /// drop it on its last release; Auto, Normal and cacheCondition keep it until the cache is
    /// over its preferred size or ForceGCCache runs; ManualRelease, LongTime and KeepGlobal keep it
    /// until RemoveAsset.
    /// </summary>
    public enum ECacheType
    {
        Auto = 0,
        None,
        MUNone,
        Normal,
        cacheCondition,
        ManualRelease,
        LongTime,
        KeepGlobal,
    }

    /// <summary>
    /// The quality tiers, from the lowest up (the order is compared). Mid is the tier set by
    /// FakeMidQuality (mid without anti-aliasing), Mid_FSAA the one set by MidQuality. The other
    /// names are the ones some callers read the same tiers by.
    /// </summary>
    public enum QualityType
    {
        Low = 0,
        Mid = 1,
        Mid_FSAA = 2,
        Hight = 3,
        Wonderful = 4,

        Simple = Mid,
        Medium = Mid_FSAA,
        Middle = Mid_FSAA,
        High = Hight,
        Default = Wonderful,
        Type_SuperHigh = Wonderful,
    }

    /// <summary>
    /// Sound channels: BGM follows the music switch and volume; the rest follow the effect switch
    /// and volume. SFX_2D, UI and Audio_2D_Effect play without position.
    /// </summary>
    public enum AudioType
    {
        EFFECT,
        AMBIENT,
        UI,
        SFX_2D,
        Audio_2D_Effect,
        BGM,
    }

    /// <summary>
    /// Shadow of an entity; Default leaves the entity's own setting.
    /// </summary>
    public enum ShadowLevel
    {
        Default = -1,
        None,
        Low,
        High,
    }

    /// <summary>
    /// Slot of an actor part (body, weapon, wing, ...); Lua passes the slot number. The weapons
    /// hang on the weapon bind points (MURoot.SetWeaponBindPoint, SetLeftWeaponBindPoint), the
    /// wing on its own bind point; other slots on the actor.
    /// </summary>
    public enum EPlayerElement
    {
        None = -1,
        Weapon = 2,
        LeftWeapon = 3,
        Wing = 5,
    }

    /// <summary>
    /// Which animator layers an act plays on; ACT_NONE plays it on the base layer.
    /// </summary>
    [Flags]
    public enum ActType
    {
        ACT_NONE = 0,
    }

    /// <summary>
    /// Animator layer mask chosen by SetAnimatorMask: the layer with the same index gets weight 1.
    /// </summary>
    public enum AnimatorMaskType
    {
        None = 0,
    }

    /// <summary>
    /// Where an actor stands: on the ground (height from the scene) or free in the air.
    /// </summary>
    public enum Place_Type
    {
        Ground = 0,
        Air = 1,
    }

    /// <summary>
    /// How an actor's height is kept while it moves: by the scene's ground raycast, or not at all.
    /// </summary>
    public enum Check_Height_Type
    {
        RayCast = 0,
        None = 1,
    }

    /// <summary>
    /// Kind of a loading phase reported to the progress handler: local loading, then patching.
    /// </summary>
    public enum EProgressType
    {
        LOAD = 0,
        PATCH = 1,
        DOWNLOAD = 2,
    }

    public interface IRealtime
    {
        float DeltaTime { get; }
        float RealTime { get; }
        long RealTimeMill { get; }
    }

    /// <summary>
    /// An entity that moves on the scene's walk data (actors).
    /// </summary>
    public interface IDetourSender
    {
        Vector3 Position { get; }
    }

    /// <summary>
    /// A walk-flag area added to the scene: a rectangle on the ground with its flags.
    /// </summary>
    public class TileData
    {
        public Rect Area;
        public int Flags;
    }

    /// <summary>
    /// Hooks the engine calls into the game.
    /// </summary>
    public static class CoreDelegate
    {
        /// <summary>
        /// True for a prefab the resource manager hands out as it is, without making an instance.
        /// </summary>
        public static Func<GameObject, bool> PrefabUnInstantiateRule;

        /// <summary>
        /// Raised by the start when the content server has newer files: their names, the bytes
        /// still to load, the total bytes and the progress type (EProgressType).
        /// </summary>
        public static Action<string[], int, int, int> OnUpdateResource;
    }

    /// <summary>
    /// Settings of the engine's actors.
    /// </summary>
    public static class EngineDelegate
    {
        /// <summary>Move speed (units per second) a new actor starts with.</summary>
        public static float DefaultMoveSpeed = 8.0f;
    }

    /// <summary>
    /// Resource settings the game hands to the engine.
    /// </summary>
    public static class ResConfig
    {
        /// <summary>The game's loader (name, callback, priority).</summary>
        public static Action<string, Action<string, UnityEngine.Object>, int> GotAssetAction;
    }

    /// <summary>
    /// Web loads of the engine.
    /// </summary>
    public static class WWWUtil
    {
        /// <summary>When set, downloaded files are always fetched anew (no cache-busting reuse).</summary>
        public static bool DisableLoadCache;
    }

    public static class GameObjectUtil
    {
        /// <summary>The box around the object's renderers (its position when it has none).</summary>
        public static Bounds GetGameObjectBounds(this GameObject obj)
        {
            var b = new Bounds(obj.transform.position, Vector3.zero);
            bool any = false;
            foreach (Renderer r in obj.GetComponentsInChildren<Renderer>())
            {
                if (any) b.Encapsulate(r.bounds); else b = r.bounds;
                any = true;
            }
            return b;
        }

        /// <summary>
        /// Puts the object and all its children on the layer. Without enforceSet, children that are
        /// on a layer of their own (not the object's old layer) keep it.
        /// </summary>
        public static void SetLayer(GameObject obj, int layer, bool enforceSet)
        {
            if (obj == null)
                return;
            SetLayer(obj.transform, obj.layer, layer, enforceSet);
        }

        static void SetLayer(Transform t, int oldLayer, int layer, bool enforceSet)
        {
            if (enforceSet || t.gameObject.layer == oldLayer)
                t.gameObject.layer = layer;
            for (int i = 0; i < t.childCount; i++)
                SetLayer(t.GetChild(i), oldLayer, layer, enforceSet);
        }
    }

    /// <summary>
    /// The engine clock (IRealtime), read from Time.
    /// </summary>
    class Realtime : IRealtime
    {
        public float DeltaTime { get { return Time.deltaTime; } }
        public float RealTime { get { return Time.realtimeSinceStartup; } }
        public long RealTimeMill { get { return (long)(Time.realtimeSinceStartup * 1000.0); } }
    }

    /// <summary>
    /// Runs queued work on the engine's frames (MURoot.TaskMgr): each frame runs the tasks queued
    /// before it, in order; a task queued by a task runs on the next frame.
    /// </summary>
    public class TaskMgr
    {
        readonly System.Collections.Generic.Queue<Action> tasks = new System.Collections.Generic.Queue<Action>();

        public void AddTask(Action func)
        {
            if (func != null)
                tasks.Enqueue(func);
        }

        public void AddTask(Action<object> func, object arg)
        {
            if (func != null)
                tasks.Enqueue(() => func(arg));
        }

        internal void Update()
        {
            for (int n = tasks.Count; n > 0; n--)
            {
                Action a = tasks.Dequeue();
                try { a(); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }
    }
}
