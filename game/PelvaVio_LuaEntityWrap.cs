/// <summary>
/// Exposes PelvaVio.LuaEntity to Lua through the ToLua library. Register declares the class with
/// its methods and properties on a LuaState, and Lua reaches the static callbacks below only
/// through the names it registers. Each callback reads its arguments from the Lua stack, calls the
/// matching LuaEntity member and pushes any result back. Index 1 holds the entity for instance
/// methods and property accessors, and later indices hold the arguments in order. Overloads are
/// chosen by argument count, and for AddAttach also by argument types. A C# exception thrown inside
/// a callback is caught and handed back to Lua as an error instead of escaping into native code.
/// </summary>
public class PelvaVio_LuaEntityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table for LuaEntity with System.Object as its base. Every RegFunction
		// and RegVar call until EndClass attaches to this table, so any new binding must be
		// registered between the two calls.
		L.BeginClass(typeof(PelvaVio.LuaEntity), typeof(System.Object));
		L.RegFunction("Create", Create);
		L.RegFunction("Get", Get);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("Update", Update);
		L.RegFunction("LateUpdate", LateUpdate);
		L.RegFunction("SetScale", SetScale);
		L.RegFunction("Rotate", Rotate);
		L.RegFunction("AddAttach", AddAttach);
		L.RegFunction("GetAttchById", GetAttchById);
		L.RegFunction("RemoveAttach", RemoveAttach);
		L.RegFunction("Load", Load);
		L.RegFunction("Reload", Reload);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Restart", Restart);
		L.RegFunction("SetSpeed", SetSpeed);
		L.RegFunction("OriginalShader", OriginalShader);
		L.RegFunction("ApplyForce", ApplyForce);
		L.RegFunction("ApplyExplosionForce", ApplyExplosionForce);
		L.RegFunction("CalcPhysices", CalcPhysices);
		L.RegFunction("AddPhysicsForce", AddPhysicsForce);
		L.RegFunction("PlayDissolve", PlayDissolve);
		L.RegFunction("ChangeMaterialColor", ChangeMaterialColor);
		L.RegFunction("SetGray", SetGray);
		// Lua builds instances with LuaEntity.New(), which is routed to the constructor callback
		// below rather than to a member of the same name.
		L.RegFunction("New", _CreatePelvaVio_LuaEntity);
		// Binds the __tostring metamethod to the library's shared helper, so tostring(entity) in
		// Lua works without a callback in this class.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar takes a getter and a setter callback. Lua property reads call the first and
		// assignments call the second, and a null in either slot leaves that direction unbound.
		L.RegVar("curvyMove", get_curvyMove, set_curvyMove);
		L.RegVar("IsRiding", get_IsRiding, set_IsRiding);
		// No setter is bound for CSEntity, so Lua can read it but cannot assign it. ID and
		// GameObject below are bound the same way.
		L.RegVar("CSEntity", get_CSEntity, null);
		L.RegVar("ResName", get_ResName, set_ResName);
		L.RegVar("ID", get_ID, null);
		// CastShadow is the only property here with a setter but no getter, so Lua can assign it
		// but not read it back.
		L.RegVar("CastShadow", null, set_CastShadow);
		L.RegVar("GameObject", get_GameObject, null);
		L.RegVar("Layer", get_Layer, set_Layer);
		L.RegVar("Visible", get_Visible, set_Visible);
		L.RegVar("Orientation", get_Orientation, set_Orientation);
		L.RegVar("Parent", get_Parent, set_Parent);
		L.RegVar("Position", get_Position, set_Position);
		L.RegVar("Rotation", get_Rotation, set_Rotation);
		L.RegVar("Scale", get_Scale, set_Scale);
		L.RegVar("Angle", get_Angle, set_Angle);
		L.RegVar("RenderVisible", get_RenderVisible, set_RenderVisible);
		L.RegVar("Priority", get_Priority, set_Priority);
		L.RegVar("OnLoadResource", get_OnLoadResource, set_OnLoadResource);
		L.RegVar("EnablePhysics", get_EnablePhysics, set_EnablePhysics);
		L.RegVar("EnableCollid", get_EnableCollid, set_EnableCollid);
		// Closes the class table opened by BeginClass. Registrations made after this call would
		// not land on LuaEntity.
		L.EndClass();
	}

	/// <summary>
	/// Builds a LuaEntity for Lua's New call. Only the zero-argument form is accepted, so the call
	/// has to use dot syntax: LuaEntity.New() leaves 0 values on the stack, while LuaEntity:New()
	/// would pass the class table as a first argument and fail.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatePelvaVio_LuaEntity(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values Lua passed, which is the only thing this
			// constructor inspects.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With no arguments, the new object is pushed as userdata and 1 is returned, telling
			// Lua that one result is on the stack.
			if (count == 0)
			{
				PelvaVio.LuaEntity obj = new PelvaVio.LuaEntity();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any other argument count raises a Lua error that names the constructor instead
				// of creating an object.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaEntity.New");
			}
		}
		catch (System.Exception e)
		{
			// The returned int is the result of handing the exception to the library, which
			// reports it to Lua as a Lua error. The same catch pattern appears in every method
			// callback below.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static factory. It takes one engine Entity at index 1 and pushes the LuaEntity returned by
	/// LuaEntity.Create as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Create(System.IntPtr L)
	{
		try
		{
			// Rejects calls whose argument count is not exactly 1. Because this method is static,
			// a Lua call such as LuaEntity.Create(e) supplies exactly that one value.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that the value at index 1 is an MUEngine.Entity and raises a
			// Lua error otherwise, so Create is never reached with a value of the wrong type.
			MUEngine.Entity arg0 = (MUEngine.Entity)LuaInterface.ToLua.CheckObject<MUEngine.Entity>(L, 1);
			PelvaVio.LuaEntity o = PelvaVio.LuaEntity.Create(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument handling as Create, but the result comes from the static LuaEntity.Get for the
	/// given engine Entity.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Get(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			MUEngine.Entity arg0 = (MUEngine.Entity)LuaInterface.ToLua.CheckObject<MUEngine.Entity>(L, 1);
			PelvaVio.LuaEntity o = PelvaVio.LuaEntity.Get(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls Destroy on the entity. The count of 1 is the entity itself, so Lua must call
	/// entity:Destroy(): the colon form passes 1 value and the dot form without self passes 0 and
	/// fails.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Destroy(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			obj.Destroy();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards a per-frame Update call from Lua to the entity. The only argument is self, which
	/// CheckObject requires to be a LuaEntity.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			obj.Update();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards LateUpdate in the same way as Update. Nothing is pushed, so the call returns 0
	/// results to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LateUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			obj.LateUpdate();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Sets the scale from three separate numbers rather than from a vector. Four stack values are
	/// required: self plus x, y and z.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetScale(System.IntPtr L)
	{
		try
		{
			// entity:SetScale(1, 2, 1) leaves 4 values on the stack and passes. Omitting one
			// number gives 3 and raises a Lua error before any conversion.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			// luaL_checknumber raises a Lua error when the value is not a number. The double it
			// returns is narrowed to float, so precision beyond float range is lost.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.SetScale(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Rotates the entity by a vector read from index 2 and a number read from index 3. Exactly
	/// self plus those two values must be passed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Rotate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			// The vector is read with ToVector3, not a Check call, unlike the number at index 3
			// which goes through luaL_checknumber.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.Rotate(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dispatches to one of four AddAttach overloads. The first argument is either a string or a
	/// LuaEntity, and the second is either a string or a Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddAttach(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CheckTypes tests indices 2 and 3 together against the listed types. The branches are
			// tried in order, so when the values could satisfy more than one pair, the earlier
			// branch wins.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<System.String, System.String>(L, 2))
			{
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				// The two string-first forms return a LuaEntity, which is pushed as the single
				// result.
				PelvaVio.LuaEntity o = obj.AddAttach(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<System.String, UnityEngine.Transform>(L, 2))
			{
				// Same as the first branch except that index 3 is read as a Transform via
				// ToObject, which casts without a further check because CheckTypes has already
				// matched it.
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 3);
				PelvaVio.LuaEntity o = obj.AddAttach(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<PelvaVio.LuaEntity, System.String>(L, 2))
			{
				// The LuaEntity-first forms attach an existing entity instead of naming one with a
				// string.
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				PelvaVio.LuaEntity arg0 = (PelvaVio.LuaEntity)LuaInterface.ToLua.ToObject(L, 2);
				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				// This overload returns nothing, so the callback returns 0 and a Lua caller
				// receives no value, unlike the string-first branches above.
				obj.AddAttach(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<PelvaVio.LuaEntity, UnityEngine.Transform>(L, 2))
			{
				// LuaEntity plus Transform form. Like the previous branch, it pushes no result.
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				PelvaVio.LuaEntity arg0 = (PelvaVio.LuaEntity)LuaInterface.ToLua.ToObject(L, 2);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.ToObject(L, 3);
				obj.AddAttach(arg0, arg1);
				return 0;
			}
			else
			{
				// Reached for any count other than 3, or when neither of the four type pairs
				// matches. The error names the method so the Lua trace points here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaEntity.AddAttach");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Looks up an attached entity by a numeric id and pushes the LuaEntity that GetAttchById
	/// returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAttchById(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			// The Lua number is truncated toward zero when cast to int, so an id of 3.9 is looked
			// up as 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			PelvaVio.LuaEntity o = obj.GetAttchById(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses the RemoveAttach overload by argument count alone. Two values mean self plus the
	/// entity to remove, and three add a boolean flag.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveAttach(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Both branches check index 2 with CheckObject, so the entity to remove must be a
			// LuaEntity.
			if (count == 2)
			{
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				PelvaVio.LuaEntity arg0 = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 2);
				obj.RemoveAttach(arg0);
				return 0;
			}
			else if (count == 3)
			{
				// The three-argument form forwards the extra boolean to the two-parameter overload
				// of RemoveAttach.
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				PelvaVio.LuaEntity arg0 = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 2);
				// luaL_checkboolean raises a Lua error when index 3 is not a boolean.
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.RemoveAttach(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaEntity.RemoveAttach");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls Load on the entity with no extra arguments. Only self may be passed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Load(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			obj.Load();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls Reload. Argument handling is the same as for Load.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Reload(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			obj.Reload();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls Pause. Only self is accepted, and nothing is returned to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Pause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			obj.Pause();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls Restart. Only self is accepted, and nothing is returned to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Restart(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			obj.Restart();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes one number to SetSpeed, narrowed from Lua's double to float. Exactly self plus that
	/// number must be supplied.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpeed(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetSpeed(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls OriginalShader on the entity. Only self is accepted.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OriginalShader(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			obj.OriginalShader();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ApplyForce accepts three, four or five arguments after self, and the C# overload is picked
	/// purely from the stack count.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ApplyForce(System.IntPtr L)
	{
		try
		{
			// The count includes self. entity:ApplyForce(a, b, v) gives 4, and each optional
			// trailing number adds one, up to 6.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
				obj.ApplyForce(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				// The five-value form is the four-value form plus one more number at index 5,
				// passed to the next overload.
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.ApplyForce(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				// Six values add a second trailing number at index 6.
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				float arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				obj.ApplyForce(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// Counts outside 4 to 6 fall through to this error, so extra trailing arguments
				// are rejected, not ignored.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaEntity.ApplyForce");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Like ApplyForce, dispatches on stack count alone, here accepting 5, 6 or 7 values. The
	/// vector argument sits at index 3, after one leading number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ApplyExplosionForce(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// The vector is read with ToVector3 while every other argument in these branches
				// goes through luaL_checknumber.
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.ApplyExplosionForce(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				float arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				obj.ApplyExplosionForce(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				float arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				float arg5 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				obj.ApplyExplosionForce(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaEntity.ApplyExplosionForce");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls CalcPhysices on the entity. Only self is accepted.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CalcPhysices(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			obj.CalcPhysices();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four overloads of AddPhysicsForce, selected by stack counts 7 through 10. Indices 2 to 7
	/// keep the same types in every branch, and each higher count appends one more float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddPhysicsForce(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 7)
			{
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				// Indices 6 and 7 are cast to int, truncating toward zero: 2.7 becomes 2 and -2.7
				// becomes -2. Values beyond the int range have no defined result in an unchecked
				// cast.
				int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				obj.AddPhysicsForce(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 8)
			{
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				// With 8 values, the extra float at index 8 selects the seven-parameter overload.
				float arg6 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				obj.AddPhysicsForce(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else if (count == 9)
			{
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				float arg6 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				float arg7 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
				obj.AddPhysicsForce(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			else if (count == 10)
			{
				PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				float arg6 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
				float arg7 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 9);
				float arg8 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 10);
				obj.AddPhysicsForce(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				return 0;
			}
			else
			{
				// Raised for any count below 7 or above 10.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaEntity.AddPhysicsForce");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls PlayDissolve. Only self is accepted.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayDissolve(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			obj.PlayDissolve();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a string and a number to ChangeMaterialColor. Exactly three stack values are
	/// required.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeMaterialColor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			// CheckString reads index 2 as a string and raises a Lua error when the value is not
			// acceptable as one.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.ChangeMaterialColor(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls SetGray. Only self is accepted, and nothing is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetGray(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 1);
			obj.SetGray();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Property getter for curvyMove. It reads the entity from index 1 and pushes the AutoCurvyMove
	/// value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_curvyMove(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to the error handler, together
		// with a message for the case where the target was nil.
		object o = null;

		try
		{
			// ToObject reads index 1 without a type check. The cast on the next line throws if the
			// value is not a LuaEntity, and a nil target leads to a null dereference, both ending
			// in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			AutoCurvyMove ret = obj.curvyMove;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// Passing o and the nil-index message lets the library report an indexing error on a
			// nil value instead of a bare C# exception. Every getter and setter below repeats this
			// pattern with its own property name.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index curvyMove on a nil value");
		}
	}

	/// <summary>
	/// Getter for IsRiding, pushed as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsRiding(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			bool ret = obj.IsRiding;
			// lua_pushboolean stores the C# bool as a native Lua boolean, so Lua sees true or
			// false rather than userdata.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsRiding on a nil value");
		}
	}

	/// <summary>
	/// Getter for the read-only CSEntity property, which returns the engine-side Entity wrapped by
	/// this LuaEntity.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CSEntity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			MUEngine.Entity ret = obj.CSEntity;
			// The engine Entity is pushed with PushObject, the same call Create and Get use for
			// their results.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CSEntity on a nil value");
		}
	}

	/// <summary>
	/// Getter for ResName. It pushes the C# string as a Lua string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ResName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			string ret = obj.ResName;
			// lua_pushstring converts the C# string into a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ResName on a nil value");
		}
	}

	/// <summary>
	/// Getter for the read-only ID, pushed as a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			int ret = obj.ID;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ID on a nil value");
		}
	}

	/// <summary>
	/// Getter for the read-only GameObject property.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_GameObject(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			UnityEngine.GameObject ret = obj.GameObject;
			// UnityEngine.GameObject is a sealed type, so the sealed push variant is used and no
			// derived runtime type needs to be looked up.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index GameObject on a nil value");
		}
	}

	/// <summary>
	/// Getter for Layer, pushed as an integer. The matching setter truncates fractional input.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Layer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			int ret = obj.Layer;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Layer on a nil value");
		}
	}

	/// <summary>
	/// Getter for Visible, pushed as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Visible(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			bool ret = obj.Visible;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Visible on a nil value");
		}
	}

	/// <summary>
	/// Getter for Orientation. It pushes a Vector3, so Lua gets a vector value rather than three
	/// numbers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Orientation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			UnityEngine.Vector3 ret = obj.Orientation;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Orientation on a nil value");
		}
	}

	/// <summary>
	/// Getter for Parent, pushed as a Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Parent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			UnityEngine.Transform ret = obj.Parent;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Parent on a nil value");
		}
	}

	/// <summary>
	/// Getter for Position, pushed as a Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			UnityEngine.Vector3 ret = obj.Position;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Position on a nil value");
		}
	}

	/// <summary>
	/// Getter for Rotation. It pushes a Quaternion, in contrast to the Vector3 that Orientation
	/// returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Rotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			UnityEngine.Quaternion ret = obj.Rotation;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Rotation on a nil value");
		}
	}

	/// <summary>
	/// Getter for Scale as a single Vector3. SetScale above takes the same three components as
	/// separate numbers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Scale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			UnityEngine.Vector3 ret = obj.Scale;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Scale on a nil value");
		}
	}

	/// <summary>
	/// Getter for Angle. The float is widened to a Lua number, which loses nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Angle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			float ret = obj.Angle;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Angle on a nil value");
		}
	}

	/// <summary>
	/// Getter for RenderVisible, which is separate from Visible and also pushed as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_RenderVisible(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			bool ret = obj.RenderVisible;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RenderVisible on a nil value");
		}
	}

	/// <summary>
	/// Getter for Priority, pushed as a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Priority(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			int ret = obj.Priority;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Priority on a nil value");
		}
	}

	/// <summary>
	/// Getter for OnLoadResource, which pushes the System.Action currently stored on the entity.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnLoadResource(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			// The delegate is pushed with the general Push overload, so Lua gets whatever the
			// library produces for an Action value.
			System.Action ret = obj.OnLoadResource;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLoadResource on a nil value");
		}
	}

	/// <summary>
	/// Getter for EnablePhysics, pushed as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EnablePhysics(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			bool ret = obj.EnablePhysics;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EnablePhysics on a nil value");
		}
	}

	/// <summary>
	/// Getter for EnableCollid, pushed as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EnableCollid(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			bool ret = obj.EnableCollid;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EnableCollid on a nil value");
		}
	}

	/// <summary>
	/// Property setter for curvyMove. The entity is at index 1 and the new value at index 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_curvyMove(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			// Unlike the entity at index 1, the assigned value goes through CheckObject, which
			// raises a Lua error when it is not an AutoCurvyMove.
			AutoCurvyMove arg0 = (AutoCurvyMove)LuaInterface.ToLua.CheckObject<AutoCurvyMove>(L, 2);
			obj.curvyMove = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index curvyMove on a nil value");
		}
	}

	/// <summary>
	/// Setter for IsRiding. luaL_checkboolean requires an actual boolean at index 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsRiding(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			// A non-boolean value raises a Lua error here before the property is touched.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsRiding = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsRiding on a nil value");
		}
	}

	/// <summary>
	/// Setter for ResName. It reads the new name with CheckString.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ResName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			// The string is validated before assignment, so a failed check leaves ResName
			// unchanged.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.ResName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ResName on a nil value");
		}
	}

	/// <summary>
	/// Setter for the write-only CastShadow property, which takes an MUEngine.ShadowLevel.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_CastShadow(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			// The non-generic CheckObject overload is given the ShadowLevel type explicitly, and
			// its result is cast to that enum.
			MUEngine.ShadowLevel arg0 = (MUEngine.ShadowLevel)LuaInterface.ToLua.CheckObject(L, 2, typeof(MUEngine.ShadowLevel));
			obj.CastShadow = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CastShadow on a nil value");
		}
	}

	/// <summary>
	/// Setter for Layer. The number is truncated to int before assignment, so 8.6 sets layer 8.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Layer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Layer = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Layer on a nil value");
		}
	}

	/// <summary>
	/// Setter for Visible. It requires a boolean at index 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Visible(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.Visible = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Visible on a nil value");
		}
	}

	/// <summary>
	/// Setter for Orientation. It reads a Vector3 from index 2 with ToVector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Orientation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.Orientation = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Orientation on a nil value");
		}
	}

	/// <summary>
	/// Setter for Parent. CheckObject requires index 2 to hold a Transform.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Parent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			// The Transform is checked before assignment, so a wrong type leaves Parent as it was.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.Parent = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Parent on a nil value");
		}
	}

	/// <summary>
	/// Setter for Position. It reads a Vector3 from index 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.Position = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Position on a nil value");
		}
	}

	/// <summary>
	/// Setter for Rotation. It reads a Quaternion rather than a Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Rotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			// ToQuaternion converts the Lua value at index 2 to a UnityEngine.Quaternion.
			UnityEngine.Quaternion arg0 = LuaInterface.ToLua.ToQuaternion(L, 2);
			obj.Rotation = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Rotation on a nil value");
		}
	}

	/// <summary>
	/// Setter for Scale as one Vector3. SetScale above sets the same three components as separate
	/// numbers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Scale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.Scale = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Scale on a nil value");
		}
	}

	/// <summary>
	/// Setter for Angle. The Lua number is narrowed to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Angle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Angle = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Angle on a nil value");
		}
	}

	/// <summary>
	/// Setter for RenderVisible. It requires a boolean at index 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_RenderVisible(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.RenderVisible = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RenderVisible on a nil value");
		}
	}

	/// <summary>
	/// Setter for Priority. The number is truncated to int, so 2.9 becomes 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Priority(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Priority = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Priority on a nil value");
		}
	}

	/// <summary>
	/// Setter for OnLoadResource. It replaces the stored callback with a delegate built from the
	/// value at index 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnLoadResource(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			// CheckDelegate turns the Lua value at index 2 into a System.Action, which lets a Lua
			// function be stored as the C# callback.
			System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
			obj.OnLoadResource = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLoadResource on a nil value");
		}
	}

	/// <summary>
	/// Setter for EnablePhysics. It requires a boolean at index 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_EnablePhysics(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.EnablePhysics = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EnablePhysics on a nil value");
		}
	}

	/// <summary>
	/// Setter for EnableCollid. It requires a boolean at index 2 and returns no values to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_EnableCollid(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.LuaEntity obj = (PelvaVio.LuaEntity)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.EnableCollid = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EnableCollid on a nil value");
		}
	}
}
