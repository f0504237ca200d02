using System;
using System.Collections.Generic;
using UnityEngine;
using Utils;

namespace PelvaVio
{
    /// <summary>
    /// Timers run by the module update: SetTimeout calls once after the time (or every time with
    /// loop), SetTimeInterval every interval. Each gets an id for HasActionByID and
    /// RemoveTimeactionByID. A timer that can pause counts game time (stopped while the time scale
    /// is 0, and while Pause is set); the others count real time.
    /// </summary>
    public class TimerMod : AbstractModule
    {
        class TimeAction
        {
            public int id;
            public Action action;
            public float interval;
            public float remain;
            public bool loop;
            public bool canPause;
        }

        public static TimerMod Instance { get; private set; }

        /// <summary>Holds the timers that can pause.</summary>
        public static bool Pause { get; set; }

        static readonly List<TimeAction> actions = new List<TimeAction>();
        static int nextID;

        static TimerMod()
        {
            Instance = new TimerMod();
        }

        public static int SetTimeout(Action func, float time, bool loop = false, bool canPause = true)
        {
            if (func == null)
                return 0;
            var t = new TimeAction { id = ++nextID, action = func, interval = time, remain = time, loop = loop, canPause = canPause };
            actions.Add(t);
            return t.id;
        }

        public static int SetTimeInterval(Action func, float interval, bool canPause = true)
        {
            return SetTimeout(func, interval, true, canPause);
        }

        /// <summary>Removes every timer that calls func.</summary>
        public static void RemoveTimeaction(Action func)
        {
            actions.RemoveAll(t => t.action == func);
        }

        public static void RemoveTimeactionByID(int id)
        {
            actions.RemoveAll(t => t.id == id);
        }

        public static bool HasActionByID(int id)
        {
            return actions.Exists(t => t.id == id);
        }

        public override void Update()
        {
            foreach (TimeAction t in actions.ToArray())
            {
                if (!actions.Contains(t) || (Pause && t.canPause))
                    continue;
                t.remain -= t.canPause ? Time.deltaTime : Time.unscaledDeltaTime;
                if (t.remain > 0f)
                    continue;
                if (t.loop)
                    t.remain += Mathf.Max(t.interval, 0f);
                else
                    actions.Remove(t);
                try { t.action(); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            actions.Clear();
        }
    }
}
