/*
 * Specialises the show-UI event to the fixed scene-name UI. It prefixes the parameter with "1:"
 * and substitutes a single space when DisplayParam is null.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    [FEventAttribute(typeof(StoryUI), "特殊UI/场景名称", 22)]
    public class FShowSceneNameEvent : FShowUIEvent
    {
        protected override string GetUIName()
        {
            return "UI_StoryIntroduce";
        }

        protected override string GetDisplayParam()
        {
            return string.Format("1:{0}", this.DisplayParam ?? " ");
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof (JsonShowSceneNameEvent);
        }
    }
}
