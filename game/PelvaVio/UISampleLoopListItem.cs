/*
 * Per-item data for a loop list: a sort key, its template name, an item id and its index in the
 * list.
 */
using UnityEngine;
using CALTATRA;
using GameBase.Debugger;
using UnityEngine.UI;
using UnityEngine.Events;

namespace PelvaVio
{
    public class UISampleLoopListItem : GameUIComponent
    {
        public int sortOrder { get; set; }
        public string templateName { get; set; }
        public int itemId { get; set; }
        public int itemIndex { get; set; }
    }
}
