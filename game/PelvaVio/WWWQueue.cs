/*
 * Loads textures from URLs with at most five downloads running at once, and shares each downloaded
 * texture through a reference-counted cache keyed by names the caller supplies. Load answers from
 * the cache or queues a request. FetchRequest moves queued requests into the running queue, and
 * Update, driven by the TimerMod interval that GetInstance sets up, polls them, hands finished
 * textures to callbacks and refills free slots. UnLoad lowers a count and, at zero, parks the
 * entry in a small idle queue that Update clears after ten idle seconds.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using WebMsg;

namespace PelvaVio
{
    public class WWWQueue
    {
        class RequestNode
        {
            public bool nocache;
            public string keyName;
            public string url;
            public float startLoadTime;
            public Action<string, Texture2D> callBack;
            public WWW www;
        }

        class TexNode
        {
            public string key;
            public Texture2D tex;
            public float lastvisittime;
            public int cnt;
        }

        private const float ExpireTime = 10;
        private const float MaxWaitTime = 15;
        /// <summary>
        /// Maximum number of downloads running at once; FetchRequest fills only the free slots.
        /// </summary>
        private const int MaxTaskNum = 5;
        /// <summary>
        /// Capacity of the idle queue of textures whose count reached zero; UnLoad evicts from its
        /// front when it is full.
        /// </summary>
        private const int NoUseMaxNum = 5;
        private Queue<RequestNode> mRequestList;
        private Queue<RequestNode> mRunnningList;
        private Dictionary<string, TexNode> cache;
        private Queue<TexNode> cacheNoUse;
        
        private static WWWQueue mInstance = null;

        public List<WeakReference> alltex = new List<WeakReference>();

        private List<string> templist = new List<string>();

        public WWWQueue()
        {
        }

        public static WWWQueue GetInstance()
        {
            if (mInstance == null)
            {
                mInstance = new WWWQueue();
                mInstance.StartUpdate();
            }
            return mInstance;
        }

        private void StartUpdate()
        {
            mRequestList = new Queue<RequestNode>();
            mRunnningList = new Queue<RequestNode>(MaxTaskNum);
            cache = new Dictionary<string, TexNode>();
            cacheNoUse = new Queue<TexNode>(NoUseMaxNum);
            TimerMod.SetTimeInterval(Update, 0.04f, true);
        }

        void Update()
        {
            int count = mRunnningList.Count;
            float now = Time.realtimeSinceStartup;
            // Only the entries present at the start are visited, because unfinished requests are
            // re-enqueued at the back of the same queue.
            for (int i = 0; i < count; ++i)
            {
                RequestNode request = mRunnningList.Dequeue();
                WWW www = request.www;
                if (!www.isDone)
                {
                    // After 15 seconds an unfinished download is disposed and dropped; as with a
                    // failed download, its callback is never called.
                    if (now - request.startLoadTime > MaxWaitTime)
                    {
                        www.Dispose();
                    }
                    else
                    {
                        mRunnningList.Enqueue(request);
                    }
                }
                else if (!string.IsNullOrEmpty(www.error))
                {
                    www.Dispose();
                }
                else
                {
                    if (request.nocache)
                    {
                        request.callBack(request.keyName, www.texture);
                        www.Dispose();
                    }
                    else
                    {
                        TexNode tex = null;
                        string key = request.keyName;
                        // If an earlier request already cached this key, that texture is handed
                        // out and this download's texture is not used; either way the count grows
                        // by one for each callback.
                        if (!cache.ContainsKey(key))
                        {
                            tex = new TexNode();
                            cache.Add(key, tex);
                            tex.key = key;
                            tex.tex = www.texture;
                        }
                        else
                        {
                            tex = cache[key];
                        }
                        tex.lastvisittime = Time.realtimeSinceStartup;
                        ++tex.cnt;
                        request.callBack(request.keyName, tex.tex);
                        www.Dispose();
                    }
                }
            }

            FetchRequest();

            // Entries at the front that are in use again are just removed from the idle queue;
            // unused ones are destroyed and removed from the cache after ten idle seconds, and the
            // sweep stops at the first unused entry that is still younger than that.
            while (cacheNoUse.Count > 0)
            {
                TexNode node = cacheNoUse.Peek();
                if (node.cnt > 0)
                {
                    cacheNoUse.Dequeue();
                }
                else
                {
                    if (now - node.lastvisittime < ExpireTime) break;
                    cacheNoUse.Dequeue();
                    cache.Remove(node.key);
                    GameObject.Destroy(node.tex);
                }
            }
        }

        /// <summary>
        /// Lowers the count of each cache entry holding this texture; e.g. two Loads of one key
        /// give count 2, and the second UnLoad parks the entry in the idle queue.
        /// </summary>
        public void UnLoad(Texture texture)
        {
            if (texture == null)
                return;

            templist.Clear();
            foreach (KeyValuePair<string, TexNode> i in cache)
            {
                TexNode v = i.Value;
                if (v.tex == texture)
                {
                    v.lastvisittime = Time.realtimeSinceStartup;
                    --v.cnt;
                    if (v.cnt == 0)
                    {
                        // To make room, dequeued entries that are still unused are destroyed, and
                        // their keys go into templist because the cache cannot be changed while it
                        // is being enumerated.
                        while (cacheNoUse.Count >= NoUseMaxNum)
                        {
                            TexNode _tex = cacheNoUse.Dequeue();
                            if (_tex.cnt <= 0)
                            {
                                GameObject.Destroy(_tex.tex);
                                templist.Add(_tex.key);
                            }
                        }
                        cacheNoUse.Enqueue(v);
                    }
                }
            }
            foreach (string v in templist)
            {
                cache.Remove(v);
            }
        }

        /// <summary>
        /// Returns silently on a null or empty key or a null url or callback; a cache hit calls
        /// back synchronously, and nocache always downloads and never touches the cache.
        /// </summary>
        public void Load(string key, string url, Action<string, Texture2D> callBack, bool nocache = false)
        {
            if (key == null || key == string.Empty || url == null || callBack == null)
                return;

            TexNode tex = null;
            cache.TryGetValue(key, out tex);

            if (!nocache && tex != null)
            {
                tex.lastvisittime = Time.realtimeSinceStartup;
                ++tex.cnt;
                callBack(key, tex.tex);
            }
            else
            {
                RequestNode request = new RequestNode();
                request.nocache = nocache;
                request.keyName = key;
                request.url = url;
                request.callBack = callBack;
                mRequestList.Enqueue(request);
                FetchRequest();
            }
        }

        /// <summary>
        /// Pending and running requests are dropped without calling their callbacks.
        /// </summary>
        public void ClearCache()
        {
            foreach (KeyValuePair<string, TexNode> v in cache)
            {
                GameObject.Destroy(v.Value.tex);
            }
            cache.Clear();
            cacheNoUse.Clear();
            mRequestList.Clear();
            foreach (RequestNode v in mRunnningList)
            {
                v.www.Dispose();
            }
            mRunnningList.Clear();
        }

        void FetchRequest()
        {
            int cnt = MaxTaskNum - mRunnningList.Count;
            for (int i = 0; i < cnt && mRequestList.Count > 0; ++i)
            {
                RequestNode request = mRequestList.Dequeue();
                request.www = new WWW(request.url);
                request.startLoadTime = Time.realtimeSinceStartup;
                mRunnningList.Enqueue(request);
            }
        }
    }
}
