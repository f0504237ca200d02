namespace Aliyun.OSS.Helper
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Called when an object has been deleted
    /// </summary>
    public delegate void OnDeleteObject(string key, OssAssistErrorCode err);

    /// <summary>
    /// Called when several objects have been deleted, with the keys that failed
    /// </summary>
    public delegate void OnDeleteObjects(List<string> failedKeys);

    /// <summary>
    /// Called when an object has been downloaded
    /// </summary>
    public delegate void OnGetObject(string key, OssAssistErrorCode err, byte[] bytes);

    /// <summary>
    /// Called when objects have been listed
    /// </summary>
    public delegate void OnListObjects(ObjectListing objListing);

    /// <summary>
    /// Called when an object has been uploaded
    /// </summary>
    public delegate void OnPutObject(string key, OssAssistErrorCode err);

    /// <summary>
    /// Called when a task has ended
    /// </summary>
    public delegate void OnTaskEnd(OssTask task);

    /// <summary>
    /// Receives a transfer progress handler
    /// </summary>
    public delegate void ProgressHandler(EventHandler<StreamTransferProgressArgs> progress);
}
