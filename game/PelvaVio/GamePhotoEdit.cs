/*
 * Manages editable overlay items on a photo, each cloned from a hidden child named "Template". At
 * most one item is meant to be in edit mode at a time: adding an item or opening one for editing
 * turns editing off on the others. Registered toolbar callbacks learn when editing starts or
 * stops, along with the edited text's font size and color. Font changes apply to the item
 * currently being edited, and the item list keeps creation order for index-based text access and
 * for removing the last item.
 */
using CALTATRA;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

namespace PelvaVio
{
    public class GamePhotoEdit : GameUIComponent
    {
        /// <summary>
        /// Static, so clone names keep counting up across every instance and are never reused while
        /// the program runs.
        /// </summary>
        static int msID = 0;

        GameObject mTemplate = null;

        Action<bool, int, Color> mOnShowTool = null;

        List<PhotoEditItem> mListItem = new List<PhotoEditItem>();

        public GamePhotoEdit()
        {
        }

        protected override void OnInit()
        {
            base.OnInit();
            // The template must exist as a direct child named "Template"; it stays inactive and is
            // used only as the source for clones.
            this.mTemplate = this.gameObject.transform.Find("Template").gameObject;
            this.mTemplate.SetActive(false);
            EventTriggerListener listener = EventTriggerListener.Get(this.gameObject);
            // Clicking the background hides the toolbar; item edit states are left as they are.
            listener.onClick += this.OnClickBackground;
        }

        // 清除所有
        public void Clear()
        {
            for (int i = 0; i < mListItem.Count; i++)
            {
                UnityEngine.Object.Destroy(mListItem[i].gameObject);
            }
            mListItem.Clear();
        }

        public void AddOnShowTool(Action<bool, int, Color> callback)
        {
            mOnShowTool += callback;
        }

        /// <summary>
        /// 设置文本字体大小
        /// </summary>
        /// <param name="fontSize">字体大小</param>
        public void SetFontSize(int fontSize)
        {
            PhotoEditItem item = GetEditItem();
            if (item == null)
            {
                return;
            }
            // Nothing changes when no item is being edited, not even the template.
            SetFontSize(item.gameObject, fontSize);

            // 设置模板字体大小
            this.SetFontSize(mTemplate, fontSize);
        }

        /// <summary>
        /// 删除最后一个图标
        /// </summary>
        public void DelLastOne()
        {
            if (mListItem.Count == 0)
            {
                return;
            }
            PhotoEditItem item = mListItem[mListItem.Count - 1];
            // The item is removed from the list before its object is destroyed, so the list never
            // holds a destroyed entry from this path.
            mListItem.RemoveAt(mListItem.Count - 1);
            UnityEngine.Object.Destroy(item.gameObject);
        }

        private void SetFontSize(GameObject go, int fontSize)
        {
            // Searches inactive children too, and changes only the first InputField found.
            InputField input = go.GetComponentInChildren<InputField>(true);
            if (input != null)
            {
                input.textComponent.fontSize = fontSize;
            }
        }

        /// <summary>
        /// 设置字体颜色
        /// </summary>
        /// <param name="color">字体颜色</param>
        public void SetFontColor(Color color)
        {
            PhotoEditItem item = GetEditItem();
            if (item == null)
            {
                return;
            }
            SetFontColor(item.gameObject, color);
        }

        private void SetFontColor(GameObject go, Color color)
        {
            InputField input = go.GetComponentInChildren<InputField>(true);
            if (input != null)
            {
                input.textComponent.color = color;
            }
        }

        public string AddItem(string imgName)
        {
            // Turns off edit mode on every existing item, so the new item is not shown next to
            // another open editor.
            if (mListItem.Count > 0)
            {
                int count = mListItem.Count;
                for (int i = 0; i < count; i++)
                {
                    PhotoEditItem it = mListItem[i];
                    it.ShowEdit(false);
                }
            }

            GameObject go = GameObject.Instantiate(mTemplate);
            go.SetActive(true);
            // Placed under the template's parent with local transform values kept, so the clone
            // sits beside the template.
            go.transform.SetParent(mTemplate.transform.parent, false);
            // The counter is incremented first, so the first clone is "Template_1"; the returned
            // name identifies the item to the caller.
            go.name = "Template_" + (++msID);
            PhotoEditItem item = go.GetComponent<PhotoEditItem>();
            // Both handlers are attached on the clone, so close and show events from any item
            // reach this component.
            item.onClose += this.OnCloseItem;
            item.onShow += this.OnShowItem;
            // 设置路径
            item.SetImageRes(imgName);
            this.mListItem.Add(item);
            return go.name;
        }

        /// <summary>
        /// 获取已创建项的数量
        /// </summary>
        public int GetCount()
        {
            return mListItem.Count;
        }

        public string GetInputText(int index)
        {
            // An out-of-range index, or an item without an input field, returns an empty string
            // instead of throwing.
            if (index < 0 || index >= mListItem.Count)
            {
                return string.Empty;
            }
            InputField input = mListItem[index].input;
            if (input == null)
            {
                return string.Empty;
            }
            return input.text;
        }

        public void SetInputText(int index, string text)
        {
            if (index < 0 || index >= mListItem.Count)
            {
                return;
            }
            InputField input = mListItem[index].input;
            if (input == null)
            {
                return;
            }
            input.text = text;
        }

        // 取消用户编辑
        public void CancelEdit()
        {
            for (int i = 0; i < this.mListItem.Count; i++)
            {
                // Uses Unity's object check, so entries whose objects have already been destroyed
                // are skipped.
                if (this.mListItem[i])
                {
                    this.mListItem[i].ShowEdit(false);
                }
            }
        }

        /// <summary>
        /// 当item关闭时 删掉集合的引用
        /// </summary>
        void OnCloseItem(PhotoEditItem item)
        {
            // Only the list reference is dropped here; this method does not destroy the item's
            // object.
            this.mListItem.Remove(item);
            if (item.IsShowEdit())
            {
                // When the closed item was the one being edited, the toolbar is hidden, with
                // default values of 30 and black.
                this.ShowTool(false, 30, Color.black);
            }
        }

        /// <summary>
        /// 当item可编辑时隐藏其他item的编辑框
        /// </summary>
        void OnShowItem(PhotoEditItem item)
        {
            int count = mListItem.Count;
            for (int i = 0; i < count; i++)
            {
                if (mListItem[i] != item)
                {
                    mListItem[i].ShowEdit(false);
                }
            }

            if (item.input != null)
            {
                Text txt = item.input.textComponent;
                // The toolbar opens with the item's current font size and color, so its controls
                // match the text being edited.
                ShowTool(true, txt.fontSize, txt.color);
            }
            else
            {
                ShowTool(true, 30, Color.black);
            }
        }
        /// <summary>
        /// 点击背景关闭编辑状态
        /// </summary>
        private void OnClickBackground(GameObject go)
        {
            this.ShowTool(false, 30, Color.black);
        }

        /// <summary>
        /// 显示工具条
        /// </summary>
        private void ShowTool(bool show, int fontsize, Color fontColor)
        {
            if (this.mOnShowTool != null)
            {
                this.mOnShowTool(show, fontsize, fontColor);
            }
        }

        // 查找可编辑对象
        PhotoEditItem GetEditItem()
        {
            int count = mListItem.Count;
            for (int i = 0; i < count; i++)
            {
                // Returns the first item in edit mode, or null when none is.
                if (mListItem[i].IsShowEdit())
                {
                    return mListItem[i];
                }
            }
            return null;
        }

        public override void Dispose()
        {
            base.Dispose();
            // Drops every registered toolbar callback; the item objects are not destroyed here.
            this.mOnShowTool = null;
        }
    }
}
