/*
 * Shows the UI_StoryIntroduce UI through the FShowUIEvent base, passing the display parameter
 * prefixed with "2:", or "2: " when it is null.
 */
using System;

namespace PrilaTia.Story
{
    /// <summary>
    /// [镜头说明] 事件
    /// </summary>
    public class FShowDescriptionEvent : FShowUIEvent
    {
        protected override string GetUIName()
        {
            return "UI_StoryIntroduce";
        }

        protected override string GetDisplayParam()
        {
            return string.Format("2:{0}", this.DisplayParam ?? " ");
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonShowDescriptionEvent);
        }
    }
}
