/*
 * Declares helpers keyed to an OssTask: registering and deregistering a per-task transfer progress
 * handler, generating a presigned Uri, and running an IEnumerator.
 */
using System;
using System.Collections;
using Aliyun.OSS.Util;

namespace Aliyun.OSS.Helper
{
    public interface IOssInternalTool
    {
        void RegisterProgressHandler(OssTask task, EventHandler<StreamTransferProgressArgs> progressHandler);
        void DeregisterProgressHandler(OssTask task);
        Uri GeneratePresignedUri(GeneratePresignedUriRequest presignedUriRequest);
        void CoRunTask(IEnumerator co);
    }
}
