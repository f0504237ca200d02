/*
 * Builds C# delegates with fixed callback signatures that forward to Lua functions, and gives the
 * Lua bridge a way to check and push each of those delegate types. Each factory method takes a
 * LuaFunction, an optional LuaTable and a flag. A null function yields a do-nothing delegate. A
 * false flag binds the delegate to an Event object's Call, and a true flag binds it to
 * CallWithSelf on an Event built from both the function and the table. After binding, the factory
 * stores the delegate's MethodInfo in the Event's method field, while the Check_ helpers ask
 * TypeChecker.CheckDelegateType about a Lua stack slot and the Push_ helpers hand a delegate to
 * ToLua.Push.
 */
using System;
using System.Runtime.CompilerServices;
using Aliyun.OSS.Helper;
using LuaInterface;
using PelvaVio;
using UnityEngine;
using UnityEngine.Events;

public partial class DelegateFactory {
	/// <summary>
	/// Factory for UnityAction&lt;string&gt;. The tests run in a fixed order: func is checked
	/// before flag, so a null func gives the empty delegate even when flag is true and self is set.
	/// For example, (null, table, true) returns the no-op delegate, not a CallWithSelf binding.
	/// </summary>
	public UnityAction<string> UnityEngine_Events_UnityAction_string(LuaFunction func, LuaTable self, bool flag) {
		// A null function still produces a non-null delegate, so callers can invoke the result
		// without a null check. Invoking it with any string, null included, simply returns.
		if (func == null) {
			UnityAction<string> d = delegate(string param0) {
			};

			return d;
		}

		// With flag false, self is never handed to the Event, so a table passed here is dropped.
		// For example, (f, t, false) binds Call on an Event built from f alone.
		if (!flag) {
			var obj = new UnityEngine_Events_UnityAction_string_Event(func);
			UnityAction<string> result = new UnityAction<string>(obj.Call);
			// result.Method is the MethodInfo of obj.Call, because a delegate created from an
			// instance method reports that method. The delegate must exist before this value can
			// be read from it, so the assignment comes after construction.
			obj.method = result.Method;
			return result;
		}

		// With flag true, the Event receives both the function and the table, and the delegate is
		// bound to CallWithSelf instead of Call.
		UnityEngine_Events_UnityAction_string_Event @event = new UnityEngine_Events_UnityAction_string_Event(func, self);
		UnityAction<string> result2 = new UnityAction<string>(@event.CallWithSelf);
		// This is the same recording step as in the flag-false branch, but the MethodInfo stored
		// here is that of CallWithSelf.
		@event.method = result2.Method;
		return result2;
	}

	/// <summary>
	/// Returns whatever TypeChecker.CheckDelegateType reports for the Lua value at stack index pos,
	/// tested against UnityAction&lt;string&gt;. L is the Lua state pointer and is only passed
	/// along.
	/// </summary>
	bool Check_UnityEngine_Events_UnityAction_string(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityAction<string>), L, pos);
	}

	/// <summary>
	/// Pushes o onto the Lua stack of state L through ToLua.Push; how a null o ends up on the stack
	/// is decided inside ToLua.Push.
	/// </summary>
	void Push_UnityEngine_Events_UnityAction_string(IntPtr L, UnityAction<string> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Follows the same three branches for UnityAction&lt;int&gt;. A null func gives a delegate
	/// that ignores its int, flag false binds Call, and flag true binds CallWithSelf on an Event
	/// that also holds self.
	/// </summary>
	public UnityAction<int> UnityEngine_Events_UnityAction_int(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			UnityAction<int> d = delegate(int param0) {
			};

			return d;
		}

		if (!flag) {
			var obj = new UnityEngine_Events_UnityAction_int_Event(func);
			UnityAction<int> result = new UnityAction<int>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		UnityEngine_Events_UnityAction_int_Event @event = new UnityEngine_Events_UnityAction_int_Event(func, self);
		UnityAction<int> result2 = new UnityAction<int>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	/// <summary>
	/// The Type passed is UnityAction&lt;int&gt;, so a value that fits another one-argument
	/// delegate type in this class is tested against a different type here.
	/// </summary>
	bool Check_UnityEngine_Events_UnityAction_int(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityAction<int>), L, pos);
	}

	void Push_UnityEngine_Events_UnityAction_int(IntPtr L, UnityAction<int> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a System.Action&lt;GameUIComponent&gt;. This is System.Action rather than
	/// UnityAction, so it has its own Event type and its own Check/Push pair, even though its
	/// argument shape matches other one-argument factories.
	/// </summary>
	public System.Action<GameUIComponent> System_Action_PelvaVio_GameUIComponent(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			System.Action<GameUIComponent> d = delegate(GameUIComponent param0) {
			};

			return d;
		}

		if (!flag) {
			var obj = new System_Action_PelvaVio_GameUIComponent_Event(func);
			System.Action<GameUIComponent> result = new System.Action<GameUIComponent>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		System_Action_PelvaVio_GameUIComponent_Event @event = new System_Action_PelvaVio_GameUIComponent_Event(func, self);
		System.Action<GameUIComponent> result2 = new System.Action<GameUIComponent>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	bool Check_System_Action_PelvaVio_GameUIComponent(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(System.Action<GameUIComponent>), L, pos);
	}

	void Push_System_Action_PelvaVio_GameUIComponent(IntPtr L, System.Action<GameUIComponent> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// System.Action&lt;string&gt; and UnityAction&lt;string&gt; take the same argument but are
	/// distinct delegate types. This factory therefore uses System_Action_string_Event, and its
	/// Check helper tests against a different Type than
	/// Check_UnityEngine_Events_UnityAction_string.
	/// </summary>
	public System.Action<string> System_Action_string(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			System.Action<string> d = delegate(string param0) {
			};

			return d;
		}

		if (!flag) {
			var obj = new System_Action_string_Event(func);
			System.Action<string> result = new System.Action<string>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		System_Action_string_Event @event = new System_Action_string_Event(func, self);
		System.Action<string> result2 = new System.Action<string>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	bool Check_System_Action_string(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(System.Action<string>), L, pos);
	}

	void Push_System_Action_string(IntPtr L, System.Action<string> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// In the two-argument form, the no-op delegate takes (int, string) and discards both values.
	/// The Event's Call and CallWithSelf must accept that same pair, because the delegate
	/// constructor requires a compatible signature.
	/// </summary>
	public System.Action<int, string> System_Action_int_string(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			System.Action<int, string> d = delegate(int param0, string param1) {
			};

			return d;
		}

		if (!flag) {
			var obj = new System_Action_int_string_Event(func);
			System.Action<int, string> result = new System.Action<int, string>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		System_Action_int_string_Event @event = new System_Action_int_string_Event(func, self);
		System.Action<int, string> result2 = new System.Action<int, string>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	bool Check_System_Action_int_string(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(System.Action<int, string>), L, pos);
	}

	void Push_System_Action_int_string(IntPtr L, System.Action<int, string> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Three-argument UnityAction whose last parameter is IGameChatUI. The empty delegate accepts
	/// any IGameChatUI, including null, and ignores all three values.
	/// </summary>
	public UnityAction<int, string, IGameChatUI> UnityEngine_Events_UnityAction_int_string_PelvaVio_IGameChatUI(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			UnityAction<int, string, IGameChatUI> d = delegate(int param0, string param1, IGameChatUI param2) {
			};

			return d;
		}

		if (!flag) {
			var obj = new UnityEngine_Events_UnityAction_int_string_PelvaVio_IGameChatUI_Event(func);
			UnityAction<int, string, IGameChatUI> result = new UnityAction<int, string, IGameChatUI>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		UnityEngine_Events_UnityAction_int_string_PelvaVio_IGameChatUI_Event @event = new UnityEngine_Events_UnityAction_int_string_PelvaVio_IGameChatUI_Event(func, self);
		UnityAction<int, string, IGameChatUI> result2 = new UnityAction<int, string, IGameChatUI>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	bool Check_UnityEngine_Events_UnityAction_int_string_PelvaVio_IGameChatUI(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityAction<int, string, IGameChatUI>), L, pos);
	}

	void Push_UnityEngine_Events_UnityAction_int_string_PelvaVio_IGameChatUI(IntPtr L, UnityAction<int, string, IGameChatUI> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Same pattern for UnityAction&lt;ItemUI&gt;. When flag is true, the self table travels inside
	/// the Event, not inside the delegate's argument list.
	/// </summary>
	public UnityAction<ItemUI> UnityEngine_Events_UnityAction_PelvaVio_ItemUI(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			UnityAction<ItemUI> d = delegate(ItemUI param0) {
			};

			return d;
		}

		if (!flag) {
			var obj = new UnityEngine_Events_UnityAction_PelvaVio_ItemUI_Event(func);
			UnityAction<ItemUI> result = new UnityAction<ItemUI>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		UnityEngine_Events_UnityAction_PelvaVio_ItemUI_Event @event = new UnityEngine_Events_UnityAction_PelvaVio_ItemUI_Event(func, self);
		UnityAction<ItemUI> result2 = new UnityAction<ItemUI>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	/// <summary>
	/// The delegate type tested is UnityAction&lt;ItemUI&gt;; a System.Action over the same type
	/// would be a different Type and would not be tested here.
	/// </summary>
	bool Check_UnityEngine_Events_UnityAction_PelvaVio_ItemUI(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityAction<ItemUI>), L, pos);
	}

	void Push_UnityEngine_Events_UnityAction_PelvaVio_ItemUI(IntPtr L, UnityAction<ItemUI> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// UnityAction&lt;int, int&gt; is a separate type from the System.Action&lt;int, int&gt; built
	/// further down. Each has its own Event class, so changing one factory does not change the
	/// other.
	/// </summary>
	public UnityAction<int, int> UnityEngine_Events_UnityAction_int_int(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			UnityAction<int, int> d = delegate(int param0, int param1) {
			};

			return d;
		}

		if (!flag) {
			var obj = new UnityEngine_Events_UnityAction_int_int_Event(func);
			UnityAction<int, int> result = new UnityAction<int, int>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		UnityEngine_Events_UnityAction_int_int_Event @event = new UnityEngine_Events_UnityAction_int_int_Event(func, self);
		UnityAction<int, int> result2 = new UnityAction<int, int>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	bool Check_UnityEngine_Events_UnityAction_int_int(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityAction<int, int>), L, pos);
	}

	void Push_UnityEngine_Events_UnityAction_int_int(IntPtr L, UnityAction<int, int> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Same pattern for UnityAction&lt;ItemData&gt;. The ItemData argument reaches the bound Call
	/// or CallWithSelf when the delegate is invoked.
	/// </summary>
	public UnityAction<ItemData> UnityEngine_Events_UnityAction_PelvaVio_ItemData(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			UnityAction<ItemData> d = delegate(ItemData param0) {
			};

			return d;
		}

		if (!flag) {
			var obj = new UnityEngine_Events_UnityAction_PelvaVio_ItemData_Event(func);
			UnityAction<ItemData> result = new UnityAction<ItemData>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		UnityEngine_Events_UnityAction_PelvaVio_ItemData_Event @event = new UnityEngine_Events_UnityAction_PelvaVio_ItemData_Event(func, self);
		UnityAction<ItemData> result2 = new UnityAction<ItemData>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	bool Check_UnityEngine_Events_UnityAction_PelvaVio_ItemData(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityAction<ItemData>), L, pos);
	}

	void Push_UnityEngine_Events_UnityAction_PelvaVio_ItemData(IntPtr L, UnityAction<ItemData> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds System.Action&lt;GameObject&gt;. A null func yields a delegate that accepts any
	/// GameObject, or null, and does nothing with it.
	/// </summary>
	public System.Action<GameObject> System_Action_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			System.Action<GameObject> d = delegate(GameObject param0) {
			};

			return d;
		}

		if (!flag) {
			var obj = new System_Action_UnityEngine_GameObject_Event(func);
			System.Action<GameObject> result = new System.Action<GameObject>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		System_Action_UnityEngine_GameObject_Event @event = new System_Action_UnityEngine_GameObject_Event(func, self);
		System.Action<GameObject> result2 = new System.Action<GameObject>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	bool Check_System_Action_UnityEngine_GameObject(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(System.Action<GameObject>), L, pos);
	}

	void Push_System_Action_UnityEngine_GameObject(IntPtr L, System.Action<GameObject> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Same pattern for System.Action&lt;UISampleLoopListItem&gt;, using the Event class named for
	/// that signature.
	/// </summary>
	public System.Action<UISampleLoopListItem> System_Action_PelvaVio_UISampleLoopListItem(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			System.Action<UISampleLoopListItem> d = delegate(UISampleLoopListItem param0) {
			};

			return d;
		}

		if (!flag) {
			var obj = new System_Action_PelvaVio_UISampleLoopListItem_Event(func);
			System.Action<UISampleLoopListItem> result = new System.Action<UISampleLoopListItem>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		System_Action_PelvaVio_UISampleLoopListItem_Event @event = new System_Action_PelvaVio_UISampleLoopListItem_Event(func, self);
		System.Action<UISampleLoopListItem> result2 = new System.Action<UISampleLoopListItem>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	bool Check_System_Action_PelvaVio_UISampleLoopListItem(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(System.Action<UISampleLoopListItem>), L, pos);
	}

	void Push_System_Action_PelvaVio_UISampleLoopListItem(IntPtr L, System.Action<UISampleLoopListItem> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// System.Action&lt;int, int&gt; pairs with System_Action_int_int_Event, not with the
	/// UnityAction&lt;int, int&gt; Event above, even though both take two ints.
	/// </summary>
	public System.Action<int, int> System_Action_int_int(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			System.Action<int, int> d = delegate(int param0, int param1) {
			};

			return d;
		}

		if (!flag) {
			var obj = new System_Action_int_int_Event(func);
			System.Action<int, int> result = new System.Action<int, int>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		System_Action_int_int_Event @event = new System_Action_int_int_Event(func, self);
		System.Action<int, int> result2 = new System.Action<int, int>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	bool Check_System_Action_int_int(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(System.Action<int, int>), L, pos);
	}

	void Push_System_Action_int_int(IntPtr L, System.Action<int, int> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Four-string UnityAction. The empty delegate must declare all four string parameters to match
	/// the delegate type.
	/// </summary>
	public UnityAction<string, string, string, string> UnityEngine_Events_UnityAction_string_string_string_string(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			UnityAction<string, string, string, string> d = delegate(string param0, string param1, string param2, string param3) {
			};

			return d;
		}

		if (!flag) {
			var obj = new UnityEngine_Events_UnityAction_string_string_string_string_Event(func);
			UnityAction<string, string, string, string> result = new UnityAction<string, string, string, string>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		UnityEngine_Events_UnityAction_string_string_string_string_Event @event = new UnityEngine_Events_UnityAction_string_string_string_string_Event(func, self);
		UnityAction<string, string, string, string> result2 = new UnityAction<string, string, string, string>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	bool Check_UnityEngine_Events_UnityAction_string_string_string_string(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityAction<string, string, string, string>), L, pos);
	}

	void Push_UnityEngine_Events_UnityAction_string_string_string_string(IntPtr L, UnityAction<string, string, string, string> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// OnPutObject is not a generic Action. Its shape, (string, OssAssistErrorCode), is fixed by
	/// its own declaration, so the empty delegate here names those two parameter types explicitly.
	/// </summary>
	public OnPutObject Aliyun_OSS_Helper_OnPutObject(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			OnPutObject d = delegate(string param0, OssAssistErrorCode param1) {
			};

			return d;
		}

		if (!flag) {
			var obj = new Aliyun_OSS_Helper_OnPutObject_Event(func);
			OnPutObject result = new OnPutObject(obj.Call);
			obj.method = result.Method;
			return result;
		}

		Aliyun_OSS_Helper_OnPutObject_Event @event = new Aliyun_OSS_Helper_OnPutObject_Event(func, self);
		OnPutObject result2 = new OnPutObject(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	/// <summary>
	/// The check is made against the OnPutObject type itself, so a Lua value is judged against that
	/// named delegate rather than against a generic two-argument Action.
	/// </summary>
	bool Check_Aliyun_OSS_Helper_OnPutObject(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(OnPutObject), L, pos);
	}

	void Push_Aliyun_OSS_Helper_OnPutObject(IntPtr L, OnPutObject o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Same pattern for UnityAction&lt;string, string&gt;. With flag false, self is again ignored.
	/// </summary>
	public UnityAction<string, string> UnityEngine_Events_UnityAction_string_string(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			UnityAction<string, string> d = delegate(string param0, string param1) {
			};

			return d;
		}

		if (!flag) {
			var obj = new UnityEngine_Events_UnityAction_string_string_Event(func);
			UnityAction<string, string> result = new UnityAction<string, string>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		UnityEngine_Events_UnityAction_string_string_Event @event = new UnityEngine_Events_UnityAction_string_string_Event(func, self);
		UnityAction<string, string> result2 = new UnityAction<string, string>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	bool Check_UnityEngine_Events_UnityAction_string_string(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityAction<string, string>), L, pos);
	}

	void Push_UnityEngine_Events_UnityAction_string_string(IntPtr L, UnityAction<string, string> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// UnityAction&lt;bool, int&gt;: the no-op delegate drops both the bool and the int.
	/// </summary>
	public UnityAction<bool, int> UnityEngine_Events_UnityAction_bool_int(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			UnityAction<bool, int> d = delegate(bool param0, int param1) {
			};

			return d;
		}

		if (!flag) {
			var obj = new UnityEngine_Events_UnityAction_bool_int_Event(func);
			UnityAction<bool, int> result = new UnityAction<bool, int>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		UnityEngine_Events_UnityAction_bool_int_Event @event = new UnityEngine_Events_UnityAction_bool_int_Event(func, self);
		UnityAction<bool, int> result2 = new UnityAction<bool, int>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	bool Check_UnityEngine_Events_UnityAction_bool_int(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(UnityAction<bool, int>), L, pos);
	}

	void Push_UnityEngine_Events_UnityAction_bool_int(IntPtr L, UnityAction<bool, int> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Unity's RectTransform.ReapplyDrivenProperties takes one RectTransform. When the delegate is
	/// invoked, the Event's Call or CallWithSelf receives that RectTransform.
	/// </summary>
	public RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			RectTransform.ReapplyDrivenProperties d = delegate(RectTransform param0) {
			};

			return d;
		}

		if (!flag) {
			var obj = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
			RectTransform.ReapplyDrivenProperties result = new RectTransform.ReapplyDrivenProperties(obj.Call);
			obj.method = result.Method;
			return result;
		}

		UnityEngine_RectTransform_ReapplyDrivenProperties_Event @event = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func, self);
		RectTransform.ReapplyDrivenProperties result2 = new RectTransform.ReapplyDrivenProperties(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	/// <summary>
	/// The Type here is the nested delegate RectTransform.ReapplyDrivenProperties, not a
	/// System.Action&lt;RectTransform&gt;.
	/// </summary>
	bool Check_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(RectTransform.ReapplyDrivenProperties), L, pos);
	}

	void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, RectTransform.ReapplyDrivenProperties o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Same pattern for System.Action&lt;float, float&gt;. The empty delegate ignores both floats.
	/// </summary>
	public System.Action<float, float> System_Action_float_float(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			System.Action<float, float> d = delegate(float param0, float param1) {
			};

			return d;
		}

		if (!flag) {
			var obj = new System_Action_float_float_Event(func);
			System.Action<float, float> result = new System.Action<float, float>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		System_Action_float_float_Event @event = new System_Action_float_float_Event(func, self);
		System.Action<float, float> result2 = new System.Action<float, float>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	/// <summary>
	/// Tests the Lua value at pos against System.Action&lt;float, float&gt;.
	/// </summary>
	bool Check_System_Action_float_float(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(System.Action<float, float>), L, pos);
	}

	void Push_System_Action_float_float(IntPtr L, System.Action<float, float> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Three-argument System.Action of a string and two floats. As in every other factory, a
	/// non-null func with flag true binds CallWithSelf.
	/// </summary>
	public System.Action<string, float, float> System_Action_string_float_float(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			System.Action<string, float, float> d = delegate(string param0, float param1, float param2) {
			};

			return d;
		}

		if (!flag) {
			var obj = new System_Action_string_float_float_Event(func);
			System.Action<string, float, float> result = new System.Action<string, float, float>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		System_Action_string_float_float_Event @event = new System_Action_string_float_float_Event(func, self);
		System.Action<string, float, float> result2 = new System.Action<string, float, float>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}

	/// <summary>
	/// Tests against System.Action&lt;string, float, float&gt;, following the same pattern as the
	/// other Check_ helpers.
	/// </summary>
	bool Check_System_Action_string_float_float(IntPtr L, int pos) {
		return TypeChecker.CheckDelegateType(typeof(System.Action<string, float, float>), L, pos);
	}

	void Push_System_Action_string_float_float(IntPtr L, System.Action<string, float, float> o) {
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for System.Action&lt;string, string, string&gt;. A null func gives an empty
	/// delegate, flag false binds Call with func only, and flag true binds CallWithSelf with func
	/// and self.
	/// </summary>
	public System.Action<string, string, string> System_Action_string_string_string(LuaFunction func, LuaTable self, bool flag) {
		if (func == null) {
			System.Action<string, string, string> d = delegate(string param0, string param1, string param2) {
			};

			return d;
		}

		if (!flag) {
			var obj = new System_Action_string_string_string_Event(func);
			System.Action<string, string, string> result = new System.Action<string, string, string>(obj.Call);
			obj.method = result.Method;
			return result;
		}

		// self is stored in the Event only on this path, which is why the flag value decides
		// whether the table is ever seen again.
		System_Action_string_string_string_Event @event = new System_Action_string_string_string_Event(func, self);
		System.Action<string, string, string> result2 = new System.Action<string, string, string>(@event.CallWithSelf);
		@event.method = result2.Method;
		return result2;
	}
}
