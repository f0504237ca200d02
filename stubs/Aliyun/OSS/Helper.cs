// Stands in for the rest of the OSS Unity helper layer the tasks call: OssAssistErrorCode, the XML body handlers of a listing and the multi-delete body.
using System.IO;
using System.Linq;
using Aliyun.OSS.Model;
using Aliyun.OSS.Util;
using UnityEngine.Networking;

namespace Aliyun.OSS.Helper
{
	/// <summary>How a task ended; 0 is success (LuaAliyun hands the number to Lua).</summary>
	public enum OssAssistErrorCode
	{
		OK = 0,
		Other = 1,
		PermissionDenied = 2,
		ResNotFound = 3,
		Initiative = 4,
	}

	/// <summary>Reads the XML body of a 200 answer into T; any other answer gives null.</summary>
	public class ResponseContentHandler<T>
	{
		public virtual T Handle(UnityWebRequest request)
		{
			if (request.responseCode != 200 || request.downloadHandler?.data == null) return default(T);
			using (var ms = new MemoryStream(request.downloadHandler.data)) return XmlBody.Read<T>(ms);
		}
	}

	/// <summary>A ListBucketResult answer as an ObjectListing with the generic headers; null for an error answer.</summary>
	public class ListObjectsResponseHandler : ResponseHandler<ObjectListing, ListBucketResult>
	{
		public static readonly ListObjectsResponseHandler Instance = new ListObjectsResponseHandler();

		ListObjectsResponseHandler() : base(new ResponseContentHandler<ListBucketResult>()) { }

		public override ObjectListing Handle(UnityWebRequest request)
		{
			ListBucketResult body = ContentHandler.Handle(request);
			if (body == null) return null;
			ObjectListing listing = ObjectListing.From(body, v => Decode(v, body.EncodingType));
			HandleGeneric(request, listing);
			return listing;
		}
	}

	/// <summary>The body of a multi-delete: &lt;Delete&gt;&lt;Quiet/&gt;&lt;Object&gt;&lt;Key/&gt;&lt;/Object&gt;...&lt;/Delete&gt;.</summary>
	internal class DeleteObjectsRequestSerializer : IRequestSerializer<OssDeleteObjectsTask, Stream>
	{
		public static readonly DeleteObjectsRequestSerializer Instance = new DeleteObjectsRequestSerializer();

		public Stream Serialize(OssDeleteObjectsTask task)
		{
			return XmlBody.Write(new DeleteObjectsRequestModel
			{
				Quiet = task.Quiet,
				Keys = task.Keys.Select(k => new DeleteObjectsRequestModel.ObjectToDel { Key = k }).ToArray(),
			});
		}
	}
}
