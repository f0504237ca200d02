/*
 * Request body for a scan call: an optional business type, the scene names to check and the tasks
 * to check, in that member order. A null bizType is left out of the serialized form.
 */
using System.Runtime.Serialization;

namespace Aliyun.Green.Model
{
    [DataContract]
    internal class BizData
    {
        public BizData() { }

        public BizData(string bizType, string[] scenes, Task[] tasks)
        {
            this.bizType = bizType;
            this.scenes = scenes;
            this.tasks = tasks;
        }

        [DataMember(Order = 0, IsRequired = false, EmitDefaultValue = false)]
        public string bizType { get; set; }

        [DataMember(Order = 1, IsRequired = true)]
        public string[] scenes { get; set; }

        [DataMember(Order = 2, IsRequired = true)]
        public Task[] tasks { get; set; }
    }
}
