using System.Collections.Generic;

namespace CALTATRA {
    /// <summary>
    /// A callback kept in a list of finish handlers; a one-shot entry is removed after it runs.
    /// </summary>
    public class EventDelegate {

        public delegate void Callback();

        private readonly Callback mCallback;
        public bool oneShot;

        public EventDelegate(Callback call) {
            mCallback = call;
        }

        public bool Execute() {
            if (mCallback == null) return false;
            mCallback();
            return true;
        }

        /// <summary>Runs every entry in order; one-shot entries are taken out before they run.</summary>
        public static void Execute(List<EventDelegate> list) {
            if (list == null) return;
            EventDelegate[] copy = list.ToArray();
            foreach (EventDelegate del in copy)
                if (del.oneShot) list.Remove(del);
            foreach (EventDelegate del in copy)
                del.Execute();
        }

        public static void Add(List<EventDelegate> list, Callback callback, bool oneShot) {
            if (callback == null) return;
            EventDelegate del = new EventDelegate(callback);
            del.oneShot = oneShot;
            list.Add(del);
        }
    }
}
