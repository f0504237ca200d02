/*
 * Wraps Action delegates of three to five arguments and Func delegates of zero to four arguments
 * in value types that each hold one combined delegate. Callers add and remove handlers with + and
 * -, test for emptiness with IsNull and fire the handlers through SafeInvoke. Each struct converts
 * implicitly to and from its delegate type, so an existing delegate can be assigned straight in
 * and the wrapper passed where the delegate is expected. The operators build a new struct instead
 * of changing their operand, so a stored field changes only when the result is assigned back, as
 * in x += handler.
 */
using UnityEngine;
using Utils;

namespace Utils
{
    /// <summary>
    /// 用于将`Action`转换为`SafeAction`，以便主动调用代理的`SafeInvoke`来触发委托函数
    /// </summary>
    /// <typeparam name="T">委托的类型</typeparam>
    public struct SafeAction<T, T2, T3>
    {
        /// <summary>
        /// The whole invocation list lives in this one delegate; null means no handler, and a
        /// default-constructed struct starts out that way.
        /// </summary>
        System.Action<T, T2, T3> act;

        /// <summary>
        /// Hands back the combined delegate itself, which is null for an empty wrapper, so the
        /// result can go to code that takes a plain Action.
        /// </summary>
        public static implicit operator System.Action<T, T2, T3>(SafeAction<T, T2, T3> a)
        {
            return a.act;
        }

        /// <summary>
        /// Wraps the given delegate as it is, including any handlers already combined in it; a null
        /// Action gives an empty wrapper.
        /// </summary>
        public static implicit operator SafeAction<T, T2, T3>(System.Action<T, T2, T3> a)
        {
            return new SafeAction<T, T2, T3>()
            {
                act = a,
            };
        }

        /// <summary>
        /// Adds b so that it appears once, at the end of the list: with handlers A then B stored,
        /// adding A gives B then A, not A, B, A.
        /// </summary>
        public static SafeAction<T, T2, T3> operator +(SafeAction<T, T2, T3> a, System.Action<T, T2, T3> b)
        {
            // Removing b first keeps repeated subscriptions from stacking; the change touches only
            // the local copy a, because the struct is passed by value, and Delegate.Remove leaves
            // a list without b unchanged.
            a.act -= b;
            return new SafeAction<T, T2, T3>()
            {
                act = (System.Action<T, T2, T3>)System.Delegate.Combine(a.act, b)
            };
        }

        /// <summary>
        /// Delegate.Remove drops the last occurrence of b; removing the only handler leaves null,
        /// so IsNull turns true afterwards.
        /// </summary>
        public static SafeAction<T, T2, T3> operator -(SafeAction<T, T2, T3> a, System.Action<T, T2, T3> b)
        {
            return new SafeAction<T, T2, T3>()
            {
                act = (System.Action<T, T2, T3>)System.Delegate.Remove(a.act, b)
            };
        }

        /// <summary>
        /// 调用保存了`Action`所有委托的委托，作用等同于调用原`Action`对象
        /// </summary>
        public void SafeInvoke(T param, T2 param2, T3 param3) { act.SafeInvoke(param, param2, param3); }

        /// <summary>
        /// 判断委托列表是否为空
        /// </summary>
        /// <returns>如果没有保存委托则返回<c>true</c> ， 如果保存了委托则返回<c>false</c>.</returns>
        public bool IsNull { get { return act == null; } }

        /// <summary>
        /// Clears the handlers held by this variable only; copies of the struct made earlier still
        /// hold their own delegate.
        /// </summary>
        public void Dispose()
        {
            act = null;
        }
    }

    /// <summary>
    /// Four-argument form of the same wrapper: + moves an existing handler to the end instead of
    /// duplicating it, - removes its last occurrence, and Dispose empties only this copy.
    /// </summary>
    public struct SafeAction<T, T2, T3, T4>
    {
        System.Action<T, T2, T3, T4> act;

        public static implicit operator System.Action<T, T2, T3, T4>(SafeAction<T, T2, T3, T4> a)
        {
            return a.act;
        }

        public static implicit operator SafeAction<T, T2, T3, T4>(System.Action<T, T2, T3, T4> a)
        {
            return new SafeAction<T, T2, T3, T4>()
            {
                act = a,
            };
        }

        public static SafeAction<T, T2, T3, T4> operator +(SafeAction<T, T2, T3, T4> a, System.Action<T, T2, T3, T4> b)
        {
            // Same remove-then-combine step as the three-argument form, applied to a by-value copy
            // of the operand.
            a.act -= b;
            return new SafeAction<T, T2, T3, T4>()
            {
                act = (System.Action<T, T2, T3, T4>)System.Delegate.Combine(a.act, b)
            };
        }

        public static SafeAction<T, T2, T3, T4> operator -(SafeAction<T, T2, T3, T4> a, System.Action<T, T2, T3, T4> b)
        {
            return new SafeAction<T, T2, T3, T4>()
            {
                act = (System.Action<T, T2, T3, T4>)System.Delegate.Remove(a.act, b)
            };
        }

        /// <summary>
        /// 调用保存了`Action`所有委托的委托，作用等同于调用原`Action`对象
        /// </summary>
        public void SafeInvoke(T param, T2 param2, T3 param3, T4 param4) { act.SafeInvoke(param, param2, param3, param4); }

        /// <summary>
        /// 判断委托列表是否为空
        /// </summary>
        /// <returns>如果没有保存委托则返回<c>true</c> ， 如果保存了委托则返回<c>false</c>.</returns>
        public bool IsNull { get { return act == null; } }

        /// <summary>
        /// As in the other wrappers, this resets the field to null, so IsNull reports true until a
        /// handler is added again.
        /// </summary>
        public void Dispose()
        {
            act = null;
        }
    }

    /// <summary>
    /// Five-argument form, with the same add, remove, conversion and Dispose rules as the
    /// three-argument SafeAction.
    /// </summary>
    public struct SafeAction<T, T2, T3, T4, T5>
    {
        System.Action<T, T2, T3, T4, T5> act;

        public static implicit operator System.Action<T, T2, T3, T4, T5>(SafeAction<T, T2, T3, T4, T5> a)
        {
            return a.act;
        }

        public static implicit operator SafeAction<T, T2, T3, T4, T5>(System.Action<T, T2, T3, T4, T5> a)
        {
            return new SafeAction<T, T2, T3, T4, T5>()
            {
                act = a,
            };
        }

        public static SafeAction<T, T2, T3, T4, T5> operator +(SafeAction<T, T2, T3, T4, T5> a, System.Action<T, T2, T3, T4, T5> b)
        {
            // The removal here is what limits b to a single entry; without it, adding the same
            // handler twice would make it run twice per SafeInvoke.
            a.act -= b;
            return new SafeAction<T, T2, T3, T4, T5>()
            {
                act = (System.Action<T, T2, T3, T4, T5>)System.Delegate.Combine(a.act, b)
            };
        }

        public static SafeAction<T, T2, T3, T4, T5> operator -(SafeAction<T, T2, T3, T4, T5> a, System.Action<T, T2, T3, T4, T5> b)
        {
            return new SafeAction<T, T2, T3, T4, T5>()
            {
                act = (System.Action<T, T2, T3, T4, T5>)System.Delegate.Remove(a.act, b)
            };
        }

        /// <summary>
        /// 调用保存了`Action`所有委托的委托，作用等同于调用原`Action`对象
        /// </summary>
        public void SafeInvoke(T param, T2 param2, T3 param3, T4 param4, T5 param5) { act.SafeInvoke(param, param2, param3, param4, param5); }

        /// <summary>
        /// 判断委托列表是否为空
        /// </summary>
        /// <returns>如果没有保存委托则返回<c>true</c> ， 如果保存了委托则返回<c>false</c>.</returns>
        public bool IsNull { get { return act == null; } }

        public void Dispose()
        {
            act = null;
        }
    }

    /// <summary>
    /// 用于将`Func`转换为`SafeFunc`，以便主动调用代理的`SafeInvoke`来触发委托函数
    /// </summary>
    /// <typeparam name="T">委托的类型</typeparam>
    public struct SafeFunc<T>
    {
        /// <summary>
        /// SafeFunc&lt;T&gt; wraps a parameterless Func whose result type is T; the field follows
        /// the same null-means-empty rule as the SafeAction wrappers.
        /// </summary>
        System.Func<T> act;

        public static implicit operator System.Func<T>(SafeFunc<T> a)
        {
            return a.act;
        }

        public static implicit operator SafeFunc<T>(System.Func<T> a)
        {
            return new SafeFunc<T>()
            {
                act = a,
            };
        }

        /// <summary>
        /// Same add rule as SafeAction: a Func already stored is removed from the copy and appended
        /// once, so combining F twice keeps a single F.
        /// </summary>
        public static SafeFunc<T> operator +(SafeFunc<T> a, System.Func<T> b)
        {
            a.act -= b;
            return new SafeFunc<T>()
            {
                act = (System.Func<T>)System.Delegate.Combine(a.act, b)
            };
        }

        /// <summary>
        /// Removing a Func that was never added returns a wrapper holding the same list as before.
        /// </summary>
        public static SafeFunc<T> operator -(SafeFunc<T> a, System.Func<T> b)
        {
            return new SafeFunc<T>()
            {
                act = (System.Func<T>)System.Delegate.Remove(a.act, b)
            };
        }

        /// <summary>
        /// 调用保存了`Func`所有委托的委托，作用等同于调用原`Func`对象
        /// </summary>
        public T SafeInvoke() { return act.SafeInvoke(); }

        /// <summary>
        /// 判断委托列表是否为空
        /// </summary>
        /// <returns>如果没有保存委托则返回<c>true</c> ， 如果保存了委托则返回<c>false</c>.</returns>
        public bool IsNull { get { return act == null; } }

        public void Dispose()
        {
            act = null;
        }
    }

    /// <summary>
    /// 用于将`Func`转换为`SafeFunc`，以便主动调用代理的`SafeInvoke`来触发委托函数
    /// </summary>
    /// <typeparam name="T">委托的类型</typeparam>
    public struct SafeFunc<T, T2>
    {
        /// <summary>
        /// Here T is the argument and T2 the returned type, matching Func&lt;T, T2&gt;, so
        /// SafeInvoke takes one T and returns a T2.
        /// </summary>
        System.Func<T, T2> act;

        public static implicit operator System.Func<T, T2>(SafeFunc<T, T2> a)
        {
            return a.act;
        }

        public static implicit operator SafeFunc<T, T2>(System.Func<T, T2> a)
        {
            return new SafeFunc<T, T2>()
            {
                act = a,
            };
        }

        public static SafeFunc<T, T2> operator +(SafeFunc<T, T2> a, System.Func<T, T2> b)
        {
            // The operand a is a copy, so the caller's wrapper keeps its list until the returned
            // struct is assigned back.
            a.act -= b;
            return new SafeFunc<T, T2>()
            {
                act = (System.Func<T, T2>)System.Delegate.Combine(a.act, b)
            };
        }

        public static SafeFunc<T, T2> operator -(SafeFunc<T, T2> a, System.Func<T, T2> b)
        {
            return new SafeFunc<T, T2>()
            {
                act = (System.Func<T, T2>)System.Delegate.Remove(a.act, b)
            };
        }

        /// <summary>
        /// 调用保存了`Func`所有委托的委托，作用等同于调用原`Func`对象
        /// </summary>
        public T2 SafeInvoke(T param) { return act.SafeInvoke(param); }

        /// <summary>
        /// 判断委托列表是否为空
        /// </summary>
        /// <returns>如果没有保存委托则返回<c>true</c> ， 如果保存了委托则返回<c>false</c>.</returns>
        public bool IsNull { get { return act == null; } }

        public void Dispose()
        {
            act = null;
        }
    }

    /// <summary>
    /// 用于将`Func`转换为`SafeFunc`，以便主动调用代理的`SafeInvoke`来触发委托函数
    /// </summary>
    /// <typeparam name="T">委托的类型</typeparam>
    public struct SafeFunc<T, T2, T3>
    {
        /// <summary>
        /// T and T2 are the arguments and T3 the result; conversions and operators behave as in the
        /// smaller SafeFunc forms.
        /// </summary>
        System.Func<T, T2, T3> act;

        public static implicit operator System.Func<T, T2, T3>(SafeFunc<T, T2, T3> a)
        {
            return a.act;
        }

        public static implicit operator SafeFunc<T, T2, T3>(System.Func<T, T2, T3> a)
        {
            return new SafeFunc<T, T2, T3>()
            {
                act = a,
            };
        }

        public static SafeFunc<T, T2, T3> operator +(SafeFunc<T, T2, T3> a, System.Func<T, T2, T3> b)
        {
            a.act -= b;
            return new SafeFunc<T, T2, T3>()
            {
                act = (System.Func<T, T2, T3>)System.Delegate.Combine(a.act, b)
            };
        }

        public static SafeFunc<T, T2, T3> operator -(SafeFunc<T, T2, T3> a, System.Func<T, T2, T3> b)
        {
            return new SafeFunc<T, T2, T3>()
            {
                act = (System.Func<T, T2, T3>)System.Delegate.Remove(a.act, b)
            };
        }

        /// <summary>
        /// 调用保存了`Func`所有委托的委托，作用等同于调用原`Func`对象
        /// </summary>
        public T3 SafeInvoke(T param, T2 param2) { return act.SafeInvoke(param, param2); }

        /// <summary>
        /// 判断委托列表是否为空
        /// </summary>
        /// <returns>如果没有保存委托则返回<c>true</c> ， 如果保存了委托则返回<c>false</c>.</returns>
        public bool IsNull { get { return act == null; } }

        public void Dispose()
        {
            act = null;
        }
    }

    /// <summary>
    /// 用于将`Func`转换为`SafeFunc`，以便主动调用代理的`SafeInvoke`来触发委托函数
    /// </summary>
    /// <typeparam name="T">委托的类型</typeparam>
    public struct SafeFunc<T, T2, T3, T4>
    {
        /// <summary>
        /// Three arguments T, T2 and T3 with result T4, following the same pattern.
        /// </summary>
        System.Func<T, T2, T3, T4> act;

        public static implicit operator System.Func<T, T2, T3, T4>(SafeFunc<T, T2, T3, T4> a)
        {
            return a.act;
        }

        public static implicit operator SafeFunc<T, T2, T3, T4>(System.Func<T, T2, T3, T4> a)
        {
            return new SafeFunc<T, T2, T3, T4>()
            {
                act = a,
            };
        }

        public static SafeFunc<T, T2, T3, T4> operator +(SafeFunc<T, T2, T3, T4> a, System.Func<T, T2, T3, T4> b)
        {
            a.act -= b;
            return new SafeFunc<T, T2, T3, T4>()
            {
                act = (System.Func<T, T2, T3, T4>)System.Delegate.Combine(a.act, b)
            };
        }

        public static SafeFunc<T, T2, T3, T4> operator -(SafeFunc<T, T2, T3, T4> a, System.Func<T, T2, T3, T4> b)
        {
            return new SafeFunc<T, T2, T3, T4>()
            {
                act = (System.Func<T, T2, T3, T4>)System.Delegate.Remove(a.act, b)
            };
        }

        /// <summary>
        /// 调用保存了`Func`所有委托的委托，作用等同于调用原`Func`对象
        /// </summary>
        public T4 SafeInvoke(T param, T2 param2, T3 param3) { return act.SafeInvoke(param, param2, param3); }

        /// <summary>
        /// 判断委托列表是否为空
        /// </summary>
        /// <returns>如果没有保存委托则返回<c>true</c> ， 如果保存了委托则返回<c>false</c>.</returns>
        public bool IsNull { get { return act == null; } }

        public void Dispose()
        {
            act = null;
        }
    }

    /// <summary>
    /// 用于将`Func`转换为`SafeFunc`，以便主动调用代理的`SafeInvoke`来触发委托函数
    /// </summary>
    /// <typeparam name="T">委托的类型</typeparam>
    public struct SafeFunc<T, T2, T3, T4, T5>
    {
        /// <summary>
        /// Four arguments and a T5 result; in each SafeFunc form the last type parameter is the
        /// return type.
        /// </summary>
        System.Func<T, T2, T3, T4, T5> act;

        public static implicit operator System.Func<T, T2, T3, T4, T5>(SafeFunc<T, T2, T3, T4, T5> a)
        {
            return a.act;
        }

        public static implicit operator SafeFunc<T, T2, T3, T4, T5>(System.Func<T, T2, T3, T4, T5> a)
        {
            return new SafeFunc<T, T2, T3, T4, T5>()
            {
                act = a,
            };
        }

        public static SafeFunc<T, T2, T3, T4, T5> operator +(SafeFunc<T, T2, T3, T4, T5> a, System.Func<T, T2, T3, T4, T5> b)
        {
            a.act -= b;
            return new SafeFunc<T, T2, T3, T4, T5>()
            {
                act = (System.Func<T, T2, T3, T4, T5>)System.Delegate.Combine(a.act, b)
            };
        }

        public static SafeFunc<T, T2, T3, T4, T5> operator -(SafeFunc<T, T2, T3, T4, T5> a, System.Func<T, T2, T3, T4, T5> b)
        {
            return new SafeFunc<T, T2, T3, T4, T5>()
            {
                act = (System.Func<T, T2, T3, T4, T5>)System.Delegate.Remove(a.act, b)
            };
        }

        /// <summary>
        /// 调用保存了`Func`所有委托的委托，作用等同于调用原`Func`对象
        /// </summary>
        public T5 SafeInvoke(T param, T2 param2, T3 param3, T4 param4) { return act.SafeInvoke(param, param2, param3, param4); }

        /// <summary>
        /// 判断委托列表是否为空
        /// </summary>
        /// <returns>如果没有保存委托则返回<c>true</c> ， 如果保存了委托则返回<c>false</c>.</returns>
        public bool IsNull { get { return act == null; } }

        /// <summary>
        /// Empties only this variable's delegate, as in every wrapper of this family.
        /// </summary>
        public void Dispose()
        {
            act = null;
        }
    }
}
