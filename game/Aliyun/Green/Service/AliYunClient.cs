/*
 * Sends requests with the shared profile's credentials. getResponse and getResponse1 set the
 * domain for the cn-shanghai region, copy the key id and secret into the request, and hand it to
 * the matching HttpClient method. PronTask pairs a pending async task id with the file name and
 * callback that will receive its final response.
 */
using Aliyun.Green.Core;

namespace Aliyun.Green.Service
{
    internal class AliYunClient
    {
        private Aliyun.Green.Core.DefaultProfile profile;

        public AliYunClient(Aliyun.Green.Core.DefaultProfile profile)
        {
            this.profile = profile;
        }

        public string getResponse(Aliyun.Green.Core.Request req)
        {
            // Other regions keep whatever domain the request already holds.
            if (string.Equals("cn-shanghai", profile.regionId))
            {
                req.domain = "green.cn-shanghai.aliyuncs.com";
            }
            req.accessKeyId = profile.accessKeyId;
            req.accessKeySecret = profile.accessKeySecret;
            // The credentials are written onto the caller's request object, so they stay on it
            // after the call.
            return HttpClient.getResponse(req);
        }

        public string getResponse1(Aliyun.Green.Core.Request req)
        {
            if (string.Equals("cn-shanghai", profile.regionId))
            {
                req.domain = "green.cn-shanghai.aliyuncs.com";
            }
            req.accessKeyId = profile.accessKeyId;
            req.accessKeySecret = profile.accessKeySecret;
            return HttpClient.getResponse1(req);
        }
    }

    internal class PronTask
    {
        public string taskId;
        public string filename;
        private OnPronTaskObj callback;
        public PronTask(string _filename, string _taskId, OnPronTaskObj _callback)
        {
            this.taskId = _taskId;
            this.callback = _callback;
            this.filename = _filename;
        }

        public void DoCallback(string input)
        {
            // The stored filename goes first, then the raw response text; the task id itself is
            // not passed.
            callback(filename, input);
        }
    }


}
