using System;

namespace PrilaTia.Story
{
    /// <summary>
    /// 标记所修饰的类型为剧情模块的编辑器代理类
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class StoryEditorProxyAttribute : Attribute
    {
    }
}
