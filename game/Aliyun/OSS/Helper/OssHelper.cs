/*
 * Wraps one OssClient and a bucket name to upload, download and list objects in Aliyun OSS. Each
 * public method builds its request through a private Make* helper that reads the current bucket at
 * call time, then calls the client. Resumable uploads store their checkpoints under the cache
 * folder chosen in the constructor. AsyncPutObject and AsyncListObjects start an SDK async call
 * and then block on a static AutoResetEvent until their callback sets it, while AsyncGetObject
 * returns at once and hands the bytes to a delegate later. Those events and _putError are static,
 * so every OssHelper instance shares them.
 */
using System;
using System.Threading;
using System.Net;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;

using Aliyun.OSS.Common;
using Aliyun.OSS.Common.Utils;
using Aliyun.OSS.Util;
using Aliyun.OSS.Model;
using UnityEngine;

namespace Aliyun.OSS.Helper
{
    /// <summary>
    /// Synchronous methods log failures and rethrow them, except ListObjects, which returns null,
    /// and the async starters, whose behaviour on failure is described at each method.
    /// </summary>
    public class OssHelper
    {
        #region Defines
        // Whether to use Md5
        const bool AlwaysUseMd5 = true;
        // Whether to use check point
        const bool UseCheckPoint = true;
        #endregion

        #region Constructor
        /// <summary>
        /// An empty bucket is stored; methods that build requests from it then use that empty name.
        /// </summary>
        public OssHelper(string accessKeyId, string accessKeySecret, string endPoint) : this(accessKeyId, accessKeySecret, endPoint, string.Empty)
        {
        }

        /// <summary>
        /// The OssClient constructor takes the endpoint first, so the argument order differs from
        /// this constructor's own parameter order.
        /// </summary>
        public OssHelper(string accessKeyId, string accessKeySecret, string endPoint, string bucket)
        {
            client = new OssClient(endPoint, accessKeyId, accessKeySecret);
            this.bucket = bucket;
            // Resumable uploads keep their checkpoint files here so an interrupted upload can
            // continue from the last finished part.
            CheckPointDir = Path.Combine(Application.temporaryCachePath, "checkpointdir");
            Debug.Log("CheckPointDir is " + CheckPointDir);
        }
        #endregion

        /// <summary>
        /// Public and settable; changing it redirects every later request, including a resumable
        /// upload that would then use a different bucket.
        /// </summary>
        public string bucket { get; set; }
        public string CheckPointDir { get; protected set; }
        public OssClient client { get; protected set; }

        #region Functions

        /// <summary>
        /// The content type is worked out from the key and the file path, and an MD5 is always
        /// computed because AlwaysUseMd5 is true.
        /// </summary>
        public PutObjectResult PutObject(string keyName, string filePath, EventHandler<StreamTransferProgressArgs> progressHandler = null)
        {
            // Rejects missing paths and directories before opening, so callers get
            // ArgumentException rather than an IO error.
            if (!File.Exists(filePath) || Directory.Exists(filePath))
            {
                throw new ArgumentException(string.Format("Invalid file path {0}.", filePath));
            }

            using (var fs = File.OpenRead(filePath))
            {
                // Computing the MD5 reads the stream, and the same stream is then uploaded, so the
                // upload depends on the SDK rewinding it.
                ObjectMetadata metadata = MakeObjectMetadata(HttpUtils.GetContentType(keyName, filePath), fs, AlwaysUseMd5);
                return PutObject(keyName, fs, metadata, progressHandler);
            }
        }

        /// <summary>
        /// Exceptions from client.PutObject are not caught here, so they reach the caller unlogged;
        /// only a successful status code is logged.
        /// </summary>
        public PutObjectResult PutObject(string keyName, Stream stream, ObjectMetadata meta, EventHandler<StreamTransferProgressArgs> progressHandler = null)
        {
            PutObjectRequest putObjectRequest = MakePutObjectRequest(keyName, stream, meta, progressHandler);
            PutObjectResult result = client.PutObject(putObjectRequest);
            Debug.Log(result.HttpStatusCode);

            return result;
        }

        /// <summary>
        /// Same path checks as PutObject; the difference is that the upload goes through the
        /// checkpoint-based resumable path.
        /// </summary>
        public PutObjectResult ResumableUploadObject(string keyName, string filePath, EventHandler<StreamTransferProgressArgs> progressHandler = null)
        {
            if (!File.Exists(filePath) || Directory.Exists(filePath))
            {
                throw new ArgumentException(string.Format("Invalid file path {0}.", filePath));
            }

            // Opened with FileMode.Open, which throws if the file disappears after the existence
            // check.
            using (var fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
            {
                ObjectMetadata metadata = MakeObjectMetadata(HttpUtils.GetContentType(keyName, filePath), fs, AlwaysUseMd5);
                return ResumableUploadObject(keyName, fs, metadata, progressHandler);
            }
        }

        /// <summary>
        /// The checkpoint directory from the constructor is passed on, so repeated calls for the
        /// same key and source can resume from earlier checkpoints.
        /// </summary>
        public PutObjectResult ResumableUploadObject(string keyName, Stream stream, ObjectMetadata meta, EventHandler<StreamTransferProgressArgs> progressHandler = null)
        {
            return client.ResumableUploadObject(bucket, keyName, stream, meta, CheckPointDir, null, progressHandler);
        }

        /// <summary>
        /// Returns nothing even on success; the PutObjectResult is read and dropped inside
        /// PutObjectAsyncCallback.
        /// </summary>
        public void AsyncPutObject(string keyName, Stream stream, ObjectMetadata meta, EventHandler<StreamTransferProgressArgs> progressHandler = null)
        {
            try
            {
                PutObjectRequest putObjectRequest = MakePutObjectRequest(keyName, stream, meta, progressHandler);
                var ar = client.BeginPutObject(putObjectRequest, new AsyncCallback(PutObjectAsyncCallback), null);
                // Blocks the calling thread until the callback signals, so this call is
                // effectively synchronous and must not run on the main thread if that would stall
                // a frame. A failure the callback met is thrown here, as PutObject throws it.
                _putEvent.WaitOne();
                Exception putError = _putError;
                _putError = null;
                if (putError != null)
                {
                    throw putError;
                }
            }
            catch (OssException ex)
            {
                Debug.LogErrorFormat("Failed with error code: {0}; Error info: {1}. \nRequestID:{2}\tHostID:{3}",
                                   ex.ErrorCode, ex.Message, ex.RequestId, ex.HostId);
                throw;
            }
            catch (Exception ex)
            {
                Debug.LogErrorFormat("Failed with error info: {0}", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// _putError is written before the event is set, so the thread released from WaitOne sees
        /// the error.
        /// </summary>
        void PutObjectAsyncCallback(IAsyncResult ar)
        {
            try
            {
                PutObjectResult result = client.EndPutObject(ar);
            }
            catch (Exception ex)
            {
                Debug.Log(string.Format(ex.Message));
                _putError = ex;
            }
            finally
            {
                // Signalled in finally so the waiting caller is released on both success and
                // failure.
                _putEvent.Set();
            }

        }

        /// <summary>
        /// FileMode.Create truncates an existing file, and if the download throws, the file is
        /// closed and left with whatever bytes were written before the failure.
        /// </summary>
        public void GetObject(string keyName, string filePath, EventHandler<StreamTransferProgressArgs> progressHandler = null)
        {
            using (var fs = File.Open(filePath, FileMode.Create))
            {
                GetObject(keyName, fs, progressHandler);
            }
        }

        /// <summary>
        /// Data is appended at the caller's stream position; the stream is neither rewound nor
        /// closed here.
        /// </summary>
        public void GetObject(string keyName, Stream stream, EventHandler<StreamTransferProgressArgs> progressHandler = null)
        {
            try
            {
                var getObjectRequest = MakeGetObjectRequest(keyName, progressHandler);

                OssObject ossObject = client.GetObject(getObjectRequest);

                using (var requestStream = ossObject.Content)
                {
                    // bufferSize is reused as the read count; the loop writes each chunk and stops
                    // once a read returns 0, the zero-length write being harmless.
                    int bufferSize = 4096;
                    var buffer = new Byte[bufferSize];
                    do
                    {
                        bufferSize = requestStream.Read(buffer, 0, bufferSize);
                        stream.Write(buffer, 0, bufferSize);
                    } while (bufferSize != 0);
                }

                Debug.Log(string.Format("Get object succeeded"));
            }
            catch (OssException ex)
            {
                Debug.LogErrorFormat("Failed with error code: {0}; Error info: {1}. \nRequestID:{2}\tHostID:{3}",
                                   ex.ErrorCode, ex.Message, ex.RequestId, ex.HostId);
                throw;
            }
            catch (Exception ex)
            {
                Debug.LogErrorFormat("Failed with error info: {0}", ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Returns as soon as the request starts. A failure while starting is only logged, and a
        /// failure inside the callback is also only logged, so in either case onGetObject is never
        /// called.
        /// </summary>
        public void AsyncGetObject(string keyName, OnGetObject onGetObject, EventHandler<StreamTransferProgressArgs> progressHandler = null)
        {
            try
            {
                var getObjectRequest = MakeGetObjectRequest(keyName, progressHandler);
                // The callback delegate travels as AsyncState and is recovered in
                // AsyncGetObjectCallback.
                var ar = client.BeginGetObject(getObjectRequest, new AsyncCallback(AsyncGetObjectCallback), onGetObject);
            }
            catch (OssException ex)
            {
                Debug.Log(string.Format("Failed with error code: {0}; Error info: {1}. \nRequestID:{2}\tHostID:{3}",
                                           ex.ErrorCode, ex.Message, ex.RequestId, ex.HostId));
            }
            catch (Exception ex)
            {
                Debug.Log(string.Format("Failed with error info: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Runs when the SDK completes the request and reads the whole object into a byte array in
        /// memory before calling onGetObject, so very large objects cost their full size in memory.
        /// </summary>
        void AsyncGetObjectCallback(IAsyncResult ar)
        {
            try
            {
                OssObject result = client.EndGetObject(ar);

                // The cast yields null when no delegate was passed, and then the content is never
                // read.
                OnGetObject onGetObject = ar.AsyncState as OnGetObject;
                if (onGetObject != null)
                {
                    using (var content = result.Content)
                    using (var bytes = new MemoryStream())
                    {
                        content.CopyTo(bytes);
                        onGetObject(result.Key, OssAssistErrorCode.OK, bytes.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Log(string.Format(ex.Message));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Exceptions are logged and swallowed here, unlike GetObject, which rethrows them.
        /// </summary>
        public ObjectListing ListObjects(string prefix, bool recursive, string marker, int maxListObjNum)
        {
            try
            {
                ListObjectsRequest listObjectsRequest = MakeListObjectsRequest(prefix, recursive, marker, maxListObjNum);
                return client.ListObjects(listObjectsRequest);
            }
            catch (Exception ex)
            {
                Debug.LogErrorFormat("List objects failed. {0}", ex.Message);
            }

            // Any failure yields null, so callers must treat null as an error.
            return null;
        }

        /// <summary>
        /// If MakeListObjectsRequest or BeginListObjects throws, the wait is skipped and the error
        /// is only logged, so onListObjects is never called.
        /// </summary>
        public void AsyncListObjects(string prefix, bool recursive, string marker, int maxListObjNum, OnListObjects onListObjects)
        {
            try
            {
                ListObjectsRequest listObjectsRequest = MakeListObjectsRequest(prefix, recursive, marker, maxListObjNum);

                var ar = client.BeginListObjects(listObjectsRequest, new AsyncCallback(ListObjectsCallback), onListObjects);
                // Waits for ListObjectsCallback to signal, so onListObjects has run before this
                // method returns.
                _listEvent.WaitOne();
            }
            catch (Exception ex)
            {
                Debug.LogErrorFormat("List objects failed. {0}", ex.Message);
            }
        }

        /// <summary>
        /// onListObjects receives only a successful listing; on failure it is not called at all.
        /// </summary>
        void ListObjectsCallback(IAsyncResult ar)
        {
            try
            {
                ObjectListing result = client.EndListObjects(ar);

                OnListObjects onListObjects = ar.AsyncState as OnListObjects;
                if (onListObjects != null)
                {
                    onListObjects(result);
                }
            }
            catch (OssException ex)
            {
                Debug.LogErrorFormat("Failed with error code: {0}; Error info: {1}. \nRequestID:{2}\tHostID:{3}",
                                  ex.ErrorCode, ex.Message, ex.RequestId, ex.HostId);
            }
            catch (Exception ex)
            {
                Debug.LogErrorFormat("Failed with error info: {0}", ex.Message);
            }
            finally
            {
                // Always signalled, so a failed listing still releases the waiting caller.
                _listEvent.Set();
            }
        }
        #endregion

        /// <summary>
        /// ContentLength comes from stream.Length, so the stream must be seekable, and the MD5
        /// covers the stream up to that full length.
        /// </summary>
        private ObjectMetadata MakeObjectMetadata(string contentType, Stream stream, bool useMd5)
        {
            ObjectMetadata meta = new ObjectMetadata()
            {
                ContentType = contentType,
                ContentLength = stream.Length,
                ContentMd5 = useMd5 ? OssUtils.ComputeContentMd5(stream, stream.Length) : null,
            };

            return meta;
        }

        /// <summary>
        /// Reads the bucket property at call time, as the other Make* helpers do.
        /// </summary>
        private PutObjectRequest MakePutObjectRequest(string keyName, Stream stream, ObjectMetadata meta, EventHandler<StreamTransferProgressArgs> progressHandler = null)
        {
            PutObjectRequest putObjectRequest = new PutObjectRequest(bucket, keyName, stream, meta)
            {
                StreamTransferProgress = progressHandler,
            };

            return putObjectRequest;
        }

        private GetObjectRequest MakeGetObjectRequest(string keyName, EventHandler<StreamTransferProgressArgs> progressHandler = null)
        {
            GetObjectRequest getObjectRequest = new GetObjectRequest(bucket, keyName)
            {
                StreamTransferProgress = progressHandler
            };

            return getObjectRequest;
        }

        /// <summary>
        /// With recursive false, the delimiter "/" groups deeper keys: for prefix "a/" and keys
        /// "a/b.txt" and "a/c/d.txt", only "a/b.txt" is listed as an object and "a/c/" is returned
        /// as a common prefix.
        /// </summary>
        private ListObjectsRequest MakeListObjectsRequest(string prefix, bool recursive, string marker, int maxListObjNum)
        {
            ListObjectsRequest listObjectsRequest = new ListObjectsRequest(bucket)
            {
                Prefix = prefix,
                Delimiter = recursive ? null : "/",
                Marker = marker,
                MaxKeys = maxListObjNum
            };

            return listObjectsRequest;
        }

        //Thread event.
        private static AutoResetEvent _listEvent = new AutoResetEvent(false);
        /// <summary>
        /// Starts unset so WaitOne in AsyncPutObject blocks until PutObjectAsyncCallback sets it;
        /// being an auto-reset event, it releases exactly one waiter per Set.
        /// </summary>
        private static AutoResetEvent _putEvent = new AutoResetEvent(false);
        private static AutoResetEvent _getEvent = new AutoResetEvent(true);
        // The failure PutObjectAsyncCallback met, taken up by the waiting AsyncPutObject.
        private static Exception _putError;
    }
}
