/*
 * Exposes LuaMUCamera to Lua scripts through the tolua binding layer. Register declares the class,
 * its methods and its properties on a LuaState, and each entry points at one of the static
 * callbacks below. Each callback reads its arguments from the Lua stack by position, with slot 1
 * holding the camera for instance members. It converts them to C# types, forwards them to the
 * matching LuaMUCamera member and pushes any result back. Methods with optional arguments pick a
 * branch from the stack size and fill the rest with fixed defaults, and every callback hands
 * exceptions to toluaL_exception so they surface as Lua errors.
 */
using System;
using LuaInterface;
using MUEngine;
using PelvaVio;

/// <summary>
/// Holds only static members and keeps no state of its own. Every callback works on the LuaState
/// pointer it is given and on the LuaMUCamera found in slot 1 of that state's stack.
/// </summary>
public class PelvaVio_LuaMUCameraWrap
{
	/// <summary>
	/// Must run on a LuaState before scripts use LuaMUCamera there. Every RegFunction and RegVar
	/// call sits between BeginClass and EndClass, which open and close the class being described,
	/// so any new registration has to stay inside that pair.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Declares the Lua-side class for LuaMUCamera, with object given as its base type.
		L.BeginClass(typeof(LuaMUCamera), typeof(object), null);
		L.RegFunction("Create", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.Create));
		L.RegFunction("CacheValue", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.CacheValue));
		L.RegFunction("CacheValueOffset", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.CacheValueOffset));
		L.RegFunction("ChangeLookAt", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.ChangeLookAt));
		L.RegFunction("DisableMoveCameras", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.DisableMoveCameras));
		L.RegFunction("InterruptSmooth", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.InterruptSmooth));
		L.RegFunction("LookAt", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.LookAt));
		L.RegFunction("PlayIntroAnimation", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.PlayIntroAnimation));
		L.RegFunction("ResetToDefault", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.ResetToDefault));
		L.RegFunction("EnterZoom", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.EnterZoom));
		L.RegFunction("ForceSetEnterSceneParam", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.ForceSetEnterSceneParam));
		L.RegFunction("SetShift", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.SetShift));
		L.RegFunction("Shake", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.Shake));
		L.RegFunction("SmoothAngle", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.SmoothAngle));
		L.RegFunction("SmoothOffset", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.SmoothOffset));
		L.RegFunction("SmoothRadius", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.SmoothRadius));
		L.RegFunction("SmoothY", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.SmoothY));
		L.RegFunction("RevertCameraParam", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.RevertCameraParam));
		L.RegFunction("SetCameraParam", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.SetCameraParam));
		L.RegFunction("BeginCameraFollow", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.BeginCameraFollow));
		L.RegFunction("EndCameraFollow", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.EndCameraFollow));
		L.RegFunction("EnableUpdate", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.EnableUpdate));
		L.RegFunction("SetCameraToStage", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.SetCameraToStage));
		// Scripts construct through LuaMUCamera.New(), which maps to _CreatePelvaVio_LuaMUCamera
		// and takes no arguments. The Create entry registered above is a separate factory that
		// needs an MUCameraX.
		L.RegFunction("New", new LuaCSFunction(PelvaVio_LuaMUCameraWrap._CreatePelvaVio_LuaMUCamera));
		// Lets Lua's tostring() print a camera object through ToLua's shared op_ToString helper.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar takes a getter and then a setter. Angle has both, so scripts can read cam.Angle
		// and also assign to it.
		L.RegVar("Angle", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.get_Angle), new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_Angle));
		// The getter is null, so AngleV has no read callback registered and scripts can only
		// assign it through this binding. OffsetSmooth, YOffset and EnableLutify are registered
		// the same way.
		L.RegVar("AngleV", null, new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_AngleV));
		L.RegVar("Camera", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.get_Camera), new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_Camera));
		L.RegVar("Far", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.get_Far), new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_Far));
		L.RegVar("Fov", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.get_Fov), new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_Fov));
		L.RegVar("IsSmooth", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.get_IsSmooth), new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_IsSmooth));
		L.RegVar("LookAtOffset", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.get_LookAtOffset), new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_LookAtOffset));
		// The setter is null, so LookAtTarget can be read but not assigned here. Scripts change
		// the target through LookAt or ChangeLookAt instead.
		L.RegVar("LookAtTarget", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.get_LookAtTarget), null);
		L.RegVar("Near", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.get_Near), new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_Near));
		L.RegVar("Offset", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.get_Offset), new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_Offset));
		L.RegVar("OffsetSmooth", null, new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_OffsetSmooth));
		L.RegVar("OnMainCameraReseted", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.get_OnMainCameraReseted), new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_OnMainCameraReseted));
		L.RegVar("Position", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.get_Position), new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_Position));
		L.RegVar("Radius", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.get_Radius), new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_Radius));
		L.RegVar("Y", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.get_Y), new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_Y));
		L.RegVar("YOffset", null, new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_YOffset));
		L.RegVar("EnableControl", new LuaCSFunction(PelvaVio_LuaMUCameraWrap.get_EnableControl), new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_EnableControl));
		L.RegVar("EnableLutify", null, new LuaCSFunction(PelvaVio_LuaMUCameraWrap.set_EnableLutify));
		// Closes the class description, and nothing registered after this call belongs to
		// LuaMUCamera.
		L.EndClass();
	}
	/// <summary>
	/// MonoPInvokeCallback marks this static method as a callback that native Lua code may invoke
	/// through the LuaCSFunction delegate, which ahead-of-time builds need for every function
	/// handed to Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePelvaVio_LuaMUCamera(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of values on the stack, which equals the argument count.
			// A call written as LuaMUCamera:New() passes the class table as a hidden first
			// argument, so the count is 1 and the call is rejected.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				LuaMUCamera o = new LuaMUCamera();
				// Pushing one object and returning 1 tells Lua that the call produced exactly one
				// result.
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				// Any count other than zero is rejected with a message that names the constructor.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaMUCamera.New");
			}
		}
		catch (Exception e)
		{
			// Turns the C# exception into a Lua error, so the exception never escapes from a
			// method that native code called.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Create(IntPtr L)
	{
		int result;
		try
		{
			// Requires exactly one value, the MUCameraX. A colon call on the class passes an extra
			// self value, which makes the count 2, so that call fails here.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error when slot 1 is not of the expected type. This
			// happens before any camera method runs, so a bad call leaves the camera untouched.
			MUCameraX camera = (MUCameraX)ToLua.CheckObject<MUCameraX>(L, 1);
			// The static factory builds the LuaMUCamera, and the result is pushed as the single
			// return value.
			LuaMUCamera o = LuaMUCamera.Create(camera);
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CacheValue(IntPtr L)
	{
		int result;
		try
		{
			// Radius, y and angle are read in this fixed order after the receiver.
			ToLua.CheckArgsCount(L, 4);
			// Scripts supply slot 1 by calling cam:CacheValue(r, y, a). A dot call that leaves out
			// the receiver gives only three values and fails the count check above.
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			// luaL_checknumber returns a double, and the cast to float keeps only about seven
			// significant digits.
			float radius = (float)LuaDLL.luaL_checknumber(L, 2);
			float y = (float)LuaDLL.luaL_checknumber(L, 3);
			float angle = (float)LuaDLL.luaL_checknumber(L, 4);
			luaMUCamera.CacheValue(radius, y, angle);
			// Returning 0 means no values are pushed back, so the call evaluates to nothing in
			// Lua.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CacheValueOffset(IntPtr L)
	{
		int result;
		try
		{
			// Needs exactly the receiver and one vector argument.
			ToLua.CheckArgsCount(L, 2);
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			// Slot 2 goes through ToLua's Vector3 conversion rather than the numeric check that is
			// used for the float arguments elsewhere.
			UnityEngine.Vector3 offset = ToLua.ToVector3(L, 2);
			luaMUCamera.CacheValueOffset(offset);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeLookAt(IntPtr L)
	{
		int result;
		try
		{
			// Branches on the argument count. Two values mean receiver and entity, and three add a
			// speed. Any other count raises an error.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
				// Slot 2 must hold a LuaEntity. CheckObject raises a Lua error for any other type,
				// and that happens before the camera method runs.
				LuaEntity entity = (LuaEntity)ToLua.CheckObject<LuaEntity>(L, 2);
				// Without an explicit speed, 0.5 is passed as the speed.
				luaMUCamera.ChangeLookAt(entity, 0.5f);
				result = 0;
			}
			else if (count == 3)
			{
				LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
				LuaEntity entity = (LuaEntity)ToLua.CheckObject<LuaEntity>(L, 2);
				// For example, cam:ChangeLookAt(e, 1.5) reaches this branch and passes a speed of
				// 1.5 instead of the default.
				float speed = (float)LuaDLL.luaL_checknumber(L, 3);
				luaMUCamera.ChangeLookAt(entity, speed);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUCamera.ChangeLookAt");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DisableMoveCameras(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the receiver. Any extra argument makes CheckArgsCount fail, and then the
			// camera method is never called.
			ToLua.CheckArgsCount(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			luaMUCamera.DisableMoveCameras();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InterruptSmooth(IntPtr L)
	{
		int result;
		try
		{
			// Follows the same receiver-only rule as DisableMoveCameras.
			ToLua.CheckArgsCount(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			luaMUCamera.InterruptSmooth();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LookAt(IntPtr L)
	{
		int result;
		try
		{
			// Only the count chooses the branch, never the type in slot 2. Two values select the
			// entity form and three select the position-and-up form, so cam:LookAt(v) with a
			// vector is read as an entity and fails CheckObject.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
				LuaEntity entity = (LuaEntity)ToLua.CheckObject<LuaEntity>(L, 2);
				// Forwards to the LuaEntity form of LookAt.
				luaMUCamera.LookAt(entity);
				result = 0;
			}
			else if (count == 3)
			{
				LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
				// The same two-slot or three-slot rule as ChangeLookAt applies. A position and
				// up vector can only be given together.
				UnityEngine.Vector3 pos = ToLua.ToVector3(L, 2);
				UnityEngine.Vector3 up = ToLua.ToVector3(L, 3);
				luaMUCamera.LookAt(pos, up);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUCamera.LookAt");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayIntroAnimation(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the receiver, and extra arguments are rejected by the count check.
			ToLua.CheckArgsCount(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			luaMUCamera.PlayIntroAnimation();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetToDefault(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the receiver. The call forwards straight to ResetToDefault with no
			// arguments of its own.
			ToLua.CheckArgsCount(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			luaMUCamera.ResetToDefault();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnterZoom(IntPtr L)
	{
		int result;
		try
		{
			// Accepts two or three values and raises an error for any other count. For example,
			// cam:EnterZoom(0.3) calls EnterZoom(0.3, 2), while cam:EnterZoom(0.3, 5) calls
			// EnterZoom(0.3, 5).
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
				float time = (float)LuaDLL.luaL_checknumber(L, 2);
				// With only a time, the second argument to EnterZoom, dis, is 2. Pass a third value
				// to override it.
				luaMUCamera.EnterZoom(time, 2f);
				result = 0;
			}
			else if (count == 3)
			{
				LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
				float time = (float)LuaDLL.luaL_checknumber(L, 2);
				float dis = (float)LuaDLL.luaL_checknumber(L, 3);
				luaMUCamera.EnterZoom(time, dis);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUCamera.EnterZoom");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ForceSetEnterSceneParam(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			// Both flags are read with luaL_checkboolean in the fixed order isBattle, then
			// isSmooth, and both are required by the count of three.
			bool isBattle = LuaDLL.luaL_checkboolean(L, 2);
			bool isSmooth = LuaDLL.luaL_checkboolean(L, 3);
			luaMUCamera.ForceSetEnterSceneParam(isBattle, isSmooth);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetShift(IntPtr L)
	{
		int result;
		try
		{
			// Takes radius, y and angle in the same order as CacheValue, and all three are
			// required.
			ToLua.CheckArgsCount(L, 4);
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			float radius = (float)LuaDLL.luaL_checknumber(L, 2);
			float y = (float)LuaDLL.luaL_checknumber(L, 3);
			float angle = (float)LuaDLL.luaL_checknumber(L, 4);
			luaMUCamera.SetShift(radius, y, angle);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Shake(IntPtr L)
	{
		int result;
		try
		{
			// Arguments are read in order: force, spring, attenuation, then existTime.
			// All five slots are required.
			ToLua.CheckArgsCount(L, 5);
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			float force = (float)LuaDLL.luaL_checknumber(L, 2);
			float spring = (float)LuaDLL.luaL_checknumber(L, 3);
			float attenuation = (float)LuaDLL.luaL_checknumber(L, 4);
			float existTime = (float)LuaDLL.luaL_checknumber(L, 5);
			// The four numbers are cast to float and forwarded unchanged, so this method does not
			// filter zero or negative durations.
			luaMUCamera.Shake(force, spring, attenuation, existTime);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SmoothAngle(IntPtr L)
	{
		int result;
		try
		{
			// Value, begin and time are all required. No form of this call starts from the current
			// angle.
			ToLua.CheckArgsCount(L, 4);
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			float value = (float)LuaDLL.luaL_checknumber(L, 2);
			float begin = (float)LuaDLL.luaL_checknumber(L, 3);
			float time = (float)LuaDLL.luaL_checknumber(L, 4);
			luaMUCamera.SmoothAngle(value, begin, time);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SmoothOffset(IntPtr L)
	{
		int result;
		try
		{
			// Requires exactly four values: the receiver, two vectors and one number.
			ToLua.CheckArgsCount(L, 4);
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			// Both endpoints, value and begin, are vectors, and time is a number.
			UnityEngine.Vector3 value = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 begin = ToLua.ToVector3(L, 3);
			float time = (float)LuaDLL.luaL_checknumber(L, 4);
			luaMUCamera.SmoothOffset(value, begin, time);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SmoothRadius(IntPtr L)
	{
		int result;
		try
		{
			// Uses the same value, begin and time layout as SmoothAngle, and all four slots are
			// required.
			ToLua.CheckArgsCount(L, 4);
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			float value = (float)LuaDLL.luaL_checknumber(L, 2);
			float begin = (float)LuaDLL.luaL_checknumber(L, 3);
			float time = (float)LuaDLL.luaL_checknumber(L, 4);
			luaMUCamera.SmoothRadius(value, begin, time);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SmoothY(IntPtr L)
	{
		int result;
		try
		{
			// Uses the same value, begin and time layout as SmoothAngle and SmoothRadius, and all
			// four slots are required.
			ToLua.CheckArgsCount(L, 4);
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			float value = (float)LuaDLL.luaL_checknumber(L, 2);
			float begin = (float)LuaDLL.luaL_checknumber(L, 3);
			float time = (float)LuaDLL.luaL_checknumber(L, 4);
			luaMUCamera.SmoothY(value, begin, time);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RevertCameraParam(IntPtr L)
	{
		int result;
		try
		{
			// Takes the receiver plus one number.
			ToLua.CheckArgsCount(L, 2);
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			// smoothTime is read as a float and passed through without range checks.
			float smoothTime = (float)LuaDLL.luaL_checknumber(L, 2);
			luaMUCamera.RevertCameraParam(smoothTime);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCameraParam(IntPtr L)
	{
		int result;
		try
		{
			// All nine slots are required and are read strictly by position. Slot 5 is a vector
			// and every other value is a number. Swapping effectiveTime and revertTime, or
			// acceleration and smoothTime, is not detected here.
			ToLua.CheckArgsCount(L, 9);
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			float camX = (float)LuaDLL.luaL_checknumber(L, 2);
			float camY = (float)LuaDLL.luaL_checknumber(L, 3);
			float distance = (float)LuaDLL.luaL_checknumber(L, 4);
			// The offset goes through ToVector3, so it must arrive as one vector value. A script
			// that passes three loose numbers shifts every later argument and breaks the count of
			// nine.
			UnityEngine.Vector3 offset = ToLua.ToVector3(L, 5);
			float acceleration = (float)LuaDLL.luaL_checknumber(L, 6);
			// smoothTime is passed through unchanged. This wrapper gives it no meaning.
			float smoothTime = (float)LuaDLL.luaL_checknumber(L, 7);
			float effectiveTime = (float)LuaDLL.luaL_checknumber(L, 8);
			float revertTime = (float)LuaDLL.luaL_checknumber(L, 9);
			luaMUCamera.SetCameraParam(camX, camY, distance, offset, acceleration, smoothTime, effectiveTime, revertTime);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BeginCameraFollow(IntPtr L)
	{
		int result;
		try
		{
			// Has a branch for each count from 1 to 5. The count includes the receiver, so five
			// values mean four explicit numbers, and zero values or six and more raise an error.
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
				// Defaults for BeginCameraFollow are camX 25, camY 0, distance 14 and followSpeed
				// 2. Each extra argument replaces the next default in that order. A camY
				// therefore cannot be given without a camX. For example,
				// cam:BeginCameraFollow(30) follows at 30, 0, 14, 2.
				luaMUCamera.BeginCameraFollow(25f, 0f, 14f, 2f);
				result = 0;
			}
			else if (count == 2)
			{
				LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
				float camX = (float)LuaDLL.luaL_checknumber(L, 2);
				luaMUCamera.BeginCameraFollow(camX, 0f, 14f, 2f);
				result = 0;
			}
			else if (count == 3)
			{
				LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
				float camX = (float)LuaDLL.luaL_checknumber(L, 2);
				float camY = (float)LuaDLL.luaL_checknumber(L, 3);
				// For example, cam:BeginCameraFollow(30, 5) gives a count of 3 and follows at 30,
				// 5, 14, 2.
				luaMUCamera.BeginCameraFollow(camX, camY, 14f, 2f);
				result = 0;
			}
			else if (count == 4)
			{
				LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
				float camX = (float)LuaDLL.luaL_checknumber(L, 2);
				float camY = (float)LuaDLL.luaL_checknumber(L, 3);
				float distance = (float)LuaDLL.luaL_checknumber(L, 4);
				// Only followSpeed falls back to its default of 2 in this branch.
				luaMUCamera.BeginCameraFollow(camX, camY, distance, 2f);
				result = 0;
			}
			else if (count == 5)
			{
				LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
				float camX = (float)LuaDLL.luaL_checknumber(L, 2);
				float camY = (float)LuaDLL.luaL_checknumber(L, 3);
				float distance = (float)LuaDLL.luaL_checknumber(L, 4);
				// Slot 5 is followSpeed, a single number, not the look-at offset that the
				// LookAtOffset property reads and writes.
				float followSpeed = (float)LuaDLL.luaL_checknumber(L, 5);
				luaMUCamera.BeginCameraFollow(camX, camY, distance, followSpeed);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUCamera.BeginCameraFollow");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EndCameraFollow(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the receiver and ends the follow begun by BeginCameraFollow. No arguments
			// from the begin call are needed here.
			ToLua.CheckArgsCount(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
			luaMUCamera.EndCameraFollow();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableUpdate(IntPtr L)
	{
		int result;
		try
		{
			// Two values call EnableUpdate(enable, 1). A third value replaces the smoothing time
			// of 1, so cam:EnableUpdate(true, 0.2) passes 0.2. Other counts raise an error.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
				bool enable = LuaDLL.luaL_checkboolean(L, 2);
				luaMUCamera.EnableUpdate(enable, 1f);
				result = 0;
			}
			else if (count == 3)
			{
				LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
				bool enable = LuaDLL.luaL_checkboolean(L, 2);
				float smoothTime = (float)LuaDLL.luaL_checknumber(L, 3);
				luaMUCamera.EnableUpdate(enable, smoothTime);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUCamera.EnableUpdate");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCameraToStage(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
				// The cast truncates toward zero, so a fractional stage value is not rounded. For
				// example, 2.7 selects stage 2 and -1.5 is passed as -1.
				int stage = (int)LuaDLL.luaL_checknumber(L, 2);
				// A two-argument call always runs with smooth set to true. Pass false
				// explicitly to move the camera to the stage at once.
				luaMUCamera.SetCameraToStage(stage, true);
				result = 0;
			}
			else if (count == 3)
			{
				LuaMUCamera luaMUCamera = (LuaMUCamera)ToLua.CheckObject<LuaMUCamera>(L, 1);
				// Uses the same truncating conversion as the two-argument branch, so
				// cam:SetCameraToStage(3.9, false) selects stage 3 with smooth set to false.
				int stage = (int)LuaDLL.luaL_checknumber(L, 2);
				bool smooth = LuaDLL.luaL_checkboolean(L, 3);
				luaMUCamera.SetCameraToStage(stage, smooth);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUCamera.SetCameraToStage");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Angle(IntPtr L)
	{
		// obj is declared outside the try so that the catch can pass whatever slot 1 held to
		// toluaL_exception with the nil-index message. It stays null if reading that slot failed.
		object obj = null;
		int result;
		try
		{
			// ToObject does no type check. A nil slot yields a null reference that fails on the
			// property read, and a value of another type fails the cast, so both cases end in the
			// catch.
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			float angle = luaMUCamera.Angle;
			// The float widens into a Lua number without loss, and returning 1 reports the one
			// pushed value.
			LuaDLL.lua_pushnumber(L, angle);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Angle on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Camera(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			UnityEngine.Camera camera = luaMUCamera.Camera;
			// PushSealed is the ToLua push meant for sealed types, and UnityEngine.Camera is one.
			ToLua.PushSealed<UnityEngine.Camera>(L, camera);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Camera on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Far(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			float far = luaMUCamera.Far;
			LuaDLL.lua_pushnumber(L, far);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Far on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Fov(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			float fov = luaMUCamera.Fov;
			LuaDLL.lua_pushnumber(L, fov);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Fov on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsSmooth(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			bool isSmooth = luaMUCamera.IsSmooth;
			// Pushed as a Lua boolean, so scripts test it directly instead of comparing it with a
			// number.
			LuaDLL.lua_pushboolean(L, isSmooth);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsSmooth on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LookAtOffset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			// LookAtOffset is a single float, unlike Offset, which is a Vector3.
			float lookAtOffset = luaMUCamera.LookAtOffset;
			LuaDLL.lua_pushnumber(L, lookAtOffset);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index LookAtOffset on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LookAtTarget(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			LuaEntity lookAtTarget = luaMUCamera.LookAtTarget;
			// The current target entity is pushed with PushObject. This is the only property in
			// the class that has a getter and no setter.
			ToLua.PushObject(L, lookAtTarget);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index LookAtTarget on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Near(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			float near = luaMUCamera.Near;
			LuaDLL.lua_pushnumber(L, near);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Near on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Offset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			UnityEngine.Vector3 offset = luaMUCamera.Offset;
			// Uses the Vector3 overload of ToLua.Push, so the script receives a vector value
			// rather than three numbers.
			ToLua.Push(L, offset);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Offset on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnMainCameraReseted(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			Action<UnityEngine.Camera> onMainCameraReseted = luaMUCamera.OnMainCameraReseted;
			// The cast to Delegate selects the Delegate overload of ToLua.Push for the
			// Action<Camera> callback.
			ToLua.Push(L, (Delegate)onMainCameraReseted);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OnMainCameraReseted on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Position(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			UnityEngine.Vector3 position = luaMUCamera.Position;
			// Returns the camera position as a vector through the same Vector3 push as Offset.
			ToLua.Push(L, position);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Position on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Radius(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			float radius = luaMUCamera.Radius;
			// Pushes the current radius as a Lua number, following the same pattern as the Angle
			// getter.
			LuaDLL.lua_pushnumber(L, radius);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Radius on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Y(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			float y = luaMUCamera.Y;
			// Pushes the current Y value as a Lua number, following the same pattern as the Angle
			// getter.
			LuaDLL.lua_pushnumber(L, y);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Y on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EnableControl(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			bool enableControl = luaMUCamera.EnableControl;
			// Pushed as a Lua boolean, like IsSmooth.
			LuaDLL.lua_pushboolean(L, enableControl);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EnableControl on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Angle(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			// In an assignment such as cam.Angle = 30, slot 1 is the camera and slot 2 is the
			// assigned value. The value must be a number, or luaL_checknumber raises an error.
			float angle = (float)LuaDLL.luaL_checknumber(L, 2);
			luaMUCamera.Angle = angle;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Angle on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AngleV(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			// AngleV has no getter registered, so the value goes straight into the camera and
			// cannot be read back through this binding.
			float angleV = (float)LuaDLL.luaL_checknumber(L, 2);
			luaMUCamera.AngleV = angleV;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index AngleV on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Camera(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			// The non-generic CheckObject checks slot 2 against UnityEngine.Camera and raises a
			// Lua error for any other type before the property changes.
			UnityEngine.Camera camera = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			luaMUCamera.Camera = camera;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Camera on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Far(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			float far = (float)LuaDLL.luaL_checknumber(L, 2);
			luaMUCamera.Far = far;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Far on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Fov(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			float fov = (float)LuaDLL.luaL_checknumber(L, 2);
			luaMUCamera.Fov = fov;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Fov on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsSmooth(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			// Slot 2 is read with luaL_checkboolean before it is stored.
			bool isSmooth = LuaDLL.luaL_checkboolean(L, 2);
			luaMUCamera.IsSmooth = isSmooth;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsSmooth on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LookAtOffset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			// Takes one number, which matches the float that the getter returns.
			float lookAtOffset = (float)LuaDLL.luaL_checknumber(L, 2);
			luaMUCamera.LookAtOffset = lookAtOffset;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index LookAtOffset on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Near(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			float near = (float)LuaDLL.luaL_checknumber(L, 2);
			luaMUCamera.Near = near;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Near on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Offset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			// Replaces the whole offset vector in one assignment. Scripts change a single
			// component by reading Offset, editing the copy and assigning it back.
			UnityEngine.Vector3 offset = ToLua.ToVector3(L, 2);
			luaMUCamera.Offset = offset;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Offset on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OffsetSmooth(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			// OffsetSmooth is write-only, like AngleV, and takes a vector in the same way as
			// Offset.
			UnityEngine.Vector3 offsetSmooth = ToLua.ToVector3(L, 2);
			luaMUCamera.OffsetSmooth = offsetSmooth;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OffsetSmooth on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnMainCameraReseted(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			// CheckDelegate turns the Lua value in slot 2 into an Action<Camera>. The plain
			// assignment below replaces any callback stored before instead of adding to it.
			Action<UnityEngine.Camera> onMainCameraReseted = ToLua.CheckDelegate<Action<UnityEngine.Camera>>(L, 2);
			luaMUCamera.OnMainCameraReseted = onMainCameraReseted;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OnMainCameraReseted on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Position(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			// Assigns the camera position from one vector value in slot 2.
			UnityEngine.Vector3 position = ToLua.ToVector3(L, 2);
			luaMUCamera.Position = position;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Position on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Radius(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			float radius = (float)LuaDLL.luaL_checknumber(L, 2);
			luaMUCamera.Radius = radius;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Radius on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Y(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			float y = (float)LuaDLL.luaL_checknumber(L, 2);
			luaMUCamera.Y = y;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Y on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_YOffset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			// YOffset is a write-only float. No getter is registered for it, so scripts cannot
			// read it back here.
			float yOffset = (float)LuaDLL.luaL_checknumber(L, 2);
			luaMUCamera.YOffset = yOffset;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index YOffset on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_EnableControl(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			// Slot 2 is read as a boolean and stored directly, and scripts can read it back
			// through the matching getter.
			bool enableControl = LuaDLL.luaL_checkboolean(L, 2);
			luaMUCamera.EnableControl = enableControl;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EnableControl on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_EnableLutify(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaMUCamera luaMUCamera = (LuaMUCamera)obj;
			// EnableLutify is a write-only boolean, the last of the four properties that Register
			// binds without a getter.
			bool enableLutify = LuaDLL.luaL_checkboolean(L, 2);
			luaMUCamera.EnableLutify = enableLutify;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EnableLutify on a nil value");
		}
		return result;
	}
}
