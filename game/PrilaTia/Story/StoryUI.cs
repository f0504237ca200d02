/*
 * Marks the story's UI layer as a component with a fixed display name that serializes through
 * JsonUI; it adds no behaviour of its own.
 */
using UnityEngine;
using MUEngine;

namespace  PrilaTia.Story
{
    /// <summary>
    /// 故事场景中的UI界面，界面中的内容全部绘制在屏幕上
    /// 包括UI界面中的图片（StoryUIImage）与文本（StoryUIText）
    /// </summary>
    public class StoryUI : StoryComponent
    {
        public override string DefaultName
        {
            get { return "UI界面"; }
        }

        protected override System.Type JsonType
        {
            get { return typeof(JsonUI); }
        }        
    }
}
