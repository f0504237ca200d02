/*
 * Shapes a scan response for parsing. result holds the overall code, message and request id and
 * one resultbody per submitted item. Each resultbody has its own code, message, data id, task id
 * and url, plus a resultdata per scene giving label, suggestion and rate. Every member is
 * optional, so absent fields parse to null or 0. GreenTestManager reads only result.code and
 * data[0].taskId.
 */
using System.Runtime.Serialization;

namespace Aliyun.Green.Model
{
    [DataContract]
    internal class result
    {
        public result() { }

        [DataMember(Order = 0, IsRequired = false, EmitDefaultValue = false)]
        public int code { get; set; }
        [DataMember(Order = 1, IsRequired = false, EmitDefaultValue = false)]
        public string msg { get; set; }
        [DataMember(Order = 2, IsRequired = false, EmitDefaultValue = false)]
        public string requestId { get; set; }
        /// <summary>
        /// data can be absent. GreenTestManager indexes it only after code is 200.
        /// </summary>
        [DataMember(Order = 3, IsRequired = false, EmitDefaultValue = false)]
        public resultbody[] data { get; set; }
    }
    [DataContract]
    internal class resultbody
    {
        public resultbody() { }

        [DataMember(Order = 0, IsRequired = false, EmitDefaultValue = false)]
        public int code { get; set; }
        [DataMember(Order = 1, IsRequired = false, EmitDefaultValue = false)]
        public string msg { get; set; }
        [DataMember(Order = 2, IsRequired = false, EmitDefaultValue = false)]
        public string dataId { get; set; }
        /// <summary>
        /// An async scan returns this id, and the results query sends it back to fetch the outcome.
        /// </summary>
        [DataMember(Order = 3, IsRequired = false, EmitDefaultValue = false)]
        public string taskId { get; set; }
        [DataMember(Order = 4, IsRequired = false, EmitDefaultValue = false)]
        public string url { get; set; }
        [DataMember(Order = 5, IsRequired = false, EmitDefaultValue = false)]
        public resultdata[] results { get; set; }
    }
    [DataContract]
    internal class resultdata
    {
        public resultdata() { }

        [DataMember(Order = 0, IsRequired = false, EmitDefaultValue = false)]
        public string scene { get; set; }
        [DataMember(Order = 1, IsRequired = false, EmitDefaultValue = false)]
        public string label { get; set; }
        [DataMember(Order = 2, IsRequired = false, EmitDefaultValue = false)]
        public string suggestion { get; set; }
        /// <summary>
        /// A rate of 0 is left out when writing because EmitDefaultValue is false.
        /// </summary>
        [DataMember(Order = 3, IsRequired = false, EmitDefaultValue = false)]
        public float rate { get; set; }
    }

}
