/*
 * Describes one replaceable actor part: its slot type, its prefab name and two custom color
 * strings. JsonActor keeps a list of these and preloads each part's ResourceName.
 */
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// 剧情角色部件的数据类。<br/>
    /// 从Json反序列化时，若没有标注为可选字段，则必须填写。否则读取将会失败。
    /// </summary>
    public class JsonActorElement:JsonObject
    {
        // <summary>
        // 部件类型。
        // </summary>
        public EPlayerElement ElementType { get; set; }
        /// <summary>
        /// 资源名。
        /// </summary>
        public string ResourceName { get; set; }
        /// <summary>
        /// 替换的颜色1。格式：4bits * 8。
        /// </summary>
        public string CustomColor1 { get; set; }
        /// <summary>
        /// 替换的颜色2。格式：4bits * 8。
        /// </summary>
        public string CustomColor2 { get; set; }

        public JsonActorElement()
        {
            // An element read without a type stays at EPlayerElement.None.
            this.ElementType = EPlayerElement.None;
        }

        /// <summary>
        /// Builds the JSON form from a runtime StoryActorElement. The name is stored as
        /// GetNameWithExtension(".prefab") returns it, and each color is stored as its ColorParam
        /// string.
        /// </summary>
        public JsonActorElement(StoryActorElement actorElement)
        {
            this.ElementType = actorElement.ElementType;
            this.ResourceName = actorElement.ResourceName.GetNameWithExtension(".prefab");
            this.CustomColor1 = actorElement.CustomColor1.ColorParam;
            this.CustomColor2 = actorElement.CustomColor2.ColorParam;
        }
    }
}
