// Unity stand-in: AndroidJavaObject and AndroidJavaClass; nothing native is called, each call is recorded and answers the default value.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();

	public partial class AndroidJavaObject : IDisposable
	{
		static readonly List<string> calls = new List<string>();
		/// <summary>Every construction and call so far, as "class.member(args)" (stand-in record).</summary>
		public static string[] RecordedCalls { get { lock (calls) return calls.ToArray(); } }

		internal readonly string className;

		public AndroidJavaObject(string className, params object[] args) : this(className, true, args) { }
		internal AndroidJavaObject(string className, bool construct, object[] args)
		{
			this.className = className;
			if (construct) Record("new " + className, args);
		}

		internal static void Record(string what, object[] args)
		{
			lock (calls) calls.Add(what + "(" + string.Join(", ", (args ?? new object[0]).Select(a => a?.ToString() ?? "null")) + ")");
		}

		/// <summary>The default of T; an AndroidJavaObject answer is a stand-in object of the member's name, so chained calls are recorded too.</summary>
		internal static T Answer<T>(string name)
			=> typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(name, false, null) : default;

		public void Call(string methodName, params object[] args) => Record(className + "." + methodName, args);
		public T Call<T>(string methodName, params object[] args) { Record(className + "." + methodName, args); return Answer<T>(className + "." + methodName); }
		public T GetStatic<T>(string fieldName) { Record(className + "." + fieldName, null); return Answer<T>(className + "." + fieldName); }
		public void Set<T>(string fieldName, T val) => Record(className + "." + fieldName + " =", new object[] { val });
		public void Dispose() { }
	}

	public partial class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, false, null) { Record("class " + className, null); }
	}
}
