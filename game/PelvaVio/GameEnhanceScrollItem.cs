/*
 * Exposes a MyUGUIEnhanceItem that OnInit fetches from the same object. Every member dereferences
 * it, so they require OnInit to have run and the component to be present.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using CALTATRA;

namespace PelvaVio
{
    public class GameEnhanceScrollItem : GameUIComponent
    {
        private MyUGUIEnhanceItem enhanceScrollItem;

        public int RealIndex { get { return enhanceScrollItem.RealIndex; } }
        
        protected override void OnInit()
        {
            base.OnInit();
            enhanceScrollItem = this.GetComponent<MyUGUIEnhanceItem>();
        }

        public bool IsEnable
        {
            get { return enhanceScrollItem.IsEnable; }
            set { enhanceScrollItem.IsEnable = value; }
        }

        /// <summary>
        /// 保持RealIndex刷新前不变的逻辑index，只用于向外部传递是逻辑index还是realIndex
        /// </summary>
        public int UIIndex { get { return enhanceScrollItem.UIIndex; } }

        /// <summary>
        /// Assignment replaces any previous callback instead of adding to it; RemoveChangeCallBack
        /// clears it.
        /// </summary>
        public void SetChangeCallBack(UnityAction<bool> call)
        {
            enhanceScrollItem.selectStateCall = call;
        }

		public void RemoveChangeCallBack()
		{
			enhanceScrollItem.selectStateCall = null;
		}
    }
}
