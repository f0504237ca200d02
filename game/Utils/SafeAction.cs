/*
 * Wraps Action delegates of zero, one and two arguments in structs whose + lets a handler appear
 * at most once and whose SafeInvoke does nothing while no handler is set. Each struct holds a
 * single delegate. Implicit conversions move between it and the plain delegate. The + and -
 * operators return new structs built with Delegate.Combine and Delegate.Remove, and SafeInvoke
 * passes the delegate to the null-checking extensions at the end. As value types, copies hold
 * their own reference, so a result must be assigned back to the stored field.
 */
namespace Utils
{
    /// <summary>
    /// Same rules as the three-argument SafeAction in SafeDelegate.cs, with no arguments.
    /// </summary>
    public struct SafeAction
    {
        /// <summary>
        /// Null in a default struct, so IsNull is true and SafeInvoke does nothing until a handler
        /// is added.
        /// </summary>
        System.Action act;

        /// <summary>
        /// Returns the raw delegate, which may be null, so calling it directly needs a null check.
        /// </summary>
        public static implicit operator System.Action(SafeAction a) { return a.act; }

        public static implicit operator SafeAction(System.Action a) { return new SafeAction() { act = a }; }

        public static SafeAction operator +(SafeAction a, System.Action b)
        {
            // Removes b first, so adding it again moves it to the end instead of running twice:
            // with h1+h2, adding h1 gives h2+h1. This changes only the parameter copy, not the
            // caller's struct.
            a.act -= b;
            return new SafeAction() { act = (System.Action)System.Delegate.Combine(a.act, b) };
        }

        public static SafeAction operator -(SafeAction a, System.Action b)
        {
            // Removing a handler that is not present leaves the list as it was, and removing the
            // last one gives null.
            return new SafeAction() { act = (System.Action)System.Delegate.Remove(a.act, b) };
        }

        public void SafeInvoke() { act.SafeInvoke(); }

        public bool IsNull { get { return act == null; } }

        /// <summary>
        /// Clears only this copy; other copies of the struct keep their delegate.
        /// </summary>
        public void Dispose() { act = null; }
    }

    /// <summary>
    /// Same rules as the three-argument SafeAction, with one argument.
    /// </summary>
    public struct SafeAction<T>
    {
        System.Action<T> act;

        public static implicit operator System.Action<T>(SafeAction<T> a) { return a.act; }

        public static implicit operator SafeAction<T>(System.Action<T> a) { return new SafeAction<T>() { act = a }; }

        public static SafeAction<T> operator +(SafeAction<T> a, System.Action<T> b)
        {
            // Same remove-then-combine as the no-argument +, so each handler is held once.
            a.act -= b;
            return new SafeAction<T>() { act = (System.Action<T>)System.Delegate.Combine(a.act, b) };
        }

        public static SafeAction<T> operator -(SafeAction<T> a, System.Action<T> b)
        {
            return new SafeAction<T>() { act = (System.Action<T>)System.Delegate.Remove(a.act, b) };
        }

        public void SafeInvoke(T param) { act.SafeInvoke(param); }

        public bool IsNull { get { return act == null; } }

        public void Dispose() { act = null; }
    }

    /// <summary>
    /// Same rules as the three-argument SafeAction, with two arguments.
    /// </summary>
    public struct SafeAction<T, T2>
    {
        System.Action<T, T2> act;

        public static implicit operator System.Action<T, T2>(SafeAction<T, T2> a) { return a.act; }

        public static implicit operator SafeAction<T, T2>(System.Action<T, T2> a) { return new SafeAction<T, T2>() { act = a }; }

        public static SafeAction<T, T2> operator +(SafeAction<T, T2> a, System.Action<T, T2> b)
        {
            // Same remove-then-combine as the other + operators.
            a.act -= b;
            return new SafeAction<T, T2>() { act = (System.Action<T, T2>)System.Delegate.Combine(a.act, b) };
        }

        public static SafeAction<T, T2> operator -(SafeAction<T, T2> a, System.Action<T, T2> b)
        {
            return new SafeAction<T, T2>() { act = (System.Action<T, T2>)System.Delegate.Remove(a.act, b) };
        }

        /// <summary>
        /// Both arguments go to every handler in the list, in the order they were added.
        /// </summary>
        public void SafeInvoke(T param, T2 param2) { act.SafeInvoke(param, param2); }

        public bool IsNull { get { return act == null; } }

        public void Dispose() { act = null; }
    }

    /// <summary>
    /// The SafeInvoke calls of SafeAction and SafeFunc: each calls the delegate only when it is
    /// set; a Func that is not set gives the default value.
    /// </summary>
    public static class SafeDelegateExtensions
    {
        public static void SafeInvoke(this System.Action act) { if (act != null) act(); }
        public static void SafeInvoke<T>(this System.Action<T> act, T p) { if (act != null) act(p); }
        public static void SafeInvoke<T, T2>(this System.Action<T, T2> act, T p, T2 p2) { if (act != null) act(p, p2); }
        public static void SafeInvoke<T, T2, T3>(this System.Action<T, T2, T3> act, T p, T2 p2, T3 p3) { if (act != null) act(p, p2, p3); }
        public static void SafeInvoke<T, T2, T3, T4>(this System.Action<T, T2, T3, T4> act, T p, T2 p2, T3 p3, T4 p4) { if (act != null) act(p, p2, p3, p4); }
        public static void SafeInvoke<T, T2, T3, T4, T5>(this System.Action<T, T2, T3, T4, T5> act, T p, T2 p2, T3 p3, T4 p4, T5 p5) { if (act != null) act(p, p2, p3, p4, p5); }
        /// <summary>
        /// For a multicast Func, the result is the last handler's. An unset Func gives default(R),
        /// such as 0 for int or null for a class.
        /// </summary>
        public static R SafeInvoke<R>(this System.Func<R> f) { return f != null ? f() : default(R); }
        public static R SafeInvoke<T, R>(this System.Func<T, R> f, T p) { return f != null ? f(p) : default(R); }
        public static R SafeInvoke<T, T2, R>(this System.Func<T, T2, R> f, T p, T2 p2) { return f != null ? f(p, p2) : default(R); }
        public static R SafeInvoke<T, T2, T3, R>(this System.Func<T, T2, T3, R> f, T p, T2 p2, T3 p3) { return f != null ? f(p, p2, p3) : default(R); }
        public static R SafeInvoke<T, T2, T3, T4, R>(this System.Func<T, T2, T3, T4, R> f, T p, T2 p2, T3 p3, T4 p4) { return f != null ? f(p, p2, p3, p4) : default(R); }
    }
}
