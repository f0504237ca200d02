/*
 * A story sub-manager that snapshots scene effect state before a story and restores it afterwards.
 * It holds a day-and-night record and a fog record. PrePlayStory saves only the records whose
 * CheckNeedSave accepts the story, then sets the camera culling mask at Level_3. AfterPlayStory
 * calls Resume on every record and resets that culling level, which undoes what PrePlayStory
 * changed.
 */
using System.Collections.Generic;
using MUCore;
using MUEngine;
using MUEngine.Math;

namespace PrilaTia.Story
{
    /// <summary>
    /// 场景特效管理器
    /// </summary>
    class EffectManagerExtent : IStorySubManager
    {
        public static EffectManagerExtent Instance { get; private set; }

        private List<BaseRecord> allEffectRecords;

        static EffectManagerExtent()
        {
            Instance = new EffectManagerExtent();
        }

        public EffectManagerExtent()
        {
            this.allEffectRecords = new List<BaseRecord>();
            allEffectRecords.Add(new DayAndNightRecord());
            allEffectRecords.Add(new FogRecord());
        }

        #region Inherit from IStorySubManager

        public void PrePlayStory(MUStory story)
        {
            // 将老的数据记录下来
            SaveAllEffectRecords(story);

            // 角色可以照亮阴影
            var cullingMask = MURoot.MUCamera.GetDefaultCullingMask();
            MURoot.MUCamera.SetNowCullingMask(cullingMask, MUCameraX.ECullingMaskLevel.Level_3, false);
        }

        private void SaveAllEffectRecords(MUStory story)
        {
            for (int i = 0; i < allEffectRecords.Count; i++)
            {
                var rcd = allEffectRecords[i];
                // Records that decline this story keep whatever they saved earlier.
                if (!rcd.CheckNeedSave(story))
                    continue;

                rcd.Save();
            }
        }

        public void AfterPlayStory(MUStory story)
        {
            // 还原老的特效数据
            ResumeAllEffectRecords();

            // 不影响角色照亮
            MURoot.MUCamera.ResetCullingMask(MUCameraX.ECullingMaskLevel.Level_3);
        }

        private void ResumeAllEffectRecords()
        {
            for (int i = 0; i < allEffectRecords.Count; i++)
            {
                // Resume runs on every record, including those that CheckNeedSave skipped in the
                // last save.
                allEffectRecords[i].Resume();
            }
        }

        #endregion
    }

}
