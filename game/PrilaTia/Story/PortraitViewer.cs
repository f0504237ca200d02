/*
 * Renders character models into a RawImage using an off-screen orthographic camera and a
 * RenderTexture. The constructor creates the camera under a static root and binds a texture sized
 * to the image. UpdatePreview finds or creates one actor per character SN, places new ones from
 * PortraitInfo, and shows only the current one; SN 0 is built through a Lua handler and dressed as
 * the hero. ClearCache deletes the actors and the hero handler, and Destroy also frees the
 * texture, the camera and the root.
 */
using LuaInterface;
using MUEngine;
using PelvaVio.Story;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace PrilaTia.Story
{
    /// <summary>
    /// 현苛있
    /// </summary>
    public class PortraitViewer
    {
        private const string ROOT_NAME = "PortraitViewRoot";
        /// <summary>
        /// Static, so every viewer shares one root. Destroy on any viewer destroys it and nulls it,
        /// and the next Root access creates a new one.
        /// </summary>
        private static Transform _root = null;

        private const string FUNC_GetActorEntity = "GetActorEntity";
        private const string FUNC_Destroy = "Destroy";
        /// <summary>
        /// The preview camera sits at this y; every actor is positioned relative to the camera.
        /// </summary>
        private const float OFFSET_Y = -1000f;

        /// <summary>
        /// The camera culls to these layers, and loaded actors are moved onto LAYER_PORTRAIT_VIEW.
        /// </summary>
        private const int LAYER_PORTRAIT_VIEW = 28;
        private const int LAYER_PORTRAIT_HAIR = 29;
        private const int LAYER_DEFAULT = 0;

        /// <summary>
        /// 鑒앴鹿삔폭똑
        /// </summary>
        private Camera previewCamera;
        private GameObject cameraObj;

        /// <summary>
        /// 눼쉔麟돈CActor돨Handler
        /// </summary>
        private LuaTable heroActorLHandler;

        /// <summary>
        /// 翎桿Actor
        /// </summary>
        private MUActorEntity heroActor;
        private MUActorEntity currentActor;
        /// <summary>
        /// Actors keyed by character SN, kept until ClearCache. Revisiting a character reuses its
        /// actor with the placement it got on creation, even if the new PortraitInfo differs.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, MUActorEntity> cachedPreviewActor = new System.Collections.Generic.Dictionary<int, MUActorEntity>(10);

        /// <summary>
        /// 냥묘변鑒
        /// </summary>
        public PortraitViewer(RawImage image)
        {
            // The camera must exist first, because InitializeImage assigns its targetTexture.
            this.InitializeCamera();
            this.InitializeImage(image);
        }

        private Transform Root
        {
            get
            {
                if (PortraitViewer._root == null)
                {
                    GameObject rootObj = new GameObject(ROOT_NAME);
                    // DontDestroyOnLoad keeps the root and its cameras and actors across scene
                    // loads.
                    GameObject.DontDestroyOnLoad(rootObj);
                    PortraitViewer._root = rootObj.transform;
                }
                return PortraitViewer._root;
            }
        }

        #region Public 렝岺
        /// <summary>
        /// 뫘劤잚謹
        /// </summary>
        public void UpdatePreview(int characterSN, PortraitInfo portraitInfo, bool showModel)
        {
            // Example: PortraitLength 1 and Scale 2 give orthographicSize 1, a view 2 units tall.
            // It is recomputed on every call, even for a cached actor.
            this.previewCamera.orthographicSize = portraitInfo.PortraitLength * portraitInfo.Scale / 2;

            //1.瀝뇹잿角뤠綾닸瞳慤옵삔
            MUActorEntity actor;
            if (!this.cachedPreviewActor.TryGetValue(characterSN, out actor))
            {
                // SN 0 is the only case built as the hero.
                actor = this.AddNewActor(portraitInfo, characterSN == 0);
                this.cachedPreviewActor[characterSN] = actor;
            }

            // Visibility changes only on a switch, so calling again with the same SN but a
            // different showModel leaves the actor as it was.
            if (actor != currentActor)
            {
                if (currentActor != null) { currentActor.Visible = false; }

                currentActor = actor;
                this.currentActor.Visible = showModel;
            }

            //2.杰鹿
            this.Root.gameObject.SetActive(true);
            this.previewCamera.enabled = true;// 폭똑！뚤蹶昑槻橙苟鹿쳔굶뙈，로뻠녑딧뵨槻과폭똑꺄촹멕
        }

        public void ClearCache()
        {
            //1.價헙잚謹
            System.Collections.Generic.List<MUActorEntity> actorList = this.cachedPreviewActor.Values.ToList();
            this.cachedPreviewActor.Clear();
            for (int i = 0; i < actorList.Count; i++)
            {
                // The hero actor is not deleted here; it is torn down through its Lua handler's
                // Destroy below.
                if (actorList[i] != heroActor)//RoleActor뜩뒈寧몸，앝突낀봦離痰
                {
                    MURoot.Scene.DelEntity(actorList[i]);
                }
            }

            //2.白董芚RoleActor돨LuaHandler，땍屢鞫刻RoleActorEntity

            if (this.heroActorLHandler != null)
            {
                LuaFunction func = this.heroActorLHandler.GetLuaFunction(FUNC_Destroy);
                // Calls the Lua Destroy with the handler table itself as the argument.
                func.Call<LuaTable>(this.heroActorLHandler);
            }

            this.heroActorLHandler = null;
            this.heroActor = null;
            this.currentActor = null;

            //3.怜狼隣뿜
            if (_root != null)
            {
                // Only hides the root; the camera and texture remain, and UpdatePreview
                // reactivates the root.
                _root.gameObject.SetActive(false);
            }
        }

        public void Destroy()
        {
            this.ClearCache();

            if (this.previewCamera != null && this.previewCamera.targetTexture != null)
            {
                // Detached from the camera before Release and DestroyImmediate.
                RenderTexture texture = this.previewCamera.targetTexture;
                this.previewCamera.targetTexture = null;
                texture.Release();
                GameObject.DestroyImmediate(texture);
            }

            GameObject.DestroyImmediate(this.cameraObj);

            if (_root != null)
            {
                // Destroying the shared root also removes anything else parented under it.
                GameObject.DestroyImmediate(_root.gameObject);
                _root = null;
            }
        }
        #endregion

        #region 녑辜
        /// <summary>
        /// 놓迦뺏곗놓珂宮밑폭똑
        /// </summary>
        private void InitializeCamera()
        {
            this.cameraObj = new GameObject("PortraitPreviewCamera");
            this.cameraObj.transform.position = new Vector3(0, OFFSET_Y, 0);
            // Rotated 180° about Y, the camera looks toward -Z. AddNewActor puts actors 100 units
            // along -Z, inside the 1..500 clip range.
            this.cameraObj.transform.rotation = Quaternion.Euler(new Vector3(0,180,0));
            this.cameraObj.transform.SetParent(this.Root);

            this.previewCamera = this.cameraObj.AddComponent<Camera>();
            this.previewCamera.clearFlags = CameraClearFlags.SolidColor;
            this.previewCamera.backgroundColor = new Color(0, 0, 0, 0);
            // Draws only the two portrait layers and layer 0. The clear colour has alpha 0, so the
            // RawImage stays transparent where no model is drawn.
            this.previewCamera.cullingMask = (1 << LAYER_PORTRAIT_VIEW);//菉鹿삔
            this.previewCamera.cullingMask |= (1 << LAYER_PORTRAIT_HAIR);//菉鹿삔
            this.previewCamera.cullingMask |= (1 << LAYER_DEFAULT);//菉鹿삔，窟벌旻

            this.previewCamera.orthographic = true;
            this.previewCamera.nearClipPlane = 1.0f;
            this.previewCamera.farClipPlane = 500.0f;
            this.previewCamera.orthographicSize = 0.5f;
            this.previewCamera.enabled = true;
        }

        /// <summary>
        /// 놓迦뺏RawImage
        /// </summary>
        private void InitializeImage(RawImage image)
        {
            //1.눼쉔RenderTexture2D
            RectTransform imageTrans = image.gameObject.GetComponent<RectTransform>();
            // Size is sizeDelta truncated to integers; for example, 300.7 x 400.2 gives a 300 x
            // 400 texture with a 16-bit depth buffer.
            int width = (int)imageTrans.sizeDelta.x;
            int height = (int)imageTrans.sizeDelta.y;

            RenderTexture imageTexture = new RenderTexture(width, height, 16, RenderTextureFormat.ARGB32);
            imageTexture.Create();

            image.texture = imageTexture;//Set the texture to image
            this.previewCamera.targetTexture = imageTexture;
        }

        private MUActorEntity AddNewActor(PortraitInfo portraitInfo, bool isHero)
        {
            MUActorEntity newActor;
            if (isHero)
            {
                // Hero path: the entity comes from a Lua handler, which is kept so ClearCache can
                // destroy it.
                this.heroActorLHandler = StoryCS2Lua.CreateActorLHandler();
                LuaFunction func = this.heroActorLHandler.GetLuaFunction(FUNC_GetActorEntity);
                newActor = func.Invoke<LuaTable, PelvaVio.LuaMUActorEntity>(this.heroActorLHandler).CSEntity as MUActorEntity;

                this.heroActor = newActor;
                newActor.OnLoadResource += () =>
                {
                    // The hero's appearance is applied through Lua once its resources load.
                    StoryCS2Lua.DressUpAsHero(this.heroActorLHandler);
                };
            }
            else
            {
                newActor = MURoot.Scene.AddActor();
            }

            //1.谿꼍돨貫零琦뻔
            float baseY = -(portraitInfo.BodyHeight - portraitInfo.PortraitLength / 2) * portraitInfo.Scale;
            Vector3 cameraPos = this.previewCamera.transform.position;
            newActor.Position = new Vector3(cameraPos.x + portraitInfo.OffsetX, cameraPos.y + baseY, cameraPos.z - 100f);
            newActor.Rotation = Quaternion.Euler(new Vector3(0, portraitInfo.RotationY, 0));
            newActor.Scale = new Vector3(portraitInfo.Scale, portraitInfo.Scale, portraitInfo.Scale);
            newActor.Name = portraitInfo.AssetName;
            newActor.OnLoadResource += () =>
            {
                // After loading, the model is parented under the shared root and moved to the
                // portrait layer so the preview camera draws it.
                newActor.GameObject.transform.SetParent(Root);

                newActor.Layer = LAYER_PORTRAIT_VIEW;
                GameObjectUtil.SetLayer(newActor.GameObject, LAYER_PORTRAIT_VIEW, true);

                // The original shader is recorded before material index 1 is applied.
                newActor.RecordOriginalShader();
                newActor.SetMaterialByIdx(1);
            };
            // Load is called after all load handlers are attached.
            newActor.Load();

            return newActor;
        }
        #endregion
    }
}
