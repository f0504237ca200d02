/*
 * Declares the operations an OSS assistant exposes. Methods prefixed Start return a string and
 * report their outcome through optional delegates. GetObjectMetadata, DeleteObject and ListObjects
 * return their result directly.
 */
namespace Aliyun.OSS.Helper
{
    using System;
    using System.Collections.Generic;
    using Aliyun.OSS.Util;

    /// <summary>
    /// Interface for OSS Assistant
    /// </summary>
    public interface IOssAssistant
    {
        /// <summary>
        /// useMd5 defaults to true, and both the progress handler and the completion callback
        /// default to null, so callers may omit them.
        /// </summary>
        string StartPutObject(string Bucket, string key, string filePath, bool useMd5 = true, EventHandler<StreamTransferProgressArgs> progressHandler = null, OnPutObject onPutObject = null);
        string StartGetObject(string Bucket, string key, OnGetObject onGetObject, EventHandler<StreamTransferProgressArgs> progressHandler = null);
        /// <summary>
        /// Unlike the other Start calls, the callback here has no default; marker and maxListCount
        /// match the returning ListObjects below.
        /// </summary>
        string StartListObjects(string Bucket, string prefix, bool recursive, OnListObjects onListObjects, string marker, int maxListCount);
        string StartDeleteObjects(string Bucket, IList<string> keys, OnDeleteObjects onDeleteObjects = null);
        string StartDeleteObject(string Bucket, string key, OnDeleteObject onDeleteObject = null);
        ObjectMetadata GetObjectMetadata(string Bucket, string key);
        void DeleteObject(string Bucket, string key);
        ObjectListing ListObjects(string Bucket, string prefix, bool recursive, string marker, int maxListCount);
    }
}
