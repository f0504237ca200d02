/*
 * Times wall-clock intervals per string key. BeginCalculate stamps a start time. EndCalculate
 * measures seconds since that stamp, keeps the result as the key's latest duration and logs it. A
 * single shared instance is created lazily, without locking.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace OtherUtilsNS
{
    class PerformanceCalculator
    {
        static PerformanceCalculator _instance = null;
        public static PerformanceCalculator instance
        {
            get
            {
                // Created on first access.
                if(_instance == null)
                {
                    _instance = new PerformanceCalculator();
                }
                return _instance;
            }
        }

        private Dictionary<string, double> key_timeDic = new Dictionary<string, double>();
        private Dictionary<string, DateTime> lastTimeDic = new Dictionary<string, DateTime>();
        
        public void BeginCalculate(string key)
        {
            if (lastTimeDic.ContainsKey(key))
            {
                lastTimeDic[key] = DateTime.Now;
            }
            else
            {
                lastTimeDic.Add(key, DateTime.Now);
            }
        }

        public void EndCalculate(string key)
        {
            // Ending a key that was never begun stamps it now, so the measured duration is about
            // zero.
            if (!lastTimeDic.ContainsKey(key))
            {
                lastTimeDic.Add(key, DateTime.Now);
            }

            // The start stamp is not cleared, so a second EndCalculate without a new Begin
            // measures again from the same start.
            double offset = (DateTime.Now - lastTimeDic[key]).TotalSeconds;
            if (key_timeDic.ContainsKey(key))
            {
                // Only the most recent duration per key is kept.
                key_timeDic[key] = offset;
            }
            else
            {
                key_timeDic.Add(key, offset);
            }
            Debug.Log(string.Format("EndCalculate: {0} , {1}秒;", key, offset));
        }

        public void LogAllKeypair()
        {
            foreach(var cur in key_timeDic)
            {
                Debug.Log(cur.Key + " : " + cur.Value+"秒");
            }
        }

        /// <summary>
        /// Clears both the results and the pending start stamps.
        /// </summary>
        public void Reset()
        {
            key_timeDic.Clear();
            lastTimeDic.Clear();
        }
    }
}
