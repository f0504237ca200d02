/*
 * Gives the CircleScrollView on the same GameObject a GameUIComponent face. It forwards the
 * centred index and sets the drag-start, drag-end and item-click callbacks, which have no
 * arguments.
 */
using UnityEngine;
using UnityEngine.UI;
using CALTATRA;
using LuaInterface;

namespace PelvaVio
{
    public class GameCircleScrollView : GameUIComponent
    {
        CircleScrollView m_CircleScrollView;

        protected override void OnInit()
        {
            base.OnInit();
            m_CircleScrollView = GetComponent<CircleScrollView>();
        }

        public int CurrentCenterIndex
        {
            get { return m_CircleScrollView.CurrentCenterIndex; }
            set { m_CircleScrollView.CurrentCenterIndex = value; }
        }

        public void Select(int index)
        {
        }

        /// <summary>
        /// Each Add method replaces the single callback held by the view rather than adding to it,
        /// and the matching Remove method clears it to null.
        /// </summary>
        public void AddOnStartDragCallBack(UnityEngine.Events.UnityAction func)
        {
            m_CircleScrollView.OnItemDragStart = func;
        }

        public void RemoveOnStartDragCallBack()
        {
            m_CircleScrollView.OnItemDragStart = null;
        }

        public void AddOnDragEndCallBack(UnityEngine.Events.UnityAction func)
        {
            m_CircleScrollView.OnItemDragFinish = func;
        }

        public void RemoveOnDragEndCallBack()
        {
            m_CircleScrollView.OnItemDragFinish = null;
        }

        public void AddOnItemClickedCallBack(UnityEngine.Events.UnityAction func)
        {
            m_CircleScrollView.OnItemClicked = func;
        }

        public void RemoveOnItemClickedCallBack()
        {
            m_CircleScrollView.OnItemClicked = null;
        }
    }
}
