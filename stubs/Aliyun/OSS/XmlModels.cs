// Stands in for the Aliyun OSS .NET SDK's XML bodies: ListBucketResult, the multi-delete request and the error answer.
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Aliyun.OSS.Model
{
	[XmlRoot("ListBucketResult")]
	public class ListBucketResult
	{
		[XmlElement("Name")] public string Name { get; set; }
		[XmlElement("Prefix")] public string Prefix { get; set; }
		[XmlElement("Marker")] public string Marker { get; set; }
		[XmlElement("MaxKeys")] public int MaxKeys { get; set; }
		[XmlElement("Delimiter")] public string Delimiter { get; set; }
		[XmlElement("IsTruncated")] public bool IsTruncated { get; set; }
		[XmlElement("NextMarker")] public string NextMarker { get; set; }
		[XmlElement("EncodingType")] public string EncodingType { get; set; }
		[XmlElement("Contents")] public Content[] Contents { get; set; }
		[XmlElement("CommonPrefixes")] public PrefixEntry[] CommonPrefixes { get; set; }

		public class Content
		{
			[XmlElement("Key")] public string Key { get; set; }
			[XmlElement("LastModified")] public DateTime LastModified { get; set; }
			[XmlElement("ETag")] public string ETag { get; set; }
			[XmlElement("Size")] public long Size { get; set; }
			[XmlElement("StorageClass")] public string StorageClass { get; set; }
		}

		public class PrefixEntry
		{
			[XmlElement("Prefix")] public string Prefix { get; set; }
		}
	}

	[XmlRoot("Delete")]
	public class DeleteObjectsRequestModel
	{
		[XmlElement("Quiet")] public bool Quiet { get; set; }
		[XmlElement("Object")] public ObjectToDel[] Keys { get; set; }

		public class ObjectToDel
		{
			[XmlElement("Key")] public string Key { get; set; }
		}
	}

	/// <summary>XML in and out of the models above, without namespace declarations.</summary>
	internal static class XmlBody
	{
		public static T Read<T>(Stream s) => (T)new XmlSerializer(typeof(T)).Deserialize(s);

		public static MemoryStream Write<T>(T model)
		{
			var ms = new MemoryStream();
			var ns = new XmlSerializerNamespaces();
			ns.Add("", "");
			using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
				new XmlSerializer(typeof(T)).Serialize(w, model, ns);
			ms.Position = 0;
			return ms;
		}
	}
}

namespace Aliyun.OSS.Common.Model
{
	/// <summary>The body of an OSS error answer.</summary>
	[XmlRoot("Error")]
	public class ErrorResult
	{
		[XmlElement("Code")] public string Code { get; set; }
		[XmlElement("Message")] public string Message { get; set; }
		[XmlElement("RequestId")] public string RequestId { get; set; }
		[XmlElement("HostId")] public string HostId { get; set; }
	}
}
