/*
 * Shows an image that blends a gray texture and a bright texture through a mask, using a material
 * copy created for this image. SetTexture clears the previous textures, hides the image and starts
 * three asynchronous loads. Each load callback carries the version number that was current when it
 * was issued. Loads from an older call, or loads that arrive after Clear, are released instead of
 * used. When the three loads have arrived, the material gets the textures, the image is sized to
 * the gray texture and shown, and onReady fires. Stength then drives the blend amount.
 */
using UnityEngine;
using UnityEngine.UI;
using CALTATRA;
using PelvaVio;
using MUEngine;

namespace PelvaVio
{
    // 根据MASK混合两张图
    public class GameMixImage : GameUIComponent
    {
        /// <summary>
        /// The number of textures, gray, bright and mask, that must arrive before the image is
        /// shown.
        /// </summary>
        private const int MaxCount = 3;

        /// <summary>
        /// 加载完成回调
        /// </summary>
        public System.Action onReady = null;

        protected Image _tex;

        private Material _mat;
        /// <summary>
        /// False after Clear, so any load arriving later, even one from the current version, is
        /// released instead of stored.
        /// </summary>
        private bool _activeSelf = false;
        private int _loadCount = 0;
        /// <summary>
        /// Incremented on each SetTexture; callbacks compare it with the value they captured to
        /// tell whether they are stale.
        /// </summary>
        private int _loadVersion = 0;
        private string _grayName = string.Empty;
        private string _brightName = string.Empty;
        private string _maskName = string.Empty;
        private float _stength = -1f;
        private Texture2D _grayTexture;
        private Texture2D _brightTexture;
        private Texture2D _maskTexture;

        public Material _Material { 
            get {
                if (this._mat == null)
                {
                    // Loaded once per image as its own copy; every texture and strength change goes
                    // to this material.
                    _mat = new Material(Resources.Load<Material>("shader/_Material/LerpByMask"));
                }
                return this._mat;
            } 
        }

        protected override void OnInit() {
            base.OnInit();
            _tex = this.GetComponent<Image>();
            // Assigns the material here, so _mat exists before Clear or Stength write to it; both
            // use the field directly and depend on OnInit having run.
            this._tex.material = this._Material;
        }

        public void SetTexture(string gray, string bright, string mask)
        {
            // Must run before the new names are stored, because Clear releases the old textures
            // under the old names.
            Clear();
            _activeSelf = true;

            _grayName = gray;
            _brightName = bright;
            _maskName = mask;

            // Loads from an earlier call still in flight are released on arrival, so only this
            // call's loads count toward MaxCount.
            _loadCount = 0;
            int version = ++_loadVersion;

            // Hidden until OnLoadComplete has all three textures, so a half-set material is never
            // drawn.
            _tex.enabled = false;
            MURoot.ResMgr.GetAsset(gray, (n, o) => { if (version == _loadVersion) OnGetGraySprite(n, o); else CALTATRATools.ReleaseAssetAction(n, o); }, default(LoadPriority), default(ECacheType));
            MURoot.ResMgr.GetAsset(bright, (n, o) => { if (version == _loadVersion) OnGetBrightSprite(n, o); else CALTATRATools.ReleaseAssetAction(n, o); }, default(LoadPriority), default(ECacheType));
            MURoot.ResMgr.GetAsset(mask, (n, o) => { if (version == _loadVersion) OnGetMaskSprite(n, o); else CALTATRATools.ReleaseAssetAction(n, o); }, default(LoadPriority), default(ECacheType));
        }

        private void OnGetGraySprite(string name, UnityEngine.Object obj)
        {
            if (!_activeSelf)
            {
                CALTATRATools.ReleaseAssetAction(name, obj);
                return;
            }
            _loadCount++;
            _grayTexture = (Texture2D)obj;
            OnLoadComplete();
        }

        private void OnGetBrightSprite(string name, UnityEngine.Object obj)
        {
            if (!_activeSelf)
            {
                CALTATRATools.ReleaseAssetAction(name, obj);
                return;
            }
            _loadCount++;
            _brightTexture = (Texture2D)obj;
            OnLoadComplete();
        }

        private void OnGetMaskSprite(string name, UnityEngine.Object obj)
        {
            if (!_activeSelf)
            {
                CALTATRATools.ReleaseAssetAction(name, obj);
                return;
            }
            _loadCount++;
            _maskTexture = (Texture2D)obj;
            OnLoadComplete();
        }

        private void OnLoadComplete() 
        {
            if (_loadCount >= MaxCount)
            {
                _mat.SetTexture("_MainTex", _grayTexture);
                _mat.SetTexture("_TargetTex", _brightTexture);
                _mat.SetTexture("_Mask", _maskTexture);
                // The blend always restarts at -1 on load, so a strength set earlier has to be set
                // again after the image is ready.
                _mat.SetFloat("_Stength", -1);
                // The image takes the gray texture's pixel size; a 512×256 gray texture gives a
                // 512×256 rect.
                _tex.rectTransform.sizeDelta = new Vector2(_grayTexture.width, _grayTexture.height);
                _tex.enabled = true;
                if (onReady != null)
                {
                    onReady();
                }
            }
        }

        public void Clear()
        {
            _activeSelf = false;

            // Each texture is released under the name it was loaded with and nulled, so a second
            // Clear releases nothing twice.
            if (_grayTexture != null)
            {
                CALTATRATools.ReleaseAssetAction(_grayName, _grayTexture);
                _grayTexture = null;
            }
            if (_brightTexture != null)
            {
                CALTATRATools.ReleaseAssetAction(_brightName, _brightTexture);
                _brightTexture = null;
            }
            if (_maskTexture != null)
            {
                CALTATRATools.ReleaseAssetAction(_maskName, _maskTexture);
                _maskTexture = null;
            }

            _stength = -1f;
            _grayName = string.Empty;
            _brightName = string.Empty;
            _maskName = string.Empty;
            _mat.SetTexture("_MainTex", null);
            _mat.SetTexture("_TargetTex", null);
            _mat.SetTexture("_Mask", null);
            _mat.SetFloat("_Stength", _stength);
        }

        public float Stength
        {
            get { return _stength; }
            set 
            {
                 // Clamped to the range -1 to 1; setting 1.5 stores 1 and setting -3 stores -1.
                 _stength = Mathf.Clamp(value, -1, 1);
                _mat.SetFloat("_Stength", _stength);
            }
        }
    }
}
