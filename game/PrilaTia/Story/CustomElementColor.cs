/*
 * Holds one optional custom colour for an actor element (the StoryActorElement it belongs to). The
 * colour itself is not stored here. It is read on each access from the owning story's dynamic
 * parameter named by ColorParam, and StoryUtility.StringToColor parses that text.
 * StoryActor.ChangeElementColor applies the colour only while that parameter yields a non-empty
 * value.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// 自定义颜色
    /// </summary>
    public class CustomElementColor
    {
        /// <summary>
        /// 通过颜色参数表示是否启动自定义颜色
        /// </summary>
        public bool IsEnable
        {
            // Looks up the parameter again on every read, so the result follows later changes to
            // the story's dynamic parameters.
            get { return !string.IsNullOrEmpty(OwnerElement.OwnerActor.OwnerStory.GetDynamicParam(ColorParam)); }
        }

        /// <summary>
        /// 在编辑器下是否启动，场景背景窗口不能修改任何默认数据
        /// </summary>
        public bool IsEnableInEditor { get; set; }

        /// <summary>
        /// 颜色参数名字
        /// </summary>
        public string ColorParam { get; set; }

        /// <summary>
        /// 自定义的颜色
        /// </summary>
        public Color TheColor
        {
            get
            {
                // An empty or missing value gives black. Callers such as StoryActor check IsEnable
                // first, so that black is not applied.
                string colorStr = OwnerElement.OwnerActor.OwnerStory.GetDynamicParam(ColorParam);
                if (string.IsNullOrEmpty(colorStr))
                    return Color.black;
                else
                    return StoryUtility.StringToColor(colorStr);
            }
        }

        /// <summary>
        /// 属于的对象(演员配件)
        /// </summary>
        public StoryActorElement OwnerElement { get; private set; }

        /// <summary>
        /// 构造一个自定义颜色，只包含StoryActorElement对象
        /// </summary>
        public CustomElementColor(StoryActorElement ownerElement) : this("", ownerElement) { }

        /// <summary>
        /// 构造一个颜色自定义对象
        /// </summary>
        public CustomElementColor(string colorParam, StoryActorElement ownerElement)
        {
            // 1.赋值
            ColorParam = colorParam ?? string.Empty;
            // IsEnableInEditor is set only here, from the raw constructor argument. A null or
            // empty parameter name makes it false.
            OwnerElement = ownerElement;
            IsEnableInEditor = !string.IsNullOrEmpty(colorParam);
        }


    }
}
