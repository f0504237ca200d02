/*
 * Implements the engine log interface by forwarding every call to another IMULog, so Lua can hold
 * a logger object; Create returns null when given no inner logger.
 */
using UnityEngine;
using System;

namespace PelvaVio
{
    public class LuaMULog : MUEngine.IMULog
    {
        private MUEngine.IMULog innerMULog;
        
        public LuaMULog(){}
        public static LuaMULog Create(MUEngine.IMULog goeLog)
        {
            if(goeLog == null) return null;
            return new LuaMULog{innerMULog = goeLog};
        }
        public string Name {set {innerMULog.Name = value; }}
        public void LogError(string msg) {innerMULog.LogError(msg); }
        public void LogException(Exception ex) {innerMULog.LogException(ex); }
        public void LogMsg(string msg) {innerMULog.LogMsg(msg); }
        public void LogWarning(string msg) {innerMULog.LogWarning(msg); }
    }
}
