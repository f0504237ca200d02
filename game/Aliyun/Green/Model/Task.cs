/*
 * Defines the items placed in a scan request. The base Task carries optional client info, data id
 * and time, and ImageTask and TextTask add an image url or a text content. The KnownType attribute
 * points the data contract serializer at KnownTypes, so either subclass is accepted wherever a
 * Task is declared.
 */
using System;
using System.Runtime.Serialization;

namespace Aliyun.Green.Model
{
    [DataContract]
    [KnownType("KnownTypes")]
    internal class Task
    {
        public Task() { }
        public Task(ClientInfo clientInfo, string dataId, long time)
        {
            this.clientInfo = clientInfo;
            this.dataId = dataId;
            this.time = time;
        }

        [DataMember(Order = 0, IsRequired = false, EmitDefaultValue = false)]
        public ClientInfo clientInfo { get; set; }

        [DataMember(Order = 1, IsRequired = false, EmitDefaultValue = false)]
        public string dataId { get; set; }

        /// <summary>
        /// With EmitDefaultValue false, a time of 0 is left out rather than written as 0.
        /// </summary>
        [DataMember(Order = 2, IsRequired = false, EmitDefaultValue = false)]
        public long time { get; set; }

        /// <summary>
        /// The KnownType attribute finds this method by its name string, so renaming it breaks
        /// handling of the subclasses.
        /// </summary>
        private static Type[] KnownTypes()
        {
            return new Type[] { typeof(ImageTask), typeof(TextTask) };
        }
    }

    [DataContract]
    internal class ImageTask : Task
    {
        public ImageTask(string url)
        {
            this.url = url;
        }

        [DataMember(Order = 0, IsRequired = true)]
        public string url { get; set; }
    }

    [DataContract]
    internal class TextTask : Task
    {
        public TextTask(string content)
        {
            this.content = content;
        }

        [DataMember(Order = 0, IsRequired = true)]
        public string content { get; set; }
    }
}
