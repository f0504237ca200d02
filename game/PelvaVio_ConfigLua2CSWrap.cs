/*
 * Registers a static Lua library named ConfigLua2CS whose single function takes one
 * LabelAnimEffectConfigData object and passes it to the static C# AndLabelAnimConfig, so no
 * instance is needed.
 */
using System;
using LuaInterface;

public class PelvaVio_ConfigLua2CSWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ConfigLua2CS");
		L.RegFunction("AndLabelAnimConfig", AndLabelAnimConfig);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AndLabelAnimConfig(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PelvaVio.LabelAnimEffectConfigData arg0 = (PelvaVio.LabelAnimEffectConfigData)ToLua.CheckObject<PelvaVio.LabelAnimEffectConfigData>(L, 1);
			PelvaVio.ConfigLua2CS.AndLabelAnimConfig(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
