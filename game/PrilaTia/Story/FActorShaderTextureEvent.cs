/*
 * Replaces a texture property on one of the actor's materials for the event's span. The material
 * is found by name and cached until MaterialName changes. Preloading loads the texture through the
 * resource manager and releases it at once. The trigger loads it again and applies it in the
 * callback. _loadVersion rises on each trigger, finish and stop, so a load that completes after a
 * newer trigger or after the event ended is released instead of applied. Finish restores the
 * texture saved by OnSaveInitState and releases the loaded one.
 */
using System;
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
    [FEvent(typeof(StoryActor), "材质控制/更换贴图", 44)]
    public partial class FActorShaderTextureEvent : FPreloadEvent, IActorShaderEvent<Texture>
    {
        [SerializeField]
        private string _materialName = string.Empty;
        [SerializeField]
        private string _propertyName = string.Empty;
        [SerializeField]
        private string _textureName = string.Empty;

        /// <summary>
        /// Cache for the material named by _materialName. It is cleared when the name changes.
        /// </summary>
        private Material _theMaterial;
        private Texture loadedTexture;
        /// <summary>
        /// Counter that tags each load, so late callbacks can tell whether they are still current.
        /// </summary>
        private int _loadVersion;
        private Texture initTexture;

        public override int UpdatePriority
        {
            get { return FEventUpdateOrder.ActorModifyShaderProperty; }
        }

        public StoryActor ActorOwner
        {
            get { return Track.Timeline.StoryOwner as StoryActor; }
        }

        public string MaterialName
        {
            get { return _materialName; }
            set
            {
                if (_materialName != value)
                {
                    _materialName = value;
                    // Clearing the cache makes the next TheMaterial access look up the new name.
                    _theMaterial = null;
                }
            }
        }
        public string PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }
        public Material TheMaterial
        {
            get
            {
                //从名字得到材质
                if (_theMaterial == null)
                    _theMaterial = ActorOwner.GetMaterial(MaterialName);
                // While the lookup returns null, it is retried on every access.
                return _theMaterial;
            }
        }
        public Texture GetMaterialProperty()
        {
            // Returns null when the material is missing or lacks the property, so the saved
            // initial texture may be null.
            if (TheMaterial == null || !TheMaterial.HasProperty(PropertyName))
                return null;

            return TheMaterial.GetTexture(PropertyName);
        }
        public void SetMaterialProperty(Texture propValue)
        {
            if (TheMaterial != null && TheMaterial.HasProperty(PropertyName))
                TheMaterial.SetTexture(PropertyName, propValue);
        }

        public string TextureName
        {
            get { return _textureName; }
            set { _textureName = value; }
        }

        public override string Text
        {
            get { return string.Format("贴图：{0}", TextureName); }
        }

        protected override void OnSaveInitState()
        {
            initTexture = GetMaterialProperty();
        }
        protected override void OnRestoreInitState()
        {
            SetMaterialProperty(initTexture);
        }

        /// <summary>
        /// Loads and then releases the texture, so the later trigger load can find it ready. With
        /// no texture name, the callback fires at once.
        /// </summary>
        protected override void OnStartPreload(Action loadedCallback)
        {
            if (string.IsNullOrEmpty(TextureName))
            {
                if (loadedCallback != null) loadedCallback();
            }
            else
            {
                Action<string, UnityEngine.Object> callback = (name, obj) =>
                {
                    // The preload holds no reference; the asset is released as soon as it arrives.
                    MURoot.ResMgr.ReleaseAsset(name, obj);
                    if (loadedCallback != null) loadedCallback();
                };
                MURoot.ResMgr.GetAsset(TextureName, callback, LoadPriority.Low, ECacheType.Normal);
            }
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // Example: a trigger sets the version to 3. If finish runs before the load completes,
            // the version becomes 4, and the callback sees 3 ≠ 4 and releases the asset.
            int version = ++_loadVersion;
            Action<string, UnityEngine.Object> callback = (name, obj) =>
            {
                if (version != _loadVersion)
                {
                    if (obj != null) MURoot.ResMgr.ReleaseAsset(name, obj);
                    return;
                }
                loadedTexture = obj as Texture;

                // A result that is not a Texture is not applied, and loadedTexture stays null.
                if (loadedTexture != null)
                {
                    SetMaterialProperty(loadedTexture);
                }
            };

            MURoot.ResMgr.GetAsset(TextureName, callback, LoadPriority.Low, ECacheType.Normal);
        }
        protected override void OnFinish()
        {
            // The original texture goes back on the material before the loaded one is released.
            SetMaterialProperty(initTexture);
            // Invalidates any load still in flight.
            _loadVersion++;

            if (loadedTexture != null)
            {
                MURoot.ResMgr.ReleaseAsset(TextureName, loadedTexture);
                loadedTexture = null;
            }
        }
        protected override void OnStop()
        {
            base.OnStop();
            _loadVersion++;

            if (loadedTexture != null)
            {
                MURoot.ResMgr.ReleaseAsset(TextureName, loadedTexture);
                loadedTexture = null;
            }
        }
    }
}
