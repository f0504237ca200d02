/*
 * Read-only wrapper over an IRealtime that forwards DeltaTime, RealTime and RealTimeMill from the
 * wrapped clock. LuaRoot builds it lazily from MURoot.RealTime.
 */
using MUEngine;
using UnityEngine;
using LuaInterface;

namespace PelvaVio
{
    public class LuaRealtime : IRealtime
    {
        private IRealtime innerRealtime;

        /// <summary>
        /// Returns null rather than a wrapper when realtime is null.
        /// </summary>
        public static LuaRealtime Create(IRealtime realtime)
        {
            if (realtime == null)
            {
                return null;
            }
            return new LuaRealtime()
            {
                innerRealtime = realtime,
            };
        }

        public float DeltaTime
        {
            get
            {
                return this.innerRealtime.DeltaTime;
            }
        }

        public float RealTime
        {
            get
            {
                return this.innerRealtime.RealTime;
            }
        }

        public long RealTimeMill
        {
            get
            {
                return this.innerRealtime.RealTimeMill;
            }
        }
    }
}
