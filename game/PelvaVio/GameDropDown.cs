/*
 * Wraps a uGUI Dropdown with text options, selection, a caption override through UIProperty, and
 * image options loaded asynchronously by name. Sprite options are queued first. LoadSpriteOptions
 * then disables the dropdown and requests each asset. Once the callbacks have arrived for every
 * entry, it appends one image option per entry in queue order, re-enables the dropdown, fires
 * onSpriteOptionsLoadDone and discards the queue. Value changes reach clickAction only while the
 * dropdown is interactable.
 */
using System;
using System.Collections.Generic;
using CALTATRA;
using MUEngine;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace PelvaVio
{
    public class GameDropDown : GameTextComponent
    {
        public Action onSpriteOptionsLoadDone;
        private Dropdown dropdown;
        private CALTATRA.EventTriggerListener.VoidDelegate clickAction;
        private List<SpriteOption> mSpriteOptions;
        /// <summary>
        /// Counts load callbacks received; LoadSpriteOptions resets it to 0.
        /// </summary>
        private int mLoadSpriteCount;
        
        protected override void OnInit()
        {
            base.OnInit();
            dropdown = this.GetComponent<Dropdown>();
            // Only this line checks for a missing Dropdown; the other members use it directly.
            if(dropdown != null)
                dropdown.onValueChanged.AddListener(onValueChanged);
        }

        public bool Enable
        {
            get { return dropdown.interactable; }
            set
            {
                if (dropdown.interactable != value)
                {
                    dropdown.interactable = value;
                }
            }
        }

        /// <summary>
        /// Sets the listener parameter to this component, and removes the delegate before adding it
        /// so it is registered only once.
        /// </summary>
        public override void AddValueChangedCallBack(EventTriggerListener.VoidDelegate func)
        {
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.parameter = this;
            clickAction -= func;
            clickAction += func;
        }

        public override int GetSelectedValue()
        {
            return dropdown.value;
        }

        protected override bool SetPropertyImpl(UIProperty key, object val)
        {
            bool ret = true;
            if (key == UIProperty.UpdateCaptionText)
            {
                // A non-null val is shown through ToString; a null val falls back to the selected
                // option's text. With no options, reading options[0] throws. The caption image is
                // hidden in both cases.
                string txt = string.Empty;
                if(val != null)
                    txt = val.ToString();
                else if (dropdown.value >= 0)
                    txt = dropdown.options[dropdown.value].text;
                dropdown.captionText.text = txt;

                if (dropdown.captionImage != null)
                    dropdown.captionImage.enabled = false;
            }
            else
                ret = base.SetPropertyImpl(key, val);

            return ret;
        }

        /// <summary>
        /// Setting Dropdown.value raises onValueChanged when the value actually changes, so this
        /// can invoke clickAction.
        /// </summary>
        public void SetSelectedValue(int value)
        {
            dropdown.value = value;
        }

        public void AddOptions(List<String> options)
        {
            dropdown.AddOptions(options);
        }

        public void RefreshShownValue()
        {
            dropdown.RefreshShownValue();
        }

        public void AddOption(string txt)
        {
            // Null and empty strings are skipped. The options list is changed directly, so the
            // caption does not update until RefreshShownValue is called.
            if (txt != null && txt != string.Empty)
            {
                dropdown.options.Add(new Dropdown.OptionData(txt));
            }
        }

        public void SetTextOption(string txt, int index)
        {
            // The index must lie inside the options list.
            dropdown.options[index].text = txt;
        }

        public void AddSpriteOption(string sprite)
        {
            
            // Duplicate names are allowed; each one gets its own entry and its own load request.
            if (mSpriteOptions == null)
                mSpriteOptions = new List<SpriteOption>();
            
            mSpriteOptions.Add(new SpriteOption(sprite));
        }

        public void LoadSpriteOptions()
        {
            dropdown.interactable = false;
            mLoadSpriteCount = 0;
            int count = SpriteOptionsCount;
            // With nothing queued, the dropdown is re-enabled and the done callback fires
            // immediately.
            if (count == 0)
            {
                dropdown.interactable = true;
                if(onSpriteOptionsLoadDone != null)
                    onSpriteOptionsLoadDone();
                return;
            }

            for (int i = 0; i < count; i++)
            {
                
                // The count increases once per callback, while each callback fills every entry
                // with a matching name. Completion is reached when the number of callbacks equals
                // the number of entries.
                MURoot.ResMgr.GetAsset(mSpriteOptions[i].name, OnLoadSpriteOptionDone);
            }
        }

        private int SpriteOptionsCount
        {
            get { return mSpriteOptions != null ? mSpriteOptions.Count : 0; }
        }

        private void OnLoadSpriteOptionDone(string name, Object obj)
        {
            Sprite sprite = null;
            // A Texture2D is wrapped in a sprite that covers the whole texture with a centered
            // pivot. Any other object goes through an as-cast to Sprite, which gives null if the
            // object is not a Sprite.
            if (obj is Texture2D)
            {
                Texture2D tex = (Texture2D) obj;
                sprite = Sprite.Create((Texture2D)obj, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            }
            else
            {
                sprite = obj as Sprite;
            }

            for (int i = 0; i < mSpriteOptions.Count; i++)
            {
                if (mSpriteOptions[i].name == name)
                {
                    mSpriteOptions[i].sprite = sprite;
                }
            }
           
            mLoadSpriteCount++;
            if (mLoadSpriteCount >= SpriteOptionsCount)
            {
                dropdown.interactable = true;
                for (int i = 0; i < mSpriteOptions.Count; i++)
                {
                    // Image options are appended after any existing text options, in queue order
                    // rather than load order.
                    dropdown.options.Add(new Dropdown.OptionData(mSpriteOptions[i].sprite));
                }
                if(onSpriteOptionsLoadDone != null)
                    onSpriteOptionsLoadDone();
                // Discarding the queue means the next AddSpriteOption starts a fresh list.
                mSpriteOptions = null;
            }
        }

        public void ClearOptions()
        {
            dropdown.ClearOptions();
        }

        /// <summary>
        /// The index is not passed on; handlers call GetSelectedValue. While sprites are loading
        /// the dropdown is not interactable, so no callback fires.
        /// </summary>
        public void onValueChanged(int index)
        {
            if (Enable && clickAction != null)
                clickAction.Invoke(gameObject);
        }

        public override void Dispose()
        {
            base.Dispose();
            clickAction = null;
        }

        class SpriteOption
        {
            public SpriteOption(string name_, Sprite sprite_)
            {
                name = name_;
                sprite = sprite_;
            }

            public SpriteOption(string name_)
            {
                name = name_;
                sprite = null;
            }

            public string name { get; set; }
            public Sprite sprite { get; set; }
        }


        /// <summary>
        /// 设置下拉框控制：使下拉精准显示在某一项，若项间隔非1则有问题
        /// </summary>
        /// <param name="idx"></param>
        public void SetDropVerticalValue(int idx)
        {
            if (dropdown == null)
            {
                return;
            }

            // Returns without effect when there is no "Dropdown List" child or no item template.
            var content = dropdown.transform.Find("Dropdown List") as RectTransform;
            if (content != null)
            {
                var itemT = dropdown.transform.Find("Dropdown List/Viewport/Content/Item") as RectTransform;
                if (itemT != null)
                {
                    //计算显示在可视窗口区域的OPTION个数
                    int rsize = Mathf.FloorToInt(content.rect.height * 1f / itemT.rect.height);
                    idx++;
                    if (idx <= rsize)
                    {
                        return;
                    }

                    //设置下拉框滚动到当前OPTION
                    var ss = content.GetComponent<ScrollRect>();
                    if (ss == null)
                    {
                        return;
                    }
                    ss.verticalNormalizedPosition = 1f - idx * 1f / dropdown.options.Count;
                }
            }
            
        }
    }

}
