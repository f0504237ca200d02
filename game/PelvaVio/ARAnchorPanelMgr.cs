/*
 * Mirrors each ARKit plane anchor reported by the native session as a plane GameObject under a
 * generated root object. The constructor creates that root on the caller's layer, prepares the
 * plane prefab, and subscribes AddAnchor, UpdateAnchor and RemoveAnchor to the session's static
 * anchor events; Destroy clears the planes and unsubscribes. All three handlers return at once
 * while IsActive is false. The dictionary keyed by anchor identifier is the state they share.
 * ReBuildAnchor replays a list of anchors through AddAnchor.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.XR.iOS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelvaVio
{
    /// <summary>
    /// AR的平面检测的工具类 ，各种AR应用都可以用到
    /// </summary>
    public class ARAnchorPanelMgr
    {
        /// <summary>
        /// Keyed by ARPlaneAnchor.identifier, holding one entry for each plane GameObject that
        /// AddAnchor created and RemoveAnchor has not yet removed.
        /// </summary>
        private Dictionary<string, ARPlaneAnchorGameObject> planeAnchorMap;//储存所有检测到的平面
        private GameObject panelRoot;
        private bool isActive = true;

        /// <summary>
        /// 生成的平面只有第一个有效
        /// </summary>
        public bool OnlyOne = false;

        public ARAnchorPanelMgr(Transform rootObj)
        {
            //初始化
            planeAnchorMap = new Dictionary<string, ARPlaneAnchorGameObject>();//初始化
            panelRoot = new GameObject();
            panelRoot.name = "GeneratePlanes";
            // The root takes the caller's layer, and the same layer value is passed to the prefab
            // setup below.
            panelRoot.layer = rootObj.gameObject.layer;
            panelRoot.transform.SetParent(rootObj);

            //创建默认的平面模型
            GameObject PlanePrefab = Resources.Load<GameObject>("AR/Prefab/TransparentPlanePrefab");
            UnityARUtility.InitializePlanePrefab(PlanePrefab, panelRoot.layer);

            // The events are static, so this instance stays subscribed until Destroy runs
            // releaseARAnchorCallBack.
            initARAnchorCallBack();
        }

        public bool IsActive
        {
            get
            {
                return isActive;
            }
            // Hiding the root hides every plane at once, and while this is false the handlers
            // ignore events. Anchors added during that time are never stored unless they are later
            // passed to ReBuildAnchor.
            set
            {
                isActive = value;
                panelRoot.SetActive(isActive);
            }
        }

        private void initARAnchorCallBack()
        {
            UnityARSessionNativeInterface.ARAnchorAddedEvent += AddAnchor;
            UnityARSessionNativeInterface.ARAnchorRemovedEvent += RemoveAnchor;
            UnityARSessionNativeInterface.ARAnchorUpdatedEvent += UpdateAnchor;
        }
        private void releaseARAnchorCallBack()
        {
            UnityARSessionNativeInterface.ARAnchorAddedEvent -= AddAnchor;
            UnityARSessionNativeInterface.ARAnchorRemovedEvent -= RemoveAnchor;
            UnityARSessionNativeInterface.ARAnchorUpdatedEvent -= UpdateAnchor;
        }

        /// <summary>
        /// 根据 Anchor Id 获取对应的锚点
        /// </summary>
        /// <param name="anchorIdentifier"></param>
        /// <returns></returns>
        public ARPlaneAnchorGameObject GetPanelAnchor(string anchorIdentifier)
        {
            // Works on a copied list and compares each stored anchor's identifier. It returns null
            // when the map is empty or nothing matches.
            var planeList = GetCurrentPlaneAnchors();
            var planeNum = planeList.Count;
            if (planeNum == 0)
            {
                return null;
            }

            for (int i = 0; i < planeNum; i++)
            {
                var planep = planeList[i];
                if (planep.planeAnchor.identifier == anchorIdentifier)
                {
                    return planep;
                }
            }

            return null;
        }

        /// <summary>
        /// 获取当前检测到的所有平面
        /// </summary>
        /// <returns></returns>
        public List<ARPlaneAnchorGameObject> GetCurrentPlaneAnchors()
        {
            return planeAnchorMap.Values.ToList<ARPlaneAnchorGameObject>();
        }
        /// <summary>
        /// Each anchor goes through AddAnchor, so the IsActive and OnlyOne checks apply. An
        /// identifier already in the map makes Dictionary.Add throw.
        /// </summary>
        public void ReBuildAnchor(List<ARPlaneAnchor> anchorList)
        {
            for (int i = 0; i < anchorList.Count; i++)
            {
                AddAnchor(anchorList[i]);
            }
        }

        /// <summary>
        /// 清理所有已检测到的平面
        /// </summary>
        public void Clear()
        {
            // The loop walks a copy because RemoveAnchor deletes entries from the dictionary. The
            // final Clear empties the map whether or not each RemoveAnchor call removed its entry.
            var planeList = GetCurrentPlaneAnchors();
            var planeNum = planeList.Count;
            if (planeNum == 0)
            {
                return;
            }
            for (int i = 0; i < planeNum; i++)
            {
                var planep = planeList[i];
                RemoveAnchor(planep.planeAnchor);
            }
            planeAnchorMap.Clear();
        }

        /// <summary>
        /// 添加锚点信息
        /// </summary>
        /// <param name="arPlaneAnchor"></param>
        public void AddAnchor(ARPlaneAnchor arPlaneAnchor)
        {
            if (!IsActive)
                return;

            // With OnlyOne set, the first stored plane blocks all later ones. For example, a
            // second anchor arriving returns here, and its later updates are ignored because its
            // identifier is never stored.
            if (planeAnchorMap.Count > 0 && OnlyOne)
                return;

            // The plane is placed from the anchor data, using ARKitManager's world scale and both
            // the game-world and real-world origins.
            GameObject go = UnityARUtility.CreatePlaneInScene(arPlaneAnchor, ARKitManager.Instance.GameWorldScale, ARKitManager.Instance.GameWorldOriginPosition, ARKitManager.Instance.RealWorldOriginPosition);
            ARPlaneAnchorGameObject arAnchorGo = new ARPlaneAnchorGameObject();
            arAnchorGo.planeAnchor = arPlaneAnchor;
            arAnchorGo.gameObject = go;
            arAnchorGo.gameObject.transform.SetParent(panelRoot.transform);
            // Naming the object by identifier lets each plane be matched to its anchor in the
            // hierarchy.
            go.name = arPlaneAnchor.identifier;
            planeAnchorMap.Add(arPlaneAnchor.identifier, arAnchorGo);
        }

        /// <summary>
        /// 更新锚点信息
        /// </summary>
        /// <param name="arPlaneAnchor"></param>
        public void UpdateAnchor(ARPlaneAnchor arPlaneAnchor)
        {
            if (!IsActive)
                return;

            // Identifiers that were never stored, such as those skipped by OnlyOne or by an
            // inactive state, are ignored.
            if (planeAnchorMap.ContainsKey(arPlaneAnchor.identifier))
            {
                ARPlaneAnchorGameObject arAnchorGo = planeAnchorMap[arPlaneAnchor.identifier];
                UnityARUtility.UpdatePlaneWithAnchorTransform(arAnchorGo.gameObject, arPlaneAnchor, ARKitManager.Instance.GameWorldScale, ARKitManager.Instance.GameWorldOriginPosition, ARKitManager.Instance.RealWorldOriginPosition);
                arAnchorGo.planeAnchor = arPlaneAnchor;
                planeAnchorMap[arPlaneAnchor.identifier] = arAnchorGo;
            }
        }

        /// <summary>
        /// 移除锚点信息
        /// </summary>
        /// <param name="arPlaneAnchor"></param>
        public void RemoveAnchor(ARPlaneAnchor arPlaneAnchor)
        {
            if (!IsActive)
                return;

            if (planeAnchorMap.ContainsKey(arPlaneAnchor.identifier))
            {
                ARPlaneAnchorGameObject gameObject = planeAnchorMap[arPlaneAnchor.identifier];
                // DestroyImmediate removes the object right away instead of at the end of the
                // frame, so it disappears before the map entry is dropped.
                UnityEngine.Object.DestroyImmediate(gameObject.gameObject);
                planeAnchorMap.Remove(arPlaneAnchor.identifier);
            }
        }

        /// <summary>
        /// 销毁对象
        /// </summary>
        public void Destroy()
        {
            // Planes are cleared while still subscribed, and then the event handlers are detached.
            Clear();
            releaseARAnchorCallBack();
        }

    }
}
