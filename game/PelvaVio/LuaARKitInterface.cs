/*
 * Passes AR hit-test positions on to Lua. InitCS2Lua must run first: it stores a Lua table and
 * looks up its OnGetARPlantFunc, which OnARHitTestResult then calls. TryEnableAR always returns
 * false, and the begin and stop methods do nothing.
 */
using LuaInterface;
using UnityEngine;

namespace PelvaVio
{
    public class LuaARKitInterface
    {
        private static LuaTable map2Dcs2lua;

        private static LuaFunction onGetARPlantFunc;

        public static void InitCS2Lua(LuaTable luaTable)
        {
            map2Dcs2lua = luaTable;

            onGetARPlantFunc = map2Dcs2lua.GetLuaFunction("OnGetARPlantFunc");
        }

        public static bool TryEnableAR()
        {
            return false;
        }

        public static void DoBeginAR(Vector3 vOffsetPos)
        {
         
        }

        public static void DoStopAR()
        {
        
        }

        public static void OnARHitTestResult(Vector3 vPos)
        {
            CallFunction(onGetARPlantFunc,vPos);
        }

        /// <summary>
        /// Pushes the stored table first, as the function's self argument, then each argument in
        /// order, inside a protected call.
        /// </summary>
        static void CallFunction(LuaFunction func, params object[] args)
        {
            func.BeginPCall();
            func.Push(map2Dcs2lua);
            for (int i = 0; i < args.Length; i++)
            {
                func.Push(args[i]);
            }
            func.PCall();
            func.EndPCall();
        }
    }
}
