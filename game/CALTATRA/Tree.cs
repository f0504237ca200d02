using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace CALTATRA {
    /// <summary>
    /// A vertical tree of items made from templates: the children of the child named "Template",
    /// numbered from 0, hidden. Items are copied into the content (the content of a ScrollRect on
    /// this object, or this object itself) and laid out from its top, each shifted right by
    /// horizontalSpace per level and separated by verticalSpace. Folded items hide their children.
    /// </summary>
    public class Tree : MonoBehaviour {

        public RectTransform content;
        public float horizontalSpace = 20f;
        public float verticalSpace = 0f;

        private readonly List<TreeItem> mRoots = new List<TreeItem>();
        private List<GameObject> mTemplates;
        private float mY;

        private RectTransform Content {
            get {
                if (content == null) {
                    ScrollRect sr = GetComponent<ScrollRect>();
                    content = sr != null && sr.content != null ? sr.content : transform as RectTransform;
                }
                return content;
            }
        }

        private GameObject GetTemplate(int id) {
            if (mTemplates == null) {
                mTemplates = new List<GameObject>();
                Transform root = transform.Find("Template");
                if (root != null) {
                    for (int i = 0; i < root.childCount; i++) mTemplates.Add(root.GetChild(i).gameObject);
                    root.gameObject.SetActive(false);
                }
            }
            return id >= 0 && id < mTemplates.Count ? mTemplates[id] : null;
        }

        /// <summary>Adds a top-level item from template templateId; null when there is no such template.</summary>
        public TreeItem AddRoot(int templateId, string title) {
            GameObject tpl = GetTemplate(templateId);
            if (tpl == null) return null;
            GameObject go = CALTATRATools.AddChild(Content.gameObject, tpl);
            go.SetActive(true);
            RectTransform rt = go.transform as RectTransform;
            if (rt != null) {
                rt.anchorMin = rt.anchorMax = new Vector2(0f, 1f);
                rt.pivot = new Vector2(0f, 1f);
            }
            TreeItem item = go.GetComponent<TreeItem>();
            if (item == null) item = go.AddComponent<TreeItem>();
            item.tree = this;
            item.templateId = templateId;
            item.title = title;
            EventTriggerListener.Get(go).onClick += item.OnClick;
            mRoots.Add(item);
            Refresh();
            return item;
        }

        /// <summary>Removes an item and everything under it.</summary>
        public void RemoveChild(TreeItem item) {
            if (item == null) return;
            if (item.parentItem != null) item.parentItem.children.Remove(item);
            else mRoots.Remove(item);
            DestroyItem(item);
            Refresh();
        }

        public void Clear() {
            foreach (TreeItem item in mRoots) DestroyItem(item);
            mRoots.Clear();
            Refresh();
        }

        private void DestroyItem(TreeItem item) {
            foreach (TreeItem child in item.children) DestroyItem(child);
            item.children.Clear();
            if (item != null) Destroy(item.gameObject);
        }

        /// <summary>Places the shown items and sets the content's height to hold them.</summary>
        public void Refresh() {
            mY = 0f;
            foreach (TreeItem item in mRoots) Place(item, true);
            if (mY > 0f) mY -= verticalSpace;
            Content.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, mY);
        }

        private void Place(TreeItem item, bool shown) {
            item.gameObject.SetActive(shown);
            if (shown) {
                RectTransform rt = item.transform as RectTransform;
                if (rt != null) {
                    rt.anchoredPosition = new Vector2(item.depth * horizontalSpace, -mY);
                    mY += rt.rect.height + verticalSpace;
                }
            }
            foreach (TreeItem child in item.children) Place(child, shown && item.isExpand);
        }

        /// <summary>Folds or unfolds every item.</summary>
        public void SetExpand(bool isExpand) {
            foreach (TreeItem item in mRoots) SetExpand(item, isExpand);
            Refresh();
        }

        private void SetExpand(TreeItem item, bool isExpand) {
            item.isExpand = isExpand;
            foreach (TreeItem child in item.children) SetExpand(child, isExpand);
        }

        public void SetHorizontalItemSpace(int space) {
            horizontalSpace = space;
            Refresh();
        }

        public void ClearCheckState() {
            foreach (TreeItem item in mRoots) ClearCheckState(item);
        }

        private void ClearCheckState(TreeItem item) {
            item.isChecked = false;
            foreach (TreeItem child in item.children) ClearCheckState(child);
        }

        /// <summary>Scrolls the content so that the item is at the top of the view, as far as the content allows.</summary>
        public void MoveToItem(TreeItem item) {
            if (item == null) return;
            for (TreeItem p = item.parentItem; p != null; p = p.parentItem) p.isExpand = true;
            Refresh();
            RectTransform rt = item.transform as RectTransform;
            if (rt == null) return;
            float y = -rt.anchoredPosition.y;
            ScrollRect sr = GetComponent<ScrollRect>();
            if (sr != null && sr.viewport != null) {
                float max = Mathf.Max(0f, Content.rect.height - sr.viewport.rect.height);
                y = Mathf.Clamp(y, 0f, max);
                sr.StopMovement();
            }
            Vector2 pos = Content.anchoredPosition;
            pos.y = y;
            Content.anchoredPosition = pos;
        }

        public void Dispose() {
            Clear();
        }
    }
}
