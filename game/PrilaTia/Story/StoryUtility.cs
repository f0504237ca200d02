/*
 * Helpers for story sequences and target events. The GetAll methods flatten a sequence level by
 * level, from containers to timelines, tracks and events, each reusing the level above. They
 * return new lists in hierarchy order. The target helpers turn an ITargetEvent's fixed position,
 * entity, node and offset settings into world positions, rotations, offsets and label text. The
 * rest cover angle wrapping, hex color strings, event type lookup, uncached preloading and
 * rotating a point around a vertical axis.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using MUEngine;

namespace PrilaTia.Story
{
    public static class StoryUtility
    {
        /// <summary>
        /// Copies into a new list, so adding to or removing from the result leaves
        /// sequence.Containers unchanged.
        /// </summary>
        public static List<FContainer> GetAllContainers(FSequence sequence)
        {
            List<FContainer> list = new List<FContainer>();
            for (int i = 0; i < sequence.Containers.Count; ++i) {
                list.Add(sequence.Containers[i]);
            }

            return list;
        }

        public static List<FTimeline> GetAllTimelines(FSequence sequence)
        {
            List<FTimeline> list = new List<FTimeline>();
            for (int i = 0; i < sequence.Containers.Count; ++i) {
                FContainer container = sequence.Containers[i];
                for (int j = 0; j < container.Timelines.Count; ++j) {
                    list.Add(container.Timelines[j]);
                }
            }

            return list;
        }

        public static List<FTrack> GetAllTracks(FSequence sequence)
        {
            List<FTrack> list = new List<FTrack>();
            List<FTimeline> timelineList = GetAllTimelines(sequence);
            for (int i = 0; i < timelineList.Count; ++i) {
                FTimeline timeline = timelineList[i];
                for (int j = 0; j < timeline.Tracks.Count; ++j) {
                    list.Add(timeline.Tracks[j]);
                }
            }

            return list;
        }

        /// <summary>
        /// Chains through GetAllTracks and GetAllTimelines; events come out grouped by container,
        /// then timeline, then track.
        /// </summary>
        public static List<FEvent> GetAllEvents(FSequence sequence)
        {
            List<FEvent> list = new List<FEvent>();
            List<FTrack> trackList = GetAllTracks(sequence);
            for (int i = 0; i < trackList.Count; ++i) {
                FTrack track = trackList[i];
                for (int j = 0; j < track.Events.Count; ++j) {
                    list.Add(track.Events[j]);
                }
            }

            return list;
        }

        public static Type GetEventType(string eventTypeName)
        {
            // Type.GetType resolves assembly-qualified names or names in the calling assembly or
            // core library; for anything else the client proxy is asked, and the result may still
            // be null.
            Type type = Type.GetType(eventTypeName);
            if (type == null) {
                type = StoryModule.ClientProxy.GetTypeByName(eventTypeName); //除开剧情核心模块的类型，需手动添加引用
            }
            return type;
        }

        /// <summary>
        /// 异角兼容
        /// </summary>
        public static float GetFormatedAngleValue(float preValue, float originValue)
        {
            // origin - pre 对应 -360 360 + origin， 选出最小值
            
            float value = Math.Abs(preValue - originValue);
            // Returns originValue shifted by whole turns so it lies within 180 degrees of
            // preValue, which makes a move from preValue take the short way. Example: pre 10,
            // origin 350 gives a difference of 340, and origin is larger, so 360 is subtracted to
            // give -10. A difference of exactly 180 is kept as is.
            if (value <= 180) {
                return originValue;
            }
            
            if (originValue > preValue) {
                float origIter = originValue;
                do {
                    origIter = origIter - 360;
                    value = Math.Abs(preValue - origIter);
                }
                while (value > 180);
                return origIter;
            }

            // When origin is below pre, 360 is added until the result is within 180. Example: pre
            // 350, origin 10 gives 370.
            float formated = originValue;
            do {
                formated = formated + 360;
                value = Math.Abs(preValue - formated);
            }
            while (value > 180);
            return formated;
        }

        public static string ColorToString(Color color)
        {
            // Converting to Color32 turns each channel into a byte, giving uppercase RRGGBBAA hex;
            // for example, opaque red becomes FF0000FF.
            Color32 color32 = color;
            return string.Format("{0}{1}{2}{3}", color32.r.ToString("X2"), color32.g.ToString("X2"), color32.b.ToString("X2"), color32.a.ToString("X2"));
        }

        public static Color StringToColor(string colorString)
        {
            // Any length other than 6 or 8, or text that fails hex parsing, yields white; 6
            // characters mean full alpha (255).
            if (string.IsNullOrEmpty(colorString) || (colorString.Length != 6 && colorString.Length != 8)) {
                return Color.white;
            }

            Color color;
            try {
                byte r = byte.Parse(colorString.Substring(0, 2), NumberStyles.HexNumber);
                byte g = byte.Parse(colorString.Substring(2, 2), NumberStyles.HexNumber);
                byte b = byte.Parse(colorString.Substring(4, 2), NumberStyles.HexNumber);
                if (colorString.Length == 6) {
                    color = new Color32(r, g, b, 255);
                } else {
                    byte a = byte.Parse(colorString.Substring(6, 2), NumberStyles.HexNumber);
                    color = new Color32(r, g, b, a);
                }
            } catch {
                color = Color.white;
            }
            return color;
        }

        public static Vector3 GetTargetPosition(ITargetEvent targetEvent, bool ignoreNode=false)
        {
            // Precedence: a fixed position wins. With no entity, the event's own position is used
            // without an offset. Otherwise the node or entity position plus the offset is used.
            if (targetEvent.UsePositionAsTarget) {
                return targetEvent.TargetPosition;
            }

            if (targetEvent.TargetEntity == null) {
                return targetEvent.SelfPosition;
            }

            Vector3 offset = targetEvent.Offset;
            // A relative offset turns with the entity; for example, offset (0,0,1) on an entity
            // yawed 90 degrees becomes (1,0,0).
            if (!targetEvent.IsAbsoluteOffset) {
                offset = targetEvent.TargetEntity.Rotation * offset;
            }

            return GetTargetNodePosition(targetEvent, ignoreNode) + offset;
        }

        public static Vector3 GetTargetNodePosition(ITargetEvent targetEvent, bool ignoreNode = false)
        {
            if (targetEvent.TargetEntity == null) {
                return targetEvent.SelfPosition;
            }

            // Node lookup applies only to StoryActor targets with a node name; every failed step
            // falls back to the entity's own position.
            if (ignoreNode || string.IsNullOrEmpty(targetEvent.TargetEntityNode)) {
                return targetEvent.TargetEntity.Position;
            }

            StoryActor actor = targetEvent.TargetEntity as StoryActor;
            if (actor == null) {
                return targetEvent.TargetEntity.Position;
            }

            Transform node = actor.GetNode(targetEvent.TargetEntityNode);
            if (node == null) {
                return targetEvent.TargetEntity.Position;
            }

            return node.position;
        }

        public static Quaternion GetTargetRotation(ITargetEvent targetEvent, bool forceVerStraight = false)
        {
            Quaternion rotation = Quaternion.LookRotation(GetTargetPosition(targetEvent) - targetEvent.SelfPosition, Vector3.up);
            // forceVerStraight keeps only the yaw, dropping pitch and roll so the rotation stays
            // upright.
            if (forceVerStraight) {
                Vector3 euler = rotation.eulerAngles;
                euler.x = euler.z = 0;
                rotation = Quaternion.Euler(euler);
            }
            return rotation;
        }

        public static Vector3 GetTargetEventCurrentOffset(ITargetEvent targetEvent)
        {
            // Measures how far the control view's target object is from the entity's position (not
            // a node), the reverse of the offset used in GetTargetPosition; with no entity, or
            // with a fixed position, it returns zero.
            if (targetEvent == null || targetEvent.UsePositionAsTarget || targetEvent.TargetEntity == null) {
                return Vector3.zero;
            }

            Vector3 position = targetEvent.ControlView.TargetPositionGameObject.transform.position;
            Vector3 entityPos = targetEvent.TargetEntity.Position;
            Vector3 offset = position - entityPos;
            if (!targetEvent.IsAbsoluteOffset) {
                Quaternion rotation = targetEvent.TargetEntity.Rotation;
                // Negating x, y and z gives the conjugate, which is the inverse of a unit
                // rotation, so this undoes the entity rotation that GetTargetPosition applies to
                // relative offsets.
                rotation.x *= -1;
                rotation.y *= -1;
                rotation.z *= -1;
                offset = rotation * offset;
            }

            return offset;
        }

        public static string GetTargetEventText(ITargetEvent targetEvent)
        {
            // Labels follow the same precedence as GetTargetPosition; the node name appears only
            // for StoryActor targets that have one.
            if (targetEvent.UsePositionAsTarget) {
                return string.Format("坐标: {0}", targetEvent.TargetPosition);
            }
            if (targetEvent.TargetEntity == null) {
                return "无目标";
            }
            if (targetEvent.TargetEntity as StoryActor == null || string.IsNullOrEmpty(targetEvent.TargetEntityNode)) {
                return string.Format("目标: [{0}]", targetEvent.TargetEntity.name);
            }
            return string.Format("目标: [{0}]-[{1}]", targetEvent.TargetEntity.name, targetEvent.TargetEntityNode);
        }

        /// <summary>
        /// 获取剧情相关所有时间线数据
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public static List<FTimeline> GetAllRelateTimeline(StoryComponent component)
        {
            List<FTimeline> listReturn = new List<FTimeline>();
            // Scans every timeline in every container of all the owner story's sequences, keeping
            // those whose StoryOwner is this component, in sequence order.
            for (int i = 0; i < component.OwnerStory.AllSequences.Length; i++) {
                FSequence sequence = component.OwnerStory.AllSequences[i];
                for (int j = 0; j < sequence.Containers.Count; j++) {
                    FContainer container = sequence.Containers[j];
                    for (int k = 0; k < container.Timelines.Count; k++) {
                        FTimeline timeline = container.Timelines[k];
                        if (timeline.StoryOwner == component) {
                            listReturn.Add(timeline);
                        }
                    }
                }
            }
            return listReturn;
        }

        /// <summary>
        /// 加载资源但不缓存
        /// </summary>
        /// <param name="assetName"></param>
        /// <param name="assetExtension"></param>
        public static void PreloadResource(string assetName, string assetExtension = null)
        {
            if (string.IsNullOrEmpty(assetName)) {
                return;
            }

            if (!string.IsNullOrEmpty(assetExtension)) {
                assetName = assetName.GetNameWithExtension(assetExtension);
            }

            // No callback is passed and the cache type is None, so nothing is kept here; the
            // request runs at very high priority.
            MURoot.ResMgr.GetAsset(assetName, null, LoadPriority.VeryHigh, ECacheType.None);
        }

        /// <summary>
        /// 某方向旋转后的新坐标
        /// </summary>
        /// <param name="originPos"></param>
        /// <param name="basePos"></param>
        /// <param name="yAngle"></param>
        /// <returns></returns>
        public static Vector3 GetRotatedPosition(Vector3 originPos, Vector3 basePos, float yAngle)
        {
            // Rotates originPos about a vertical axis through basePos by yAngle degrees. Example:
            // origin (1,0,0), base at zero and yAngle 90 give (0,0,-1).
            Quaternion qua = Quaternion.Euler(new Vector3(0, yAngle, 0));
            Vector3 oldOffset = originPos - basePos;
            Vector3 newOffset = qua * oldOffset;
            return (basePos + newOffset);
        }
    }
}
