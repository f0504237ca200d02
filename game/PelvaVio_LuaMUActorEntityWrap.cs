/*
 * Registers PelvaVio.LuaMUActorEntity for Lua with LuaEntity as its base, so members not bound
 * here resolve through the LuaEntity binding. Each bound method is a static callback that reads
 * self from slot 1, converts the remaining slots, calls the entity and pushes its results.
 * Overloaded methods pick a C# overload by the number of slots, and where counts collide they test
 * slot types with TypeChecker. Methods with ref parameters return the updated value as an extra
 * Lua result. Field accessors read the receiver without a type check, and every callback turns C#
 * exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class PelvaVio_LuaMUActorEntityWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PelvaVio.LuaMUActorEntity), typeof(PelvaVio.LuaEntity));
		// Create and Get are static: they take an engine MUActorEntity in slot 1 rather than self.
		L.RegFunction("Create", Create);
		L.RegFunction("Get", Get);
		L.RegFunction("GetCurMovePath", GetCurMovePath);
		L.RegFunction("GetMoveTargetPos", GetMoveTargetPos);
		L.RegFunction("SetUIEnable", SetUIEnable);
		L.RegFunction("Destroy", Destroy);
		// LateUpdate and OnAnimatorUpdate are bound like any other method and take only self, so
		// Lua code can call them directly.
		L.RegFunction("LateUpdate", LateUpdate);
		L.RegFunction("CheckAndSetPosition", CheckAndSetPosition);
		L.RegFunction("OnJumpEnd", OnJumpEnd);
		L.RegFunction("RotateAngle", RotateAngle);
		L.RegFunction("AddEffect", AddEffect);
		L.RegFunction("DelEffect", DelEffect);
		L.RegFunction("MoveDir", MoveDir);
		L.RegFunction("StopMoveDir", StopMoveDir);
		L.RegFunction("MoveToScreen", MoveToScreen);
		L.RegFunction("MoveToScreenAndGetNear", MoveToScreenAndGetNear);
		L.RegFunction("ScreenToWorldPos", ScreenToWorldPos);
		L.RegFunction("GetScreenPos", GetScreenPos);
		L.RegFunction("GetNearestPoint", GetNearestPoint);
		L.RegFunction("MoveTo", MoveTo);
		L.RegFunction("PauseCurveMove", PauseCurveMove);
		L.RegFunction("ResumeCurveMove", ResumeCurveMove);
		L.RegFunction("MoveClose", MoveClose);
		L.RegFunction("MoveCurve", MoveCurve);
		L.RegFunction("MoveLinear", MoveLinear);
		L.RegFunction("MoveSlerp", MoveSlerp);
		L.RegFunction("StopSlerp", StopSlerp);
		L.RegFunction("GetCurveTarget", GetCurveTarget);
		L.RegFunction("MoveStraight", MoveStraight);
		L.RegFunction("MoveStraightByTime", MoveStraightByTime);
		L.RegFunction("PlayAct", PlayAct);
		L.RegFunction("PreLoadAct", PreLoadAct);
		L.RegFunction("PlayAnimByAnimator", PlayAnimByAnimator);
		L.RegFunction("SetAnimatorMask", SetAnimatorMask);
		L.RegFunction("SetAmimatorBool", SetAmimatorBool);
		L.RegFunction("SetAnimatorInt", SetAnimatorInt);
		L.RegFunction("OnAnimatorUpdate", OnAnimatorUpdate);
		L.RegFunction("SetAnimatorFloat", SetAnimatorFloat);
		L.RegFunction("CancelAction", CancelAction);
		L.RegFunction("GetTriggerHash", GetTriggerHash);
		L.RegFunction("PlayAudio", PlayAudio);
		L.RegFunction("Stop", Stop);
		L.RegFunction("StopAct", StopAct);
		L.RegFunction("StopAudio", StopAudio);
		L.RegFunction("StopMoveEntity", StopMoveEntity);
		L.RegFunction("PauseAct", PauseAct);
		L.RegFunction("RestartAct", RestartAct);
		L.RegFunction("InterruptRotation", InterruptRotation);
		L.RegFunction("StartSmoothRotation", StartSmoothRotation);
		L.RegFunction("AddActorAttach", AddActorAttach);
		L.RegFunction("AddAnimatorBinder", AddAnimatorBinder);
		L.RegFunction("RemoveAnimatorBinder", RemoveAnimatorBinder);
		L.RegFunction("GetActLifeTime", GetActLifeTime);
		L.RegFunction("GetMotionAilityFlags", GetMotionAilityFlags);
		L.RegFunction("AddEntityParam", AddEntityParam);
		L.RegFunction("GetEntityParam", GetEntityParam);
		L.RegFunction("AddCollider", AddCollider);
		L.RegFunction("SetColliderEnable", SetColliderEnable);
		L.RegFunction("GetMoveDir", GetMoveDir);
		L.RegFunction("StartFootPrint", StartFootPrint);
		L.RegFunction("GhostBegin", GhostBegin);
		L.RegFunction("GhostForceEnd", GhostForceEnd);
		L.RegFunction("SetHeadIKtoTarget", SetHeadIKtoTarget);
		L.RegFunction("SetHeadIKtoPoint", SetHeadIKtoPoint);
		L.RegFunction("SetHeadIKAngelSpeed", SetHeadIKAngelSpeed);
		L.RegFunction("DisableIK", DisableIK);
		L.RegFunction("KeepRelativeRotion", KeepRelativeRotion);
		L.RegFunction("ClearHeadIKtoTarget", ClearHeadIKtoTarget);
		L.RegFunction("RemoveHeadIK", RemoveHeadIK);
		L.RegFunction("BindHeadUI", BindHeadUI);
		L.RegFunction("BindAttrHeadUI", BindAttrHeadUI);
		L.RegFunction("RemoveHeadUI", RemoveHeadUI);
		L.RegFunction("RemoveAttrHeadUI", RemoveAttrHeadUI);
		L.RegFunction("BindHpUI", BindHpUI);
		L.RegFunction("RemoveHpUI", RemoveHpUI);
		L.RegFunction("BindPopDialogUI", BindPopDialogUI);
		L.RegFunction("RemovePopDialogUI", RemovePopDialogUI);
		L.RegFunction("BindDamageUI", BindDamageUI);
		L.RegFunction("UnbindDamageUI", UnbindDamageUI);
		L.RegFunction("OpenDy", OpenDy);
		L.RegFunction("CloseDy", CloseDy);
		L.RegFunction("SetActorFixAlpha", SetActorFixAlpha);
		L.RegFunction("OriginalAlphaShader", OriginalAlphaShader);
		L.RegFunction("StopContinueDir", StopContinueDir);
		L.RegFunction("MountAttachPlayer", MountAttachPlayer);
		L.RegFunction("MountRemovePlayer", MountRemovePlayer);
		L.RegFunction("BeginFootCurvyMove", BeginFootCurvyMove);
		L.RegFunction("StopFootCurvyMove", StopFootCurvyMove);
		L.RegFunction("AddPlayerComponent", AddPlayerComponent);
		L.RegFunction("RemovePlayerComponent", RemovePlayerComponent);
		L.RegFunction("AddComponentEffect", AddComponentEffect);
		L.RegFunction("DelComponentEffect", DelComponentEffect);
		L.RegFunction("ClearComponentEffect", ClearComponentEffect);
		L.RegFunction("ChangeComponentReflectionProbe", ChangeComponentReflectionProbe);
		L.RegFunction("ChangeComponentColor", ChangeComponentColor);
		L.RegFunction("ChangeComponetEnableChangeColor", ChangeComponetEnableChangeColor);
		L.RegFunction("SetMaterialByIdx", SetMaterialByIdx);
		L.RegFunction("SetShadowLevel", SetShadowLevel);
		L.RegFunction("SetShadowVisible", SetShadowVisible);
		L.RegFunction("addMoveFlags", addMoveFlags);
		L.RegFunction("rmMoveFlags", rmMoveFlags);
		L.RegFunction("GetBindPoint", GetBindPoint);
		L.RegFunction("SetEnableSceneDark", SetEnableSceneDark);
		L.RegFunction("ReverseMaterialLightDir", ReverseMaterialLightDir);
		L.RegFunction("CreateWarnSectorObject", CreateWarnSectorObject);
		L.RegFunction("CreateWarnCircleObject", CreateWarnCircleObject);
		// New takes no arguments; Create and Get are the bindings that start from an engine
		// entity.
		L.RegFunction("New", _CreatePelvaVio_LuaMUActorEntity);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// IsBattlingByLua is static, so its getter and setter ignore the receiver and work on the
		// single class-wide value.
		L.RegVar("IsBattlingByLua", get_IsBattlingByLua, set_IsBattlingByLua);
		// A null setter makes Visible read-only, as with CSEntity, MoveToFinishCallback,
		// RealRotation and IsMoving; assigning any of them raises a Lua error.
		L.RegVar("Visible", get_Visible, null);
		L.RegVar("BattleHeadOffsetY", get_BattleHeadOffsetY, set_BattleHeadOffsetY);
		L.RegVar("CSEntity", get_CSEntity, null);
		L.RegVar("OnLoadedAllElements", get_OnLoadedAllElements, set_OnLoadedAllElements);
		L.RegVar("MoveToFinishCallback", get_MoveToFinishCallback, null);
		L.RegVar("ClientDetour", get_ClientDetour, set_ClientDetour);
		L.RegVar("RotateUpVector", get_RotateUpVector, set_RotateUpVector);
		L.RegVar("MoveSpeed", get_MoveSpeed, set_MoveSpeed);
		L.RegVar("MoveSpeedPercent", get_MoveSpeedPercent, set_MoveSpeedPercent);
		L.RegVar("CombatStateMove", get_CombatStateMove, set_CombatStateMove);
		L.RegVar("RotateSmooth", get_RotateSmooth, set_RotateSmooth);
		L.RegVar("RealRotation", get_RealRotation, null);
		L.RegVar("RotationSpeed", get_RotationSpeed, set_RotationSpeed);
		L.RegVar("IsRotationSpeedUniform", get_IsRotationSpeedUniform, set_IsRotationSpeedUniform);
		L.RegVar("MoveRoationSpeed", get_MoveRoationSpeed, set_MoveRoationSpeed);
		L.RegVar("MovePathRoationSpeed", get_MovePathRoationSpeed, set_MovePathRoationSpeed);
		L.RegVar("MoveSmooth", get_MoveSmooth, set_MoveSmooth);
		L.RegVar("AnimationPrefix", get_AnimationPrefix, set_AnimationPrefix);
		L.RegVar("IsMoving", get_IsMoving, null);
		L.RegVar("PlaceType", get_PlaceType, set_PlaceType);
		L.RegVar("CheckHeightType", get_CheckHeightType, set_CheckHeightType);
		L.RegVar("HeightOffset", get_HeightOffset, set_HeightOffset);
		L.RegVar("ConstHeightOffset", get_ConstHeightOffset, set_ConstHeightOffset);
		// The OnUser entries and OnCollision hold delegates; each setter converts the Lua function
		// to the exact Action type used in its callback.
		L.RegVar("OnUserMoveCurve", get_OnUserMoveCurve, set_OnUserMoveCurve);
		L.RegVar("OnUserStopCurve", get_OnUserStopCurve, set_OnUserStopCurve);
		L.RegVar("OnCloseToGround", get_OnCloseToGround, set_OnCloseToGround);
		L.RegVar("OnUserMoveTo", get_OnUserMoveTo, set_OnUserMoveTo);
		L.RegVar("OnUserStopMove", get_OnUserStopMove, set_OnUserStopMove);
		L.RegVar("OnUserBeginMove", get_OnUserBeginMove, set_OnUserBeginMove);
		L.RegVar("OnUserPosFlagsChange", get_OnUserPosFlagsChange, set_OnUserPosFlagsChange);
		L.RegVar("OnUserJumpTo", get_OnUserJumpTo, set_OnUserJumpTo);
		L.RegVar("OnCollision", get_OnCollision, set_OnCollision);
		L.RegVar("AnimationSpeed", get_AnimationSpeed, set_AnimationSpeed);
		L.RegVar("DefaultMoveSpeed", get_DefaultMoveSpeed, set_DefaultMoveSpeed);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePelvaVio_LuaMUActorEntity(IntPtr L)
	{
		try
		{
			// Only the zero-argument form exists, so a call with any argument reaches the throw
			// below instead of creating an entity.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PelvaVio.LuaMUActorEntity obj = new PelvaVio.LuaMUActorEntity();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PelvaVio.LuaMUActorEntity.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			// Create has no self: the MUActorEntity argument is slot 1, and the count check allows
			// exactly one slot.
			ToLua.CheckArgsCount(L, 1);
			MUEngine.MUActorEntity arg0 = (MUEngine.MUActorEntity)ToLua.CheckObject<MUEngine.MUActorEntity>(L, 1);
			// The result goes through the general Push, so a null wrapper reaches Lua as nil.
			PelvaVio.LuaMUActorEntity o = PelvaVio.LuaMUActorEntity.Create(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			// Get uses the same stack layout as Create, with the engine entity in slot 1; only the
			// C# method called differs.
			ToLua.CheckArgsCount(L, 1);
			MUEngine.MUActorEntity arg0 = (MUEngine.MUActorEntity)ToLua.CheckObject<MUEngine.MUActorEntity>(L, 1);
			PelvaVio.LuaMUActorEntity o = PelvaVio.LuaMUActorEntity.Get(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCurMovePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The List of Vector3 is pushed as one result, in the form ToLua.Push gives to that
			// type.
			System.Collections.Generic.List<UnityEngine.Vector3> o = obj.GetCurMovePath();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMoveTargetPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// Only self is allowed; the target position comes back as one Vector3 result.
			UnityEngine.Vector3 o = obj.GetMoveTargetPos();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetUIEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The flag must be a Lua boolean, because luaL_checkboolean raises for numbers or nil.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetUIEnable(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			// Exactly one slot is allowed, so an extra argument raises the count error before
			// Destroy runs.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LateUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.LateUpdate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CheckAndSetPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// ToVector3 reads the Lua vector into a local that is passed by ref, so
			// CheckAndSetPosition may change it before it is pushed back.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			bool o = obj.CheckAndSetPosition(ref arg0);
			// Two results go back in order, the bool and then the possibly adjusted position, so
			// Lua writes ok, pos = e:CheckAndSetPosition(pos).
			LuaDLL.lua_pushboolean(L, o);
			ToLua.Push(L, arg0);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnJumpEnd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.OnJumpEnd(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RotateAngle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The angle is narrowed to float, so 90.0000001 arrives as 90.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.RotateAngle(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddEffect(IntPtr L)
	{
		try
		{
			// Slot count picks the overload: three slots call AddEffect(string, string), and four
			// add a number, so e:AddEffect(a, b, 2.5) reaches the three-parameter C# overload.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// Both forms push the returned LuaEntity as one result.
				PelvaVio.LuaEntity o = obj.AddEffect(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				PelvaVio.LuaEntity o = obj.AddEffect(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Any other slot count, such as self alone, ends here with a Lua error naming the
				// method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUActorEntity.AddEffect");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DelEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// DelEffect takes a single checked string after self, and returns nothing.
			string arg0 = ToLua.CheckString(L, 2);
			obj.DelEffect(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MoveDir(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The direction value is narrowed to float; MoveDir and StopMoveDir are bound
			// separately, and StopMoveDir takes only self.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.MoveDir(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopMoveDir(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.StopMoveDir();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MoveToScreen(IntPtr L)
	{
		try
		{
			// Three slots pass the screen x and y; a fourth slot adds an Action, which must
			// convert to a delegate once it is present.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				// The returned Vector3 array is pushed as one result in both forms.
				UnityEngine.Vector3[] o = obj.MoveToScreen(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Action arg2 = ToLua.CheckDelegate<System.Action>(L, 4);
				UnityEngine.Vector3[] o = obj.MoveToScreen(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUActorEntity.MoveToScreen");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MoveToScreenAndGetNear(IntPtr L)
	{
		try
		{
			// Same dispatch as MoveToScreen: three slots for the two screen coordinates, four to
			// add the Action.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3[] o = obj.MoveToScreenAndGetNear(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Action arg2 = ToLua.CheckDelegate<System.Action>(L, 4);
				UnityEngine.Vector3[] o = obj.MoveToScreenAndGetNear(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUActorEntity.MoveToScreenAndGetNear");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ScreenToWorldPos(IntPtr L)
	{
		try
		{
			// Slot 4 supplies the starting Vector3 for the ref parameter; the bool and the updated
			// vector are pushed in that order as two results.
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			bool o = obj.ScreenToWorldPos(arg0, arg1, ref arg2);
			LuaDLL.lua_pushboolean(L, o);
			ToLua.Push(L, arg2);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetScreenPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// GetScreenPos turns one checked string into a Vector3 result.
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.Vector3 o = obj.GetScreenPos(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetNearestPoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			// Only arg1 is passed by ref and returned as the second result after the bool; arg0
			// goes in by value and is not returned.
			bool o = obj.GetNearestPoint(arg0, ref arg1);
			LuaDLL.lua_pushboolean(L, o);
			ToLua.Push(L, arg1);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MoveTo(IntPtr L)
	{
		try
		{
			// Three overloads share the name: three slots take a Vector3 array and an Action and
			// return nothing, four slots take three numbers and return the path array, and five
			// slots add an Action to those numbers.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				// CheckObjectArray converts slot 2 to a Vector3 array and raises a Lua error if it
				// cannot.
				UnityEngine.Vector3[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector3>(L, 2);
				System.Action arg1 = ToLua.CheckDelegate<System.Action>(L, 3);
				obj.MoveTo(arg0, arg1);
				// This form returns 0, so Lua gets no value, while the numeric forms below push
				// the path.
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// Slots 2 to 4 are narrowed to float before MoveTo sees them; luaL_checknumber
				// raises on any non-number.
				UnityEngine.Vector3[] o = obj.MoveTo(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Action arg3 = ToLua.CheckDelegate<System.Action>(L, 5);
				UnityEngine.Vector3[] o = obj.MoveTo(arg0, arg1, arg2, arg3);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUActorEntity.MoveTo");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PauseCurveMove(IntPtr L)
	{
		try
		{
			// PauseCurveMove and ResumeCurveMove each take only self and return nothing.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.PauseCurveMove();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResumeCurveMove(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.ResumeCurveMove();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MoveClose(IntPtr L)
	{
		try
		{
			// Three slots pass the target and the Action; the four-slot form adds a number after
			// the Action, so the callback is not the last argument there.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
				System.Action arg1 = ToLua.CheckDelegate<System.Action>(L, 3);
				// The resulting List of Vector3 is pushed as one result in both forms.
				System.Collections.Generic.List<UnityEngine.Vector3> o = obj.MoveClose(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
				System.Action arg1 = ToLua.CheckDelegate<System.Action>(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Collections.Generic.List<UnityEngine.Vector3> o = obj.MoveClose(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUActorEntity.MoveClose");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MoveCurve(IntPtr L)
	{
		try
		{
			// Exactly five slots: two Vector3 values, a number narrowed to float and an Action; no
			// result is returned.
			ToLua.CheckArgsCount(L, 5);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			System.Action arg3 = ToLua.CheckDelegate<System.Action>(L, 5);
			obj.MoveCurve(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MoveLinear(IntPtr L)
	{
		try
		{
			// Four slots: a target vector, a number narrowed to float, then the Action.
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			System.Action arg2 = ToLua.CheckDelegate<System.Action>(L, 4);
			obj.MoveLinear(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MoveSlerp(IntPtr L)
	{
		try
		{
			// MoveSlerp uses the same stack layout as MoveLinear: vector, float, Action.
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			System.Action arg2 = ToLua.CheckDelegate<System.Action>(L, 4);
			obj.MoveSlerp(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopSlerp(IntPtr L)
	{
		try
		{
			// StopSlerp takes only self.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.StopSlerp();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCurveTarget(IntPtr L)
	{
		try
		{
			// The float in slot 5 is passed by ref; the Vector3 result is pushed first and the
			// updated number second, so Lua writes pos, n = e:GetCurveTarget(a, b, c, n).
			ToLua.CheckArgsCount(L, 5);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
			UnityEngine.Vector3 o = obj.GetCurveTarget(arg0, arg1, arg2, ref arg3);
			ToLua.Push(L, o);
			// lua_pushnumber widens the float back to a Lua number, so 0.1 passed in comes back as
			// 0.100000001490116.
			LuaDLL.lua_pushnumber(L, arg3);
			return 2;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MoveStraight(IntPtr L)
	{
		try
		{
			// Five forms are chosen only by slot count, each adding one trailing argument: a
			// Vector3, then a float, a bool, a second bool and an Action; e:MoveStraight(v, 2,
			// true, false, fn) uses six slots and calls the five-parameter overload.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
				obj.MoveStraight(arg0);
				return 0;
			}
			else if (count == 3)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				obj.MoveStraight(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.MoveStraight(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				obj.MoveStraight(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				System.Action arg4 = ToLua.CheckDelegate<System.Action>(L, 6);
				obj.MoveStraight(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// One slot or more than six slots end here with a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUActorEntity.MoveStraight");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MoveStraightByTime(IntPtr L)
	{
		try
		{
			// Exactly five slots, in the same layout as the five-slot MoveStraight form: vector,
			// float, two booleans.
			ToLua.CheckArgsCount(L, 5);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			obj.MoveStraightByTime(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayAct(IntPtr L)
	{
		try
		{
			// Slot count picks among four overloads: name only; name and ActType; then a float;
			// then an Action with int, string, act and int parameters. Each form pushes the
			// returned LuaMUEntityAct as one result.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				PelvaVio.LuaMUEntityAct o = obj.PlayAct(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// ActType is read with CheckObject against the enum type, so slot 3 must hold a
				// value CheckObject accepts for MUEngine.ActType, or a Lua error is raised.
				MUEngine.ActType arg1 = (MUEngine.ActType)ToLua.CheckObject(L, 3, typeof(MUEngine.ActType));
				PelvaVio.LuaMUEntityAct o = obj.PlayAct(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				MUEngine.ActType arg1 = (MUEngine.ActType)ToLua.CheckObject(L, 3, typeof(MUEngine.ActType));
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				PelvaVio.LuaMUEntityAct o = obj.PlayAct(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				MUEngine.ActType arg1 = (MUEngine.ActType)ToLua.CheckObject(L, 3, typeof(MUEngine.ActType));
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// A Lua handler for this callback receives four arguments in the order int,
				// string, act, int.
				System.Action<int, string, PelvaVio.LuaMUEntityAct, int> arg3 = ToLua.CheckDelegate<System.Action<int, string, PelvaVio.LuaMUEntityAct, int>>(L, 5);
				PelvaVio.LuaMUEntityAct o = obj.PlayAct(arg0, arg1, arg2, arg3);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUActorEntity.PlayAct");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PreLoadAct(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// PreLoadAct takes one checked string and returns nothing.
			string arg0 = ToLua.CheckString(L, 2);
			obj.PreLoadAct(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayAnimByAnimator(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The number is truncated to int, so 12.7 arrives as 12.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PlayAnimByAnimator(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAnimatorMask(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The mask is read with CheckObject against MUEngine.AnimatorMaskType, so slot 2 must
			// convert to that enum.
			MUEngine.AnimatorMaskType arg0 = (MUEngine.AnimatorMaskType)ToLua.CheckObject(L, 2, typeof(MUEngine.AnimatorMaskType));
			obj.SetAnimatorMask(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAmimatorBool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The id is truncated to int and slot 3 must be a boolean; Lua must call the method by
			// its registered spelling, SetAmimatorBool.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetAmimatorBool(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAnimatorInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// Both numbers truncate toward zero, so (5, -1.5) arrives as (5, -1).
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetAnimatorInt(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnAnimatorUpdate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.OnAnimatorUpdate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAnimatorFloat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The id is truncated to int, while the value is narrowed to float.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetAnimatorFloat(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CancelAction(IntPtr L)
	{
		try
		{
			// CancelAction takes only self.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.CancelAction();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTriggerHash(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The int result is pushed as a number with lua_pushinteger.
			int o = obj.GetTriggerHash(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayAudio(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// PlayAudio needs a string and then a Lua boolean in slot 3.
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.PlayAudio(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			// Stop takes only self and is bound apart from StopAct, StopAudio and StopMoveEntity.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.Stop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopAct(IntPtr L)
	{
		try
		{
			// One slot calls StopAct with no argument. With two slots, TypeChecker tests slot 2: a
			// string selects StopAct(string), otherwise a HashSet of strings selects the set
			// overload, and a value matching neither reaches the error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				obj.StopAct();
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.StopAct(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<System.Collections.Generic.HashSet<string>>(L, 2))
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				System.Collections.Generic.HashSet<string> arg0 = (System.Collections.Generic.HashSet<string>)ToLua.CheckObject<System.Collections.Generic.HashSet<string>>(L, 2);
				obj.StopAct(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUActorEntity.StopAct");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopAudio(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// StopAudio takes one checked string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.StopAudio(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopMoveEntity(IntPtr L)
	{
		try
		{
			// StopMoveEntity takes only self.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.StopMoveEntity();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PauseAct(IntPtr L)
	{
		try
		{
			// PauseAct and RestartAct each take only self.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.PauseAct();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RestartAct(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.RestartAct();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InterruptRotation(IntPtr L)
	{
		try
		{
			// With self alone the parameterless overload runs; with two slots, slot 2 is read as a
			// Quaternion by ToQuaternion.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				obj.InterruptRotation();
				return 0;
			}
			else if (count == 2)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				UnityEngine.Quaternion arg0 = ToLua.ToQuaternion(L, 2);
				obj.InterruptRotation(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUActorEntity.InterruptRotation");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartSmoothRotation(IntPtr L)
	{
		try
		{
			// Exactly four slots: a Vector3, a number narrowed to float, then a Lua boolean.
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.StartSmoothRotation(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddActorAttach(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// AddActorAttach takes two strings and pushes the returned LuaEntity as one result.
			PelvaVio.LuaEntity o = obj.AddActorAttach(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddAnimatorBinder(IntPtr L)
	{
		try
		{
			// Three slots with two strings return nothing, and four slots take string, Entity,
			// string and push a bool. With five slots, TypeChecker decides whether slot 3 is an
			// Entity or an int, and both forms expect a string at slot 4 and a boolean at slot 5.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.AddAnimatorBinder(arg0, arg1);
				// This form returns 0, so Lua gets no result, unlike the other forms, which push
				// the C# bool.
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				MUEngine.Entity arg1 = (MUEngine.Entity)ToLua.CheckObject<MUEngine.Entity>(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				bool o = obj.AddAnimatorBinder(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<string, MUEngine.Entity>(L, 2) && TypeChecker.CheckTypes<string, bool>(L, 4))
			{
				// The Entity test runs before the int test; a five-slot call whose slot 3 passes
				// neither ends in the error below.
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				MUEngine.Entity arg1 = (MUEngine.Entity)ToLua.CheckObject<MUEngine.Entity>(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				bool o = obj.AddAnimatorBinder(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<string, int>(L, 2) && TypeChecker.CheckTypes<string, bool>(L, 4))
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				bool o = obj.AddAnimatorBinder(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUActorEntity.AddAnimatorBinder");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveAnimatorBinder(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// RemoveAnimatorBinder takes one checked string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.RemoveAnimatorBinder(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetActLifeTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The float lifetime is widened and pushed as a Lua number.
			float o = obj.GetActLifeTime(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMotionAilityFlags(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The flag set is pushed with lua_pushinteger as one number.
			int o = obj.GetMotionAilityFlags();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddEntityParam(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// Key and value are both any Lua value through ToVarObject, with no type check.
			object arg0 = ToLua.ToVarObject(L, 2);
			object arg1 = ToLua.ToVarObject(L, 3);
			obj.AddEntityParam(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetEntityParam(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			object arg0 = ToLua.ToVarObject(L, 2);
			// The key is untyped, as in AddEntityParam, and the stored object goes through the
			// general Push, so a null result reaches Lua as nil.
			object o = obj.GetEntityParam(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddCollider(IntPtr L)
	{
		try
		{
			// Four slots pass an int and two floats, and five add a third float; the first number
			// is truncated, so 2.9 gives 2.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				obj.AddCollider(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				obj.AddCollider(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUActorEntity.AddCollider");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetColliderEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// SetColliderEnable requires a Lua boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetColliderEnable(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMoveDir(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// GetMoveDir takes only self and pushes one Vector3.
			UnityEngine.Vector3 o = obj.GetMoveDir();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartFootPrint(IntPtr L)
	{
		try
		{
			// The forms by count are: int; int and string; four slots, where slot 4 is tested as a
			// float and then as a string; and five slots with int, string, string, float. Every
			// form pushes the returned bool.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool o = obj.StartFootPrint(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				bool o = obj.StartFootPrint(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<int, string>(L, 2) && TypeChecker.CheckTypes<float>(L, 4))
			{
				// Because the float test comes first, a slot-4 value that passes it never reaches
				// the string overload.
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool o = obj.StartFootPrint(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<int, string>(L, 2) && TypeChecker.CheckTypes<string>(L, 4))
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				bool o = obj.StartFootPrint(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				bool o = obj.StartFootPrint(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUActorEntity.StartFootPrint");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GhostBegin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// All three numbers are narrowed to float; GhostForceEnd takes only self.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.GhostBegin(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GhostForceEnd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.GhostForceEnd();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetHeadIKtoTarget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The target in slot 2 must itself be a LuaMUActorEntity, and a string follows in slot
			// 3.
			PelvaVio.LuaMUActorEntity arg0 = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SetHeadIKtoTarget(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetHeadIKtoPoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// SetHeadIKtoPoint reads a Vector3 from slot 2.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.SetHeadIKtoPoint(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetHeadIKAngelSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The speed is narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetHeadIKAngelSpeed(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DisableIK(IntPtr L)
	{
		try
		{
			// DisableIK, KeepRelativeRotion, ClearHeadIKtoTarget and RemoveHeadIK each take only
			// self and return nothing.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.DisableIK();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int KeepRelativeRotion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.KeepRelativeRotion();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearHeadIKtoTarget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.ClearHeadIKtoTarget();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveHeadIK(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.RemoveHeadIK();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BindHeadUI(IntPtr L)
	{
		try
		{
			// Exactly four slots: a GameUIComponent, a GamePanel and a number; BindAttrHeadUI,
			// BindHpUI and BindPopDialogUI use the same layout.
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			PelvaVio.GameUIComponent arg0 = (PelvaVio.GameUIComponent)ToLua.CheckObject<PelvaVio.GameUIComponent>(L, 2);
			PelvaVio.GamePanel arg1 = (PelvaVio.GamePanel)ToLua.CheckObject<PelvaVio.GamePanel>(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.BindHeadUI(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BindAttrHeadUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			PelvaVio.GameUIComponent arg0 = (PelvaVio.GameUIComponent)ToLua.CheckObject<PelvaVio.GameUIComponent>(L, 2);
			PelvaVio.GamePanel arg1 = (PelvaVio.GamePanel)ToLua.CheckObject<PelvaVio.GamePanel>(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.BindAttrHeadUI(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveHeadUI(IntPtr L)
	{
		try
		{
			// Removal takes only self, so no component is named.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.RemoveHeadUI();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveAttrHeadUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.RemoveAttrHeadUI();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BindHpUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			PelvaVio.GameUIComponent arg0 = (PelvaVio.GameUIComponent)ToLua.CheckObject<PelvaVio.GameUIComponent>(L, 2);
			PelvaVio.GamePanel arg1 = (PelvaVio.GamePanel)ToLua.CheckObject<PelvaVio.GamePanel>(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.BindHpUI(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveHpUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.RemoveHpUI();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BindPopDialogUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			PelvaVio.GameUIComponent arg0 = (PelvaVio.GameUIComponent)ToLua.CheckObject<PelvaVio.GameUIComponent>(L, 2);
			PelvaVio.GamePanel arg1 = (PelvaVio.GamePanel)ToLua.CheckObject<PelvaVio.GamePanel>(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.BindPopDialogUI(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemovePopDialogUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.RemovePopDialogUI();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BindDamageUI(IntPtr L)
	{
		try
		{
			// Unlike the other UI binds, this one takes no number and uses three slots;
			// UnbindDamageUI then takes a component in slot 2, while the other Remove calls take
			// only self.
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			PelvaVio.GameUIComponent arg0 = (PelvaVio.GameUIComponent)ToLua.CheckObject<PelvaVio.GameUIComponent>(L, 2);
			PelvaVio.GamePanel arg1 = (PelvaVio.GamePanel)ToLua.CheckObject<PelvaVio.GamePanel>(L, 3);
			obj.BindDamageUI(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnbindDamageUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			PelvaVio.GameUIComponent arg0 = (PelvaVio.GameUIComponent)ToLua.CheckObject<PelvaVio.GameUIComponent>(L, 2);
			obj.UnbindDamageUI(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OpenDy(IntPtr L)
	{
		try
		{
			// OpenDy and CloseDy each take only self.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.OpenDy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CloseDy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.CloseDy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetActorFixAlpha(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The alpha is narrowed to float; OriginalAlphaShader takes only self.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetActorFixAlpha(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OriginalAlphaShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.OriginalAlphaShader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopContinueDir(IntPtr L)
	{
		try
		{
			// StopContinueDir takes only self.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.StopContinueDir();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MountAttachPlayer(IntPtr L)
	{
		try
		{
			// The other entity in slot 2 must be a LuaMUActorEntity, followed by a string;
			// MountRemovePlayer takes only the entity.
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			PelvaVio.LuaMUActorEntity arg0 = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.MountAttachPlayer(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MountRemovePlayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			PelvaVio.LuaMUActorEntity arg0 = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 2);
			obj.MountRemovePlayer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BeginFootCurvyMove(IntPtr L)
	{
		try
		{
			// BeginFootCurvyMove and StopFootCurvyMove each take only self.
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.BeginFootCurvyMove();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopFootCurvyMove(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.StopFootCurvyMove();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddPlayerComponent(IntPtr L)
	{
		try
		{
			// Three slots pass an int and a string, and four add a second string; the int is
			// truncated toward zero.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.AddPlayerComponent(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				obj.AddPlayerComponent(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUActorEntity.AddPlayerComponent");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemovePlayerComponent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// RemovePlayerComponent takes the same truncated int that AddPlayerComponent received.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RemovePlayerComponent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddComponentEffect(IntPtr L)
	{
		try
		{
			// Same dispatch as AddPlayerComponent: three slots for int and string, four to add a
			// second string.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.AddComponentEffect(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				obj.AddComponentEffect(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUActorEntity.AddComponentEffect");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DelComponentEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// DelComponentEffect needs an int and a string; ClearComponentEffect takes only the
			// int.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.DelComponentEffect(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearComponentEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ClearComponentEffect(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ChangeComponentReflectionProbe(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// ChangeComponentReflectionProbe takes a truncated int and a string.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.ChangeComponentReflectionProbe(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ChangeComponentColor(IntPtr L)
	{
		try
		{
			// Three slots pass an int and a string, and four add a second number, also truncated
			// to int.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.ChangeComponentColor(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				obj.ChangeComponentColor(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PelvaVio.LuaMUActorEntity.ChangeComponentColor");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ChangeComponetEnableChangeColor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The index is truncated, and slots 3 and 4 must be Lua booleans.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.ChangeComponetEnableChangeColor(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetMaterialByIdx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The material index is truncated toward zero, so 1.9 selects 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetMaterialByIdx(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetShadowLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The level is read with CheckObject against MUEngine.ShadowLevel, so slot 2 must
			// convert to that enum.
			MUEngine.ShadowLevel arg0 = (MUEngine.ShadowLevel)ToLua.CheckObject(L, 2, typeof(MUEngine.ShadowLevel));
			obj.SetShadowLevel(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetShadowVisible(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetShadowVisible(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int addMoveFlags(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// The flags are truncated to int, so 3.5 arrives as 3; rmMoveFlags reads its argument
			// the same way.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.addMoveFlags(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int rmMoveFlags(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.rmMoveFlags(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBindPoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// GetBindPoint pushes the Transform through the general Push, so a null result reaches
			// Lua as nil.
			UnityEngine.Transform o = obj.GetBindPoint(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetEnableSceneDark(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// SetEnableSceneDark requires a Lua boolean; ReverseMaterialLightDir takes only self.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetEnableSceneDark(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReverseMaterialLightDir(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			obj.ReverseMaterialLightDir();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateWarnSectorObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// Two numbers are narrowed to float and the third is truncated to int.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.CreateWarnSectorObject(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateWarnCircleObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)ToLua.CheckObject<PelvaVio.LuaMUActorEntity>(L, 1);
			// CreateWarnCircleObject takes one number narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.CreateWarnCircleObject(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsBattlingByLua(IntPtr L)
	{
		try
		{
			// Reads the static value without looking at slot 1, so the getter behaves the same
			// whether it is indexed on the class or on an instance.
			LuaDLL.lua_pushboolean(L, PelvaVio.LuaMUActorEntity.IsBattlingByLua);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Visible(IntPtr L)
	{
		// o stays null when the receiver is nil, and the catch passes it on with the nil-index
		// message.
		object o = null;

		try
		{
			// ToObject does no type check, so a receiver of another type fails at the cast.
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			bool ret = obj.Visible;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Visible on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BattleHeadOffsetY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// The float is widened by lua_pushnumber into a Lua number.
			float ret = obj.BattleHeadOffsetY;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BattleHeadOffsetY on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CSEntity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// The engine entity goes through the general Push, so a null value reaches Lua as nil.
			MUEngine.Entity ret = obj.CSEntity;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CSEntity on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnLoadedAllElements(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// The current Action is pushed as one value; a null delegate reaches Lua as nil.
			System.Action ret = obj.OnLoadedAllElements;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLoadedAllElements on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MoveToFinishCallback(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// MoveToFinishCallback can be read but has no setter in this binding.
			System.Action ret = obj.MoveToFinishCallback;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveToFinishCallback on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ClientDetour(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// ClientDetour is pushed as a Lua boolean.
			bool ret = obj.ClientDetour;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ClientDetour on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RotateUpVector(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// RotateUpVector is pushed as a Lua boolean.
			bool ret = obj.RotateUpVector;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RotateUpVector on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MoveSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// MoveSpeed is widened from float to a Lua number.
			float ret = obj.MoveSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MoveSpeedPercent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// MoveSpeedPercent is read and pushed the same way as MoveSpeed.
			float ret = obj.MoveSpeedPercent;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveSpeedPercent on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CombatStateMove(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// CombatStateMove is pushed as a Lua boolean.
			bool ret = obj.CombatStateMove;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CombatStateMove on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RotateSmooth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// RotateSmooth is pushed as a Lua boolean.
			bool ret = obj.RotateSmooth;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RotateSmooth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RealRotation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// The Quaternion is pushed through the general Push as one value.
			UnityEngine.Quaternion ret = obj.RealRotation;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RealRotation on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RotationSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// RotationSpeed is widened from float to a Lua number.
			float ret = obj.RotationSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RotationSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsRotationSpeedUniform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// IsRotationSpeedUniform is pushed as a Lua boolean.
			bool ret = obj.IsRotationSpeedUniform;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsRotationSpeedUniform on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MoveRoationSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// The member keeps its spelling, MoveRoationSpeed, which Lua must use to index it.
			float ret = obj.MoveRoationSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveRoationSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MovePathRoationSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// MovePathRoationSpeed is read separately from MoveRoationSpeed and pushed as a
			// number.
			float ret = obj.MovePathRoationSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MovePathRoationSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MoveSmooth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// MoveSmooth is pushed as a Lua boolean.
			bool ret = obj.MoveSmooth;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveSmooth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AnimationPrefix(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// AnimationPrefix is pushed with lua_pushstring.
			string ret = obj.AnimationPrefix;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationPrefix on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsMoving(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// IsMoving can only be read from Lua.
			bool ret = obj.IsMoving;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsMoving on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlaceType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// PlaceType is pushed as a number with lua_pushinteger.
			int ret = obj.PlaceType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlaceType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CheckHeightType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// CheckHeightType is pushed as a number with lua_pushinteger, like PlaceType.
			int ret = obj.CheckHeightType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CheckHeightType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HeightOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// HeightOffset and ConstHeightOffset are separate floats, each pushed as a Lua number.
			float ret = obj.HeightOffset;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HeightOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ConstHeightOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			float ret = obj.ConstHeightOffset;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ConstHeightOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnUserMoveCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// The delegate takes a List of Vector3 and two Vector3 values, so a Lua handler stored
			// here receives three arguments.
			System.Action<System.Collections.Generic.List<UnityEngine.Vector3>, UnityEngine.Vector3, UnityEngine.Vector3> ret = obj.OnUserMoveCurve;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUserMoveCurve on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnUserStopCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnUserStopCurve takes one Vector3.
			System.Action<UnityEngine.Vector3> ret = obj.OnUserStopCurve;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUserStopCurve on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnCloseToGround(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnCloseToGround takes one float.
			System.Action<float> ret = obj.OnCloseToGround;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnCloseToGround on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnUserMoveTo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnUserMoveTo takes two Vector3 values.
			System.Action<UnityEngine.Vector3, UnityEngine.Vector3> ret = obj.OnUserMoveTo;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUserMoveTo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnUserStopMove(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnUserStopMove takes no arguments.
			System.Action ret = obj.OnUserStopMove;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUserStopMove on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnUserBeginMove(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnUserBeginMove takes no arguments, like OnUserStopMove.
			System.Action ret = obj.OnUserBeginMove;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUserBeginMove on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnUserPosFlagsChange(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnUserPosFlagsChange takes one int.
			System.Action<int> ret = obj.OnUserPosFlagsChange;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUserPosFlagsChange on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnUserJumpTo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnUserJumpTo has the same two-Vector3 signature as OnUserMoveTo.
			System.Action<UnityEngine.Vector3, UnityEngine.Vector3> ret = obj.OnUserJumpTo;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUserJumpTo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnCollision(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnCollision receives the other LuaEntity.
			System.Action<PelvaVio.LuaEntity> ret = obj.OnCollision;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnCollision on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AnimationSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// AnimationSpeed is widened from float to a Lua number.
			float ret = obj.AnimationSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DefaultMoveSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// DefaultMoveSpeed is kept apart from MoveSpeed and pushed as a number.
			float ret = obj.DefaultMoveSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DefaultMoveSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_IsBattlingByLua(IntPtr L)
	{
		try
		{
			// The static setter reads only slot 2 and has no receiver to report, so its catch uses
			// the plain exception form.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			PelvaVio.LuaMUActorEntity.IsBattlingByLua = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BattleHeadOffsetY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// The number is read after the receiver, and a non-number raises before the field
			// changes.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.BattleHeadOffsetY = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BattleHeadOffsetY on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnLoadedAllElements(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// The Lua function is stored with plain assignment, so it is not added to earlier
			// handlers.
			System.Action arg0 = ToLua.CheckDelegate<System.Action>(L, 2);
			obj.OnLoadedAllElements = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLoadedAllElements on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ClientDetour(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// ClientDetour requires a Lua boolean; anything else raises and leaves the value
			// unchanged.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.ClientDetour = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ClientDetour on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_RotateUpVector(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// RotateUpVector requires a Lua boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.RotateUpVector = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RotateUpVector on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MoveSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// MoveSpeed is narrowed to float before assignment.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.MoveSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MoveSpeedPercent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// MoveSpeedPercent is narrowed to float, just as MoveSpeed is.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.MoveSpeedPercent = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveSpeedPercent on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CombatStateMove(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// CombatStateMove requires a Lua boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.CombatStateMove = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CombatStateMove on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_RotateSmooth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// RotateSmooth requires a Lua boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.RotateSmooth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RotateSmooth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_RotationSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// RotationSpeed is narrowed to float; RealRotation has no setter.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.RotationSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RotationSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_IsRotationSpeedUniform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// IsRotationSpeedUniform requires a Lua boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsRotationSpeedUniform = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsRotationSpeedUniform on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MoveRoationSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// The setter uses the same spelling, MoveRoationSpeed, as its getter.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.MoveRoationSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveRoationSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MovePathRoationSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// MovePathRoationSpeed is narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.MovePathRoationSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MovePathRoationSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MoveSmooth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// MoveSmooth requires a Lua boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.MoveSmooth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveSmooth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_AnimationPrefix(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// CheckString raises before assignment, so AnimationPrefix keeps its old value when
			// slot 2 is rejected.
			string arg0 = ToLua.CheckString(L, 2);
			obj.AnimationPrefix = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationPrefix on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PlaceType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// The number is truncated toward zero, so 7.9 stores 7.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PlaceType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlaceType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CheckHeightType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// CheckHeightType truncates the same way as PlaceType, so -1.5 stores -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.CheckHeightType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CheckHeightType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_HeightOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// HeightOffset is narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.HeightOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HeightOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ConstHeightOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// ConstHeightOffset is narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.ConstHeightOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ConstHeightOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnUserMoveCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// The Lua function is wrapped as a three-parameter Action, so a function that declares
			// fewer parameters still receives all three and ignores the rest.
			System.Action<System.Collections.Generic.List<UnityEngine.Vector3>, UnityEngine.Vector3, UnityEngine.Vector3> arg0 = ToLua.CheckDelegate<System.Action<System.Collections.Generic.List<UnityEngine.Vector3>, UnityEngine.Vector3, UnityEngine.Vector3>>(L, 2);
			obj.OnUserMoveCurve = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUserMoveCurve on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnUserStopCurve(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnUserStopCurve is wrapped as a one-Vector3 Action.
			System.Action<UnityEngine.Vector3> arg0 = ToLua.CheckDelegate<System.Action<UnityEngine.Vector3>>(L, 2);
			obj.OnUserStopCurve = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUserStopCurve on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnCloseToGround(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnCloseToGround is wrapped as an Action of float.
			System.Action<float> arg0 = ToLua.CheckDelegate<System.Action<float>>(L, 2);
			obj.OnCloseToGround = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnCloseToGround on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnUserMoveTo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnUserMoveTo is wrapped as an Action of two Vector3 values.
			System.Action<UnityEngine.Vector3, UnityEngine.Vector3> arg0 = ToLua.CheckDelegate<System.Action<UnityEngine.Vector3, UnityEngine.Vector3>>(L, 2);
			obj.OnUserMoveTo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUserMoveTo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnUserStopMove(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnUserStopMove is wrapped as a parameterless Action.
			System.Action arg0 = ToLua.CheckDelegate<System.Action>(L, 2);
			obj.OnUserStopMove = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUserStopMove on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnUserBeginMove(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnUserBeginMove is wrapped as a parameterless Action.
			System.Action arg0 = ToLua.CheckDelegate<System.Action>(L, 2);
			obj.OnUserBeginMove = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUserBeginMove on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnUserPosFlagsChange(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnUserPosFlagsChange is wrapped as an Action of int.
			System.Action<int> arg0 = ToLua.CheckDelegate<System.Action<int>>(L, 2);
			obj.OnUserPosFlagsChange = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUserPosFlagsChange on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnUserJumpTo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnUserJumpTo is wrapped as an Action of two Vector3 values.
			System.Action<UnityEngine.Vector3, UnityEngine.Vector3> arg0 = ToLua.CheckDelegate<System.Action<UnityEngine.Vector3, UnityEngine.Vector3>>(L, 2);
			obj.OnUserJumpTo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUserJumpTo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnCollision(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// OnCollision is wrapped as an Action of LuaEntity.
			System.Action<PelvaVio.LuaEntity> arg0 = ToLua.CheckDelegate<System.Action<PelvaVio.LuaEntity>>(L, 2);
			obj.OnCollision = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnCollision on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_AnimationSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			// AnimationSpeed is narrowed to float before assignment.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.AnimationSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DefaultMoveSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PelvaVio.LuaMUActorEntity obj = (PelvaVio.LuaMUActorEntity)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// DefaultMoveSpeed is narrowed to float, so a value like 0.1 is stored as the nearest
			// float.
			obj.DefaultMoveSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DefaultMoveSpeed on a nil value");
		}
	}
}
