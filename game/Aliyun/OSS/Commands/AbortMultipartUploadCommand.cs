/*
 * Builds the OSS request that aborts a multipart upload. It is a DELETE on the bucket and object
 * key, with the upload id added as the uploadId query parameter. The overrides supply the HTTP
 * method, bucket, key and query parameters to OssCommand. The constructor is private, so Create is
 * the only way to get an instance. Create validates the bucket name and key and rejects a null or
 * empty upload id before building anything.
 */
using Aliyun.OSS.Common.Communication;
using Aliyun.OSS.Properties;
using Aliyun.OSS.Util;
using System;
using System.Collections.Generic;

namespace Aliyun.OSS.Commands
{
    /// <summary>
    /// Abort multipart upload Command
    /// </summary>
    internal class AbortMultipartUploadCommand : OssCommand
    {
        private readonly AbortMultipartUploadRequest _abortMultipartUploadRequest;

        private AbortMultipartUploadCommand(IServiceClient client, Uri endpoint, ExecutionContext context,
            AbortMultipartUploadRequest abortMultipartUploadRequest)
            : base(client, endpoint, context)
        {
            this._abortMultipartUploadRequest = abortMultipartUploadRequest;
        }

        protected override HttpMethod Method         
        {
            get
            {
                return HttpMethod.Delete;
            }
        }

        protected override string Bucket
        {
            get
            {
                return _abortMultipartUploadRequest.BucketName;
            }
        }

        protected override string Key
        {
            get
            {
                return _abortMultipartUploadRequest.Key;
            }
        }

        protected override IDictionary<string, string> Parameters
        {
            get
            {
                // Starting from the base parameters keeps any the base supplies. The indexer
                // overwrites an existing uploadId entry instead of throwing on a duplicate key.
                IDictionary<string, string> parameters = base.Parameters;

                parameters["uploadId"] = _abortMultipartUploadRequest.UploadId;

                return parameters;
            }
        }

        public static AbortMultipartUploadCommand Create(IServiceClient client, Uri endpoint,
           ExecutionContext context, AbortMultipartUploadRequest abortMultipartUploadRequest)
        {
            // Checks run before construction, so an invalid request never yields a command; a bad
            // name or key throws from OssUtils.
            OssUtils.CheckBucketName(abortMultipartUploadRequest.BucketName);
            OssUtils.CheckObjectKey(abortMultipartUploadRequest.Key);

            if (String.IsNullOrEmpty(abortMultipartUploadRequest.UploadId))
            {
                // The exception names "uploadId" as the parameter, though the value comes from the
                // request's UploadId property.
                throw new ArgumentException(Resources.ExceptionIfArgumentStringIsNullOrEmpty, "uploadId");
            }
            return new AbortMultipartUploadCommand(client, endpoint, context, abortMultipartUploadRequest);
        }
    }
}
