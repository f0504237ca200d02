/*
 * Singleton that switches scene rendering into story mode and back. PrePlayStory sets the light
 * effect to story mode, clears cached scene lookups, saves every effect record the story needs,
 * turns off depth of field and adapts terrain chunking. AfterPlayStory clears caches, disables any
 * shader already created, resumes the records, restores chunking and sets the light effect back to
 * normal mode. Shaders, material setters and scene-object markers are created or looked up lazily
 * on first access.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using MUEngine;

namespace PrilaTia.Story
{
    public class StoryEffectManager : IStorySubManager
    {
        #region Instance
        public static StoryEffectManager Instance { get; private set; }
        static StoryEffectManager()
        {
            Instance = new StoryEffectManager();
        }
        private StoryEffectManager()
        {
            // Each record in this list is checked against the story at start and resumed at the
            // end. SunLightRecord is the only one added here.
            allEffectRecords = new List<BaseRecord>();
            allEffectRecords.Add(new SunLightRecord());
        }
        #endregion

        #region shader
        private HSVShader _HSV;
        public HSVShader HSV
        {
            get
            {
                if (_HSV == null)
                {
                    _HSV = new HSVShader();
                }
                return _HSV;
            }
        }

        private MotionBlurShader _motionBlur;
        public MotionBlurShader MotionBlur
        {
            get
            {
                if (_motionBlur == null)
                {
                    _motionBlur = new MotionBlurShader();
                }
                return _motionBlur;
            }
        }
        #endregion

        #region materialsetter
        private StoryMaterialSetter[] _allMaterialSetters;
        public StoryMaterialSetter[] AllMaterialSetters
        {
            get
            {
                if (_allMaterialSetters == null)
                {
                    // The search runs on the first access after each reset. ResetCachedObjects
                    // clears this value at both the start and the end of a story.
                    _allMaterialSetters = GameObject.FindObjectsOfType<StoryMaterialSetter>();
                }
                return _allMaterialSetters;
            }
            private set
            {
                _allMaterialSetters = value;
            }
        }
        #endregion

        #region 动态变化的场景物体
        private List<StorySceneObjectMarker> _allStorySceneObjects;
        public List<StorySceneObjectMarker> AllStorySceneObjects
        {
            get
            {
                if (_allStorySceneObjects == null)
                {
                    //可能找不到terrain下挂载StorySceneObjectMarker脚本的物体
                    _allStorySceneObjects = GameObject.FindObjectsOfType<StorySceneObjectMarker>().ToList();
                    GameObject terrain = GameObject.Find("terrain");
                    if (terrain != null)
                    {
                        List<StorySceneObjectMarker> sceneObjs_terrain = terrain.GetComponentsInChildren<StorySceneObjectMarker>(true).ToList();
                        _allStorySceneObjects = sceneObjs_terrain.Union(_allStorySceneObjects).ToList();
                    }
                }
                return _allStorySceneObjects;
            }
        }
        #endregion

        /// <summary>
        /// 故事模式下禁用LOD
        /// </summary>
        public void DisableLOD()
        {
            if (MUInstance.TerrainBhr != null)
            {
                MUInstance.TerrainBhr.enabled = false;
            }            
        }

        /// <summary>
        /// 故事结束后，解除LOD禁用
        /// </summary>
        public void EnableLOD()
        {
            if (MUInstance.TerrainBhr != null)
            {
                MUInstance.TerrainBhr.enabled = true;
            }            
        }

        public void PrePlayStory(MUStory story)
        {
            SetLightEffectToStoryMode();

            ResetCachedObjects();
            SaveAllEffectRecords(story);
            DisableDOF();

            // 禁用地形切片
            SetLodToStoryMode(story);
        }

        #region records
        /// <summary>
        /// 收录特效记录
        /// </summary>
        List<BaseRecord> allEffectRecords;

        void SaveAllEffectRecords(MUStory story)
        {
            for (int i = 0; i < allEffectRecords.Count; i++)
            {
                BaseRecord child = allEffectRecords[i];
                // Save runs only for records the story needs, and a record whose OnSave fails
                // stays unrecorded, so Resume skips it later.
                if (child.CheckNeedSave(story))
                {
                    child.Save();
                }
            }
        }
        #endregion

        #region LightEffect
        void SetLightEffectToStoryMode()
        {
            // 替换游戏光影对象，并关闭其它效果
            if (MUInstance.LightEffect != null)
            {
                MUInstance.LightEffect.IsInStory = true;
            }
        }

        void DisableDOF()
        {
            if (MUInstance.LightEffect != null)
            {
                MUInstance.LightEffect.DOFEnable = false;
                MUInstance.LightEffect.DOFNeedTarget = false;
            }  
        }
        #endregion

        #region Lod
        /// <summary>
        /// 进入故事的时候LOD设置
        /// </summary>
        /// <param name="story"></param>
        void SetLodToStoryMode(MUStory story)
        {
            if (MUInstance.TerrainBhr == null)
            {
                return;
            }

            // Stories in edit mode, and high-quality stories that force full LOD, disable chunking entirely;
            // other stories let chunking follow the camera instead of the hero.
            if (story.Mode == EStoryMode.Edit
                || (story.Config.ForceShowAllLOD && StoryModule.ClientProxy.IsHighQuality))
            {
                // 动画模式，一律关掉地形切片
                MUInstance.TerrainBhr.enabled = false;
            }
            else
            {
                // 记录初始的 Hero
                intiLodHero = MUInstance.TerrainBhr.Hero;
                // 替换为摄像机
                MUInstance.TerrainBhr.Hero = MURoot.MUCamera.Camera.transform;
            }
        }

        Transform intiLodHero;
        #endregion

        /// <summary>
        /// The order is shaders off, then recorded state restored, then chunking restored, and
        /// finally the light effect back in normal mode.
        /// </summary>
        public void AfterPlayStory(MUStory story)
        {
            ResetCachedObjects();
            DisableAllShader();
            ResumeAllEffectRecords();

            // 恢复 LOD
            SetLodToNormalMode(story);

            SetLightEffectToNormalMode();
        }

        void DisableAllShader()
        {
            // Only the backing fields are checked, so shaders that were never used are not created
            // just to be disabled.
            if (_HSV != null)
            {
                _HSV.DisableShader();
            }

            if (_motionBlur != null)
            {
                _motionBlur.DisableShader();
            }
        }

        void ResumeAllEffectRecords()
        {
            for (int i = 0; i < allEffectRecords.Count; i++)
            {
                allEffectRecords[i].Resume();
            }
        }

        void SetLodToNormalMode(MUStory story)
        {
            if (MUInstance.TerrainBhr == null)
            {
                return;
            }

            // The condition is re-evaluated here instead of being stored. This picks the branch
            // that matches the start only if the story's mode, config and quality setting are
            // unchanged since PrePlayStory.
            if (story.Mode == EStoryMode.Edit
                || (story.Config.ForceShowAllLOD && StoryModule.ClientProxy.IsHighQuality))
            {
                MUInstance.TerrainBhr.enabled = true;
            }
            else
            {
                MUInstance.TerrainBhr.Hero = intiLodHero;
            }
        }

        void SetLightEffectToNormalMode()
        {
            if (MUInstance.LightEffect != null)
            {
                MUInstance.LightEffect.IsInStory = false;
            }
        }

        void ResetCachedObjects()
        {
            _allMaterialSetters = null;
            _allStorySceneObjects = null;
        }
    }
}
