/*
 * Exposes the index of the CircleScrollItem attached to the same GameObject, which is looked up
 * once in OnInit.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CALTATRA;

namespace PelvaVio
{
    public class GameCircleScrollItem: GameUIComponent
    {
        CircleScrollItem m_CircleScrollItem;

        public int Index
        {
            get { return m_CircleScrollItem.Index; }
        }

        protected override void OnInit()
        {
            base.OnInit();
            m_CircleScrollItem = GetComponent<CircleScrollItem>();

        }
    }
}
