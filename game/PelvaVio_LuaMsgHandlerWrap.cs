/// <summary>
/// Exposes PelvaVio.LuaMsgHandler to Lua through ToLua. Register declares the class with its
/// functions and two properties, and each static wrapper below is the native callback Lua runs when
/// script code uses that member. Every wrapper follows one pattern: check the Lua stack, convert
/// its slots into C# values (self is at index 1 for instance members), call the handler, push any
/// result and return how many values were pushed. Every wrapper catches exceptions and hands them
/// to toluaL_exception, so a C# failure shows up as a Lua error. Register must run on a LuaState
/// before scripts use these names.
/// </summary>
public class PelvaVio_LuaMsgHandlerWrap
{
		/// <summary>
		/// 向Lua中注册MUGame.LuaMsgHandler的类。
		/// Reg PelvaVio.LuaMsgHandler class to Lua.
		/// </summary>
		/// <param name="L"></param>
		public static void Register (LuaInterface.LuaState L)
		{
				#region generate code
				// Opens the class table with object as its base. Every RegFunction and RegVar call
				// until EndClass adds to this class, so these registrations must stay between
				// BeginClass and EndClass.
				L.BeginClass(typeof(PelvaVio.LuaMsgHandler), typeof(object), null);
				// GetInstance is registered the same way as the instance methods, but its wrapper
				// takes no self and pushes whatever the static GetInstance returns.
				L.RegFunction ("GetInstance", new LuaInterface.LuaCSFunction (GetInstance));
				L.RegFunction ("InitCS2Lua", new LuaInterface.LuaCSFunction (InitCS2Lua));
				L.RegFunction ("Connect", new LuaInterface.LuaCSFunction (Connect));
				L.RegFunction ("DisConnect", new LuaInterface.LuaCSFunction (DisConnect));
				// The On* entries let Lua script invoke the handler's connection callbacks
				// directly; each wrapper only checks self and forwards the call with no arguments.
				L.RegFunction ("OnConnect", new LuaInterface.LuaCSFunction (OnConnect));
				L.RegFunction ("OnDisConnect", new LuaInterface.LuaCSFunction (OnDisConnect));
				L.RegFunction ("OnConnectFailed", new LuaInterface.LuaCSFunction (OnConnectFailed));
				L.RegFunction ("CrossConnect", new LuaInterface.LuaCSFunction (CrossConnect));
				L.RegFunction ("OnCrossConnect", new LuaInterface.LuaCSFunction (OnCrossConnect));
				L.RegFunction ("OnCrossDisConnect", new LuaInterface.LuaCSFunction (OnCrossDisConnect));
				L.RegFunction ("CallMsg", new LuaInterface.LuaCSFunction (CallMsg));
				L.RegFunction ("SendMessage", new LuaInterface.LuaCSFunction (SendMessage));
				L.RegFunction ("ReLogin", new LuaInterface.LuaCSFunction (ReLogin));
				L.RegFunction ("LoginOut", new LuaInterface.LuaCSFunction (LoginOut));
				// New is the Lua-side constructor; its wrapper accepts only a call with no
				// arguments.
				L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreatePelvaVio_LuaMsgHandler));
				// __tostring is the metamethod Lua's tostring() uses, routed here to ToLua's
				// shared op_ToString.
				L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
				// RegVar pairs a getter with a setter, so Lua reads of and assignments to isActive
				// and OnGetSocketBytes run the get_ and set_ wrappers below.
				L.RegVar("isActive", new LuaInterface.LuaCSFunction(get_isActive), new LuaInterface.LuaCSFunction(set_isActive));
				L.RegVar("OnGetSocketBytes", new LuaInterface.LuaCSFunction(get_OnGetSocketBytes), new LuaInterface.LuaCSFunction(set_OnGetSocketBytes));
				// Closes the class opened by BeginClass; registrations after this line would not
				// belong to it.
				L.EndClass();
				#endregion
		}
	
		/// <summary>
		/// 创建MUGame对象，并返回强制转换的对象。
		/// Create PelvaVio.LuaMsgHandler object, and return forced to convert object.
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int _CreatePelvaVio_LuaMsgHandler(System.IntPtr L)
		{
				try {
						// lua_gettop gives the number of values on the stack, which here is the
						// number of arguments passed to New; for example New() gives 0 and New(x)
						// gives 1.
						int count = LuaInterface.LuaDLL.lua_gettop(L);
						
						// Only the no-argument form is supported; any other count falls through to
						// the throw below.
						if (count == 0)
					{
							PelvaVio.LuaMsgHandler obj = new PelvaVio.LuaMsgHandler();
							LuaInterface.ToLua.PushObject(L, obj);
							// Return 1 tells Lua that one value, the new handler, was pushed as
							// the call's result.
							return 1;

						}
						
						// luaL_throw raises a Lua error with this message, and its return value is
						// passed back so the function still ends with a return.
						return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaMsgHandler.New");
				} 
				catch (System.Exception e) {
						// Any C# exception, including one thrown by the constructor, becomes a Lua
						// error here rather than escaping through the native callback.
						return LuaInterface.LuaDLL.toluaL_exception (L, e);
				}
		}
	
		/// <summary>
		/// PelvaVio.LuaMsgHandler.GetInstance(args)
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetInstance (System.IntPtr L)
		{
			
						try {
								
								// Zero arguments: GetInstance is called with a dot, not a colon,
								// so no self is on the stack, and passing anything makes
								// CheckArgsCount fail.
								LuaInterface.ToLua.CheckArgsCount (L, 0);
								PelvaVio.LuaMsgHandler obj = PelvaVio.LuaMsgHandler.GetInstance ();
								LuaInterface.ToLua.PushObject (L, obj);
								// One result is pushed, the handler object returned by
								// GetInstance.
								return 1;
						}
						catch (System.Exception e) {
								return LuaInterface.LuaDLL.toluaL_exception (L, e);
						}
		}

	
		/// <summary>
		/// PelvaVio.LuaMsgHandler.InitCS2Lua(args)
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int InitCS2Lua (System.IntPtr L)
		{
			try {
				// Two slots: self at index 1 and a table at index 2. Lua therefore calls this as
				// handler:InitCS2Lua(t).
				LuaInterface.ToLua.CheckArgsCount (L, 2);
				PelvaVio.LuaMsgHandler self = (PelvaVio.LuaMsgHandler)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMsgHandler>(L, 1);
				// CheckLuaTable rejects a non-table value at index 2, and the catch turns that
				// failure into a Lua error.
				LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable (L, 2);
								self.InitCS2Lua (arg0);
								// Return 0 means no values go back to Lua.
								return 0;
						}
						catch (System.Exception e) {
								return LuaInterface.LuaDLL.toluaL_exception (L, e);
						}
	
	}

	
		/// <summary>
		/// PelvaVio.LuaMsgHandler.Connect(args)
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int Connect (System.IntPtr L)
		{
			
						try {
								// Three slots: self, a string and a number, matching
								// handler:Connect(s, n) from Lua.
								LuaInterface.ToLua.CheckArgsCount (L, 3);
								PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMsgHandler>(L, 1);
								System.String arg0 = LuaInterface.ToLua.CheckString (L, 2);
								// luaL_checknumber yields a double, and the int cast drops any
								// fraction toward zero, so 8080.7 becomes 8080.
								System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber (L, 3);
								obj.Connect (arg0, arg1);
								return 0;
						}
						catch (System.Exception e) {
								return LuaInterface.LuaDLL.toluaL_exception (L, e);
						}
	
	}

	
		/// <summary>
		/// PelvaVio.LuaMsgHandler.DisConnect(args)
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int DisConnect (System.IntPtr L)
		{
			
						try {
								// Only self is allowed, so handler:DisConnect() with any extra
								// argument fails the count check.
								LuaInterface.ToLua.CheckArgsCount (L, 1);
								PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMsgHandler>(L, 1);
								obj.DisConnect ();
								return 0;
						}
						catch (System.Exception e) {
								return LuaInterface.LuaDLL.toluaL_exception (L, e);
						}
	
	}

	
		/// <summary>
		/// PelvaVio.LuaMsgHandler.OnConnect(args)
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int OnConnect (System.IntPtr L)
		{
			
						try {
								LuaInterface.ToLua.CheckArgsCount (L, 1);
								PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMsgHandler>(L, 1);
								obj.OnConnect ();
								return 0;
						}
						catch (System.Exception e) {
								return LuaInterface.LuaDLL.toluaL_exception (L, e);
						}
	
	}

	
		/// <summary>
		/// PelvaVio.LuaMsgHandler.OnDisConnect(args)
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int OnDisConnect (System.IntPtr L)
		{
			
						try {
								// Same self-only shape as DisConnect. Calling with a dot and no
								// handler gives a count of 0, so the check fails before
								// CheckObject runs.
								LuaInterface.ToLua.CheckArgsCount (L, 1);
								PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMsgHandler>(L, 1);
								obj.OnDisConnect ();
								return 0;
						}
						catch (System.Exception e) {
								return LuaInterface.LuaDLL.toluaL_exception (L, e);
						}
	
	}

	
		/// <summary>
		/// PelvaVio.LuaMsgHandler.OnConnectFailed(args)
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int OnConnectFailed (System.IntPtr L)
		{
			
						try {
								LuaInterface.ToLua.CheckArgsCount (L, 1);
								PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMsgHandler>(L, 1);
								obj.OnConnectFailed ();
								return 0;
						}
						catch (System.Exception e) {
								return LuaInterface.LuaDLL.toluaL_exception (L, e);
						}
	
	}

	
		/// <summary>
		/// PelvaVio.LuaMsgHandler.CrossConnect(args)
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int CrossConnect (System.IntPtr L)
		{
			
						try {
								// Five slots: self, a string, a number and two Lua functions at
								// indices 4 and 5.
								LuaInterface.ToLua.CheckArgsCount (L, 5);
								PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMsgHandler>(L, 1);
								System.String arg0 = LuaInterface.ToLua.CheckString (L, 2);
								// Same double-to-int truncation as Connect, so 443.9 arrives as
								// 443.
								System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber (L, 3);
								LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction (L, 4);
				// The functions are read in stack order, index 4 before index 5, and passed in
				// that order as arg2 and arg3; a non-function in either slot makes
				// CheckLuaFunction raise an error before CrossConnect runs.
				LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.CheckLuaFunction (L, 5);
								obj.CrossConnect (arg0, arg1, arg2, arg3);
								return 0;
						}
						catch (System.Exception e) {
								return LuaInterface.LuaDLL.toluaL_exception (L, e);
						}
	
	}

	
		/// <summary>
		/// PelvaVio.LuaMsgHandler.OnCrossConnect(args)
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int OnCrossConnect (System.IntPtr L)
		{
			
						try {
								LuaInterface.ToLua.CheckArgsCount (L, 1);
								PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMsgHandler>(L, 1);
								obj.OnCrossConnect ();
								return 0;
						}
						catch (System.Exception e) {
								return LuaInterface.LuaDLL.toluaL_exception (L, e);
						}
	
	}

	
		/// <summary>
		/// PelvaVio.LuaMsgHandler.OnCrossDisConnect(args)
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int OnCrossDisConnect (System.IntPtr L)
		{
			
						try {
								LuaInterface.ToLua.CheckArgsCount (L, 1);
								PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMsgHandler>(L, 1);
								obj.OnCrossDisConnect ();
								return 0;
						}
						catch (System.Exception e) {
								return LuaInterface.LuaDLL.toluaL_exception (L, e);
						}
	
	}

	
		/// <summary>
		/// PelvaVio.LuaMsgHandler.CallMsg(args)
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int CallMsg (System.IntPtr L)
		{
			
						try {
								// Slots are self, a number converted to uint, and a byte buffer
								// read at index 3.
								LuaInterface.ToLua.CheckArgsCount (L, 3);
								PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMsgHandler>(L, 1);
								// The double from luaL_checknumber is cast to uint; an integral
								// value such as 1001 arrives unchanged as 1001, and a fraction is
								// dropped.
								System.UInt32 arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber (L, 2);
								byte[] arg1 = LuaInterface.ToLua.CheckByteBuffer (L, 3);
								obj.CallMsg (arg0, arg1);
								return 0;
						}
						catch (System.Exception e) {
								return LuaInterface.LuaDLL.toluaL_exception (L, e);
						}
	
	}

	
		/// <summary>
		/// PelvaVio.LuaMsgHandler.SendMessage(args)
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int SendMessage (System.IntPtr L)
		{
			
						try {
								// SendMessage takes exactly the same argument shape as CallMsg;
								// the two wrappers differ only in which handler method they call.
								LuaInterface.ToLua.CheckArgsCount (L, 3);
								PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMsgHandler>(L, 1);
								System.UInt32 arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber (L, 2);
								byte[] arg1 = LuaInterface.ToLua.CheckByteBuffer (L, 3);
								obj.SendMessage (arg0, arg1);
								return 0;
						}
						catch (System.Exception e) {
								return LuaInterface.LuaDLL.toluaL_exception (L, e);
						}
	
	}

	
		/// <summary>
		/// PelvaVio.LuaMsgHandler.ReLogin(args)
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int ReLogin (System.IntPtr L)
		{
			
						try {
								// Self only; ReLogin takes no arguments from Lua.
								LuaInterface.ToLua.CheckArgsCount (L, 1);
								PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMsgHandler>(L, 1);
								obj.ReLogin ();
								return 0;
						}
						catch (System.Exception e) {
								return LuaInterface.LuaDLL.toluaL_exception (L, e);
						}
	
	}

	
		/// <summary>
		/// PelvaVio.LuaMsgHandler.LoginOut(args)
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int LoginOut (System.IntPtr L)
		{
			
						try {
								// Self only, as in ReLogin.
								LuaInterface.ToLua.CheckArgsCount (L, 1);
								PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)LuaInterface.ToLua.CheckObject<PelvaVio.LuaMsgHandler>(L, 1);
								obj.LoginOut ();
								return 0;
						}
						catch (System.Exception e) {
								return LuaInterface.LuaDLL.toluaL_exception (L, e);
						}
	
	}

	
		/// <summary>
		/// 获取属性对象，可以由Lua访问，如果不是静态的，调用的时候需要传自身self进来。
		/// Get the attribute object,can access with Lua, if not static, when called need to pass itself self.
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_isActive (System.IntPtr L)
		{
				// o is declared outside the try so the catch can pass the object, which may be
				// null, to toluaL_exception along with the nil-index message.
				object o = null;
				
				try {
						
						// Getters use ToObject with no argument count check or type check. A nil
						// self gives null, and the property read below then throws; a wrong-type
						// object makes the cast throw. Either exception reaches the catch.
						o = LuaInterface.ToLua.ToObject (L, 1);
						
						PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)o;
						bool ret = obj.isActive;
						// The bool is pushed as a Lua boolean, and return 1 reports that single
						// result.
						LuaInterface.LuaDLL.lua_pushboolean (L, ret);
						return 1;
				} 
				catch (System.Exception e) {
						return LuaInterface.LuaDLL.toluaL_exception (L, e, o, "attempt to index isActive on a nil value");
				}
				
		}

	
		/// <summary>
		/// 获取属性对象，可以由Lua访问，如果不是静态的，调用的时候需要传自身self进来。
		/// Get the attribute object,can access with Lua, if not static, when called need to pass itself self.
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_OnGetSocketBytes (System.IntPtr L)
		{
				object o = null;
				
				try {
						
						o = LuaInterface.ToLua.ToObject (L, 1);
						
						PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)o;
						// The LuaFunction held by the handler is pushed back to Lua as the
						// property's value.
						LuaInterface.LuaFunction ret = obj.OnGetSocketBytes;
						LuaInterface.ToLua.PushObject(L, ret);
						return 1;
				} 
				catch (System.Exception e) {
						// The same o-plus-message form as get_isActive, naming OnGetSocketBytes so
						// the error points at the right property.
						return LuaInterface.LuaDLL.toluaL_exception (L, e, o, "attempt to index OnGetSocketBytes on a nil value");
				}
				
		}

	
		/// <summary>
		/// 设置属性对象，可以由Lua访问，如果不是静态的，调用的时候需要传自身self进来。
		/// Set the attribute object,can access with Lua, if not static, when called need to pass itself self.
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_isActive (System.IntPtr L)
		{
				object o = null;
				
				try {
						
						// In a setter the stack holds self at index 1 and the assigned value at
						// index 2.
						o = LuaInterface.ToLua.ToObject (L, 1);
						
						PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)o;
						// luaL_checkboolean requires a boolean at index 2. Assigning a non-boolean
						// raises an error before the store happens, so isActive keeps its old
						// value.
						obj.isActive = LuaInterface.LuaDLL.luaL_checkboolean (L, 2);
						// Return 0: an assignment pushes no result.
						return 0;
				} 
				catch (System.Exception e) {
						return LuaInterface.LuaDLL.toluaL_exception (L, e, o, "attempt to index isActive on a nil value");
				}
				
		}

	
		/// <summary>
		/// 设置属性对象，可以由Lua访问，如果不是静态的，调用的时候需要传自身self进来。
		/// Set the attribute object,can access with Lua, if not static, when called need to pass itself self.
		/// </summary>
		/// <param name="L"></param>
		/// <returns></returns>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_OnGetSocketBytes (System.IntPtr L)
		{
				object o = null;
				
				try {
						
						o = LuaInterface.ToLua.ToObject (L, 1);
						
						PelvaVio.LuaMsgHandler obj = (PelvaVio.LuaMsgHandler)o;
						// CheckLuaFunction runs before the store, so a value it rejects raises an
						// error and OnGetSocketBytes keeps its previous function.
						obj.OnGetSocketBytes = LuaInterface.ToLua.CheckLuaFunction (L, 2);
						return 0;
				} 
				catch (System.Exception e) {
						// Uses the same nil-index message as the getter, so a failed read and a
						// failed write on a nil handler report the same way.
						return LuaInterface.LuaDLL.toluaL_exception (L, e, o, "attempt to index OnGetSocketBytes on a nil value");
				}
				
		}

}
