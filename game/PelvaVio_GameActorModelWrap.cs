/// <summary>
/// Lua binding for PelvaVio.GameActorModel. It exposes creation, loading, attachments, rotation and a
/// set of scale, framing, angle and offset properties, plus read-only access to the model's entity
/// and riding entity.
/// </summary>
public class PelvaVio_GameActorModelWrap
{
	/// <summary>
	/// Registers each C# callback below under its Lua name on the GameActorModel class table. This
	/// must run on the LuaState before any script uses the class, and every registration has to sit
	/// between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming GameRender2DComponent as the base class lets Lua lookups that miss on this class
		// fall through to the base class's members. That base class therefore needs its own
		// registration for inherited members to resolve.
		L.BeginClass(typeof(PelvaVio.GameActorModel), typeof(PelvaVio.GameRender2DComponent), null);
		// The method callbacks read the model from stack slot 1, so scripts call them with colon
		// syntax, as in model:Load(name), which passes the model as the hidden first argument.
		L.RegFunction("Load", Load);
		L.RegFunction("LoadEntity", LoadEntity);
		L.RegFunction("AddAttach", AddAttach);
		L.RegFunction("RemoveAttach", RemoveAttach);
		L.RegFunction("SetModelRotation", SetModelRotation);
		// Scripts create instances through "New", which maps to the zero-argument constructor
		// wrapper below rather than to a method on an existing object.
		L.RegFunction("New", _CreatePelvaVio_GameActorModel);
		// Registering __tostring lets tostring(model) and print(model) in Lua produce text through
		// the library's op_ToString.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter callback for one member. Reading model.mScale in
		// Lua runs get_mScale, and assigning model.mScale = v runs set_mScale with the model in
		// slot 1 and v in slot 2.
		L.RegVar("mScale", get_mScale, set_mScale);
		L.RegVar("mRideHumanScale", get_mRideHumanScale, set_mRideHumanScale);
		L.RegVar("PlayAct", get_PlayAct, set_PlayAct);
		L.RegVar("SetRot", get_SetRot, set_SetRot);
		L.RegVar("ShowType", get_ShowType, set_ShowType);
		L.RegVar("ForbidRotate", get_ForbidRotate, set_ForbidRotate);
		L.RegVar("BodySize", get_BodySize, set_BodySize);
		L.RegVar("InitialAngle", get_InitialAngle, set_InitialAngle);
		L.RegVar("HorizontalAngle", get_HorizontalAngle, set_HorizontalAngle);
		L.RegVar("PosXOffset", get_PosXOffset, set_PosXOffset);
		L.RegVar("PosYOffset", get_PosYOffset, set_PosYOffset);
		L.RegVar("BodySizeNonWhole", get_BodySizeNonWhole, set_BodySizeNonWhole);
		L.RegVar("HalfBodySize", get_HalfBodySize, set_HalfBodySize);
		L.RegVar("HeadBodySize", get_HeadBodySize, set_HeadBodySize);
		L.RegVar("HalfInitialAngle", get_HalfInitialAngle, set_HalfInitialAngle);
		L.RegVar("HalfHorizontalAngle", get_HalfHorizontalAngle, set_HalfHorizontalAngle);
		L.RegVar("PosHalfXOffset", get_PosHalfXOffset, set_PosHalfXOffset);
		L.RegVar("PosHalfYOffset", get_PosHalfYOffset, set_PosHalfYOffset);
		// MScale and mScale are registered as separate names with separate callbacks, and so are
		// RideHumanScale and mRideHumanScale. Lua keys are case-sensitive, so each spelling
		// reaches its own C# member and nothing here ties the two together.
		L.RegVar("MScale", get_MScale, set_MScale);
		L.RegVar("RideHumanScale", get_RideHumanScale, set_RideHumanScale);
		// A null setter makes Entity and HumanRidingEntity read-only from Lua, because no callback
		// exists to run on assignment.
		L.RegVar("Entity", get_Entity, null);
		L.RegVar("HumanRidingEntity", get_HumanRidingEntity, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback of the LuaCSFunction shape. The int it
	/// returns is the number of values it left on the Lua stack as results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatePelvaVio_GameActorModel(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments on the stack, and only a call with none is
			// accepted. GameActorModel.New() gives 0, while GameActorModel:New() passes the class
			// table as self, gives 1, and falls to the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.GameActorModel obj = new PelvaVio.GameActorModel();
				// PushObject puts the new instance on the stack as userdata, and returning 1 hands
				// it to the script as the single result of New.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument count other than zero raises a Lua error with this message and
				// constructs nothing.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.GameActorModel.New");
			}
		}
		catch(System.Exception e)
		{
			// A failure inside the constructor is turned into a Lua error here, so the calling
			// script sees an error rather than an unhandled C# exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Load(System.IntPtr L)
	{
		try
		{
			// Exactly two stack values are required: the model as self and the name. A dot call
			// that omits self fails this count check, and so does one extra argument.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject checks that slot 1 holds a GameActorModel and raises an error otherwise,
			// unlike the unchecked ToObject used by the property callbacks further down.
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)LuaInterface.ToLua.CheckObject<PelvaVio.GameActorModel>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Load(arg0);
			// Load gives nothing back to Lua, and the zero tells the runtime that no results were
			// pushed.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadEntity(System.IntPtr L)
	{
		try
		{
			// This keeps the same two-slot rule as Load, but the second slot must hold an
			// MUEngine.Entity object instead of a string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)LuaInterface.ToLua.CheckObject<PelvaVio.GameActorModel>(L, 1);
			MUEngine.Entity arg0 = (MUEngine.Entity)LuaInterface.ToLua.CheckObject<MUEngine.Entity>(L, 2);
			obj.LoadEntity(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddAttach(System.IntPtr L)
	{
		try
		{
			// Three slots are required: the model and two strings. They reach AddAttach in stack
			// order, with slot 2 as the first parameter and slot 3 as the second.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)LuaInterface.ToLua.CheckObject<PelvaVio.GameActorModel>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			// The LuaEntity returned here is the type RemoveAttach takes, so a script that wants
			// to undo an attachment through that method must keep this value.
			PelvaVio.LuaEntity o = obj.AddAttach(arg0,arg1);
			LuaInterface.ToLua.PushObject(L, o);
			// One result is reported, so local e = model:AddAttach(a, b) receives whatever
			// AddAttach returned.
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveAttach(System.IntPtr L)
	{
		try
		{
			// RemoveAttach takes the model plus one LuaEntity, such as one obtained from
			// AddAttach. The wrapper only checks the types of the two slots and does not check
			// where the entity came from.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)LuaInterface.ToLua.CheckObject<PelvaVio.GameActorModel>(L, 1);
			PelvaVio.LuaEntity arg0 = (PelvaVio.LuaEntity)LuaInterface.ToLua.CheckObject<PelvaVio.LuaEntity>(L, 2);
			obj.RemoveAttach(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetModelRotation(System.IntPtr L)
	{
		try
		{
			// Three slots are required: the model and two numbers. Lua numbers are doubles, so
			// each is narrowed to float before the call; for example, 0.1 arrives as roughly
			// 0.100000001490116.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)LuaInterface.ToLua.CheckObject<PelvaVio.GameActorModel>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// Argument order is kept, with slot 2 becoming the first rotation parameter and slot 3
			// the second.
			obj.SetModelRotation(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mScale(System.IntPtr L)
	{
		// o is declared outside the try so the catch block can pass it to toluaL_exception along
		// with a member-specific message. A null o there marks the nil-receiver case.
		object o = null;

		try
		{
			// ToObject reads slot 1 without a type check. A nil self leaves o null, and the member
			// read below then throws, while an object of the wrong type fails at the cast; both
			// cases end in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float ret = obj.mScale;
			// The float is widened to a Lua number on push. A stored 0.1f therefore reads back in
			// Lua as about 0.100000001490116, not exactly 0.1.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			// The message names the member, so a script that reads mScale from a nil model gets an
			// error pointing at this property.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mScale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mRideHumanScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// This follows the same read-and-push steps as get_mScale for the mRideHumanScale
			// member, which is a separate registration from RideHumanScale further down.
			float ret = obj.mRideHumanScale;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mRideHumanScale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PlayAct(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			bool ret = obj.PlayAct;
			// Boolean members are pushed with lua_pushboolean, so scripts receive true or false
			// rather than a number.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PlayAct on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SetRot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// SetRot is read here as a boolean field. It is not the SetModelRotation method, which
			// is registered separately as a function.
			bool ret = obj.SetRot;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SetRot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ShowType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			int ret = obj.ShowType;
			// ShowType is an int and is pushed with lua_pushinteger, so the script receives a
			// whole number, for example 3 for a stored 3.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ShowType on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ForbidRotate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// ForbidRotate is pushed as a Lua boolean in the same way as PlayAct and SetRot.
			bool ret = obj.ForbidRotate;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ForbidRotate on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BodySize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// BodySize is read straight from the model. The wrapper computes nothing, so any
			// relation to HalfBodySize or HeadBodySize comes from the model class itself.
			float ret = obj.BodySize;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BodySize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_InitialAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// The angle is passed through unchanged, with no normalization in the wrapper; for
			// example, a stored 720 reads back as 720.
			float ret = obj.InitialAngle;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index InitialAngle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HorizontalAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float ret = obj.HorizontalAngle;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index HorizontalAngle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PosXOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// The X and Y offsets have separate callbacks, so a script that moves both reads or
			// assigns two properties.
			float ret = obj.PosXOffset;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PosXOffset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PosYOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float ret = obj.PosYOffset;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PosYOffset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BodySizeNonWhole(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// BodySizeNonWhole is read and pushed like BodySize, through its own member.
			float ret = obj.BodySizeNonWhole;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BodySizeNonWhole on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HalfBodySize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// HalfBodySize is a separate member from BodySize, and the getter reads it directly
			// rather than deriving it from BodySize.
			float ret = obj.HalfBodySize;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index HalfBodySize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HeadBodySize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float ret = obj.HeadBodySize;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index HeadBodySize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HalfInitialAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// The Half-prefixed angle and offset getters read their own members and do no halving
			// in this wrapper.
			float ret = obj.HalfInitialAngle;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index HalfInitialAngle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HalfHorizontalAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float ret = obj.HalfHorizontalAngle;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index HalfHorizontalAngle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PosHalfXOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float ret = obj.PosHalfXOffset;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PosHalfXOffset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PosHalfYOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float ret = obj.PosHalfYOffset;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PosHalfYOffset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// MScale is read here through its own callback, apart from get_mScale; the two may
			// hold different values as far as this code shows.
			float ret = obj.MScale;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MScale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_RideHumanScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// RideHumanScale is read and pushed as a float in the same way as mRideHumanScale.
			float ret = obj.RideHumanScale;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RideHumanScale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Entity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// The entity is pushed as userdata through PushObject. Scripts can read it but cannot
			// reassign Entity, because Register gave it no setter.
			MUEngine.MUActorEntity ret = obj.Entity;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Entity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HumanRidingEntity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// HumanRidingEntity is pushed with the type LuaMUActorEntity, unlike Entity's
			// MUEngine.MUActorEntity. Like Entity, it is read-only from Lua.
			PelvaVio.LuaMUActorEntity ret = obj.HumanRidingEntity;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index HumanRidingEntity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			// As in the getters, self in slot 1 is fetched without a type check, and the assigned
			// value sits in slot 2. For example, model.mScale = 2 arrives here as (model, 2).
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// luaL_checknumber raises a Lua error when slot 2 is not a number or a string Lua can
			// convert to one. The double is then narrowed to float, so 1e39 becomes positive
			// infinity.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.mScale = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			// The setter reports failures with the same nil-index message as its getter, so reads
			// and writes on a nil model look alike in error output.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mScale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mRideHumanScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The assignment goes to the mRideHumanScale member only; nothing in the wrapper also
			// updates RideHumanScale.
			obj.mRideHumanScale = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mRideHumanScale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_PlayAct(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// Slot 2 is read through the checking boolean call, so the assigned value is expected
			// to be a Lua boolean rather than just any truthy value.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.PlayAct = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PlayAct on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SetRot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// SetRot is assigned like PlayAct. Changing it here calls no method on the model
			// beyond the member assignment itself.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetRot = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SetRot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ShowType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// The double is cast to int, which drops the fraction toward zero: 2.9 becomes 2 and
			// -1.5 becomes -1. A value outside the int range gives an unspecified result under
			// C#'s unchecked conversion.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ShowType = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ShowType on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ForbidRotate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// ForbidRotate takes a boolean the same way. Setting it does not call SetModelRotation
			// from here.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.ForbidRotate = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ForbidRotate on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_BodySize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// The value is stored as float, so precision beyond about seven significant digits is
			// lost: 1.23456789 is stored as about 1.2345679.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.BodySize = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BodySize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_InitialAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			// The angle is assigned without range checks or wrapping, so -90, 0 and 450 all reach
			// the model as given.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.InitialAngle = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index InitialAngle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_HorizontalAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.HorizontalAngle = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index HorizontalAngle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_PosXOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Offsets are passed through as floats without clamping. A negative value such as
			// -12.5 is stored unchanged, because -12.5 is exact in float.
			obj.PosXOffset = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PosXOffset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_PosYOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.PosYOffset = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PosYOffset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_BodySizeNonWhole(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// This stores the value into BodySizeNonWhole only; BodySize and the other size
			// members are left as they were by this callback.
			obj.BodySizeNonWhole = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BodySizeNonWhole on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_HalfBodySize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// HalfBodySize is assigned directly, so a script must set it itself; this wrapper does
			// not derive it from BodySize.
			obj.HalfBodySize = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index HalfBodySize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_HeadBodySize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.HeadBodySize = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index HeadBodySize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_HalfInitialAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The Half-prefixed angle setters assign their own members with the same
			// double-to-float narrowing as the other angles.
			obj.HalfInitialAngle = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index HalfInitialAngle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_HalfHorizontalAngle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.HalfHorizontalAngle = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index HalfHorizontalAngle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_PosHalfXOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// PosHalfXOffset and PosHalfYOffset are assigned separately from PosXOffset and
			// PosYOffset.
			obj.PosHalfXOffset = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PosHalfXOffset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_PosHalfYOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.PosHalfYOffset = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PosHalfYOffset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_MScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Assigning MScale leaves mScale untouched as far as this wrapper goes; the two Lua
			// names map to two different C# members.
			obj.MScale = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MScale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_RideHumanScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PelvaVio.GameActorModel obj = (PelvaVio.GameActorModel)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// This is the last setter registered in Register. Like the others, it reports zero
			// results because a Lua assignment expects no return values.
			obj.RideHumanScale = arg0;
			return 0;
        }
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RideHumanScale on a nil value");
		}
	}
}
