/// <summary>
/// Registers the UI Outline type for Lua with Shadow as its base class, binding ModifyMesh, __eq
/// and __tostring to static callbacks. ModifyMesh checks the argument count and the type of the
/// second value, testing Mesh before VertexHelper. It then calls the matching overload through a
/// BaseMeshEffect cast on the object in slot 1. op_Equality pushes one boolean from Unity's object
/// comparison, and each callback converts thrown exceptions into Lua errors.
/// </summary>
public class UnityEngine_UI_OutlineWrap {
    public UnityEngine_UI_OutlineWrap() {
    }
    public static void Register(LuaInterface.LuaState L) {
        L.BeginClass(typeof(UnityEngine.UI.Outline), typeof(UnityEngine.UI.Shadow), null);
        L.RegFunction("ModifyMesh", (LuaInterface.LuaCSFunction)ModifyMesh);
        L.RegFunction("__eq", (LuaInterface.LuaCSFunction)op_Equality);
        L.RegFunction("__tostring", (LuaInterface.LuaCSFunction)LuaInterface.ToLua.op_ToString);
        L.EndClass();
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ModifyMesh(System.IntPtr L) {
        try {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Mesh>(L, 2)) {
                UnityEngine.UI.Outline obj = (UnityEngine.UI.Outline)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Outline>(L, 1);
                UnityEngine.Mesh arg0 = (UnityEngine.Mesh)LuaInterface.ToLua.ToObject(L, 2);
                ((UnityEngine.UI.BaseMeshEffect)obj).ModifyMesh(arg0);
                return 0;
            }
            if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.UI.VertexHelper>(L, 2)) {
                UnityEngine.UI.Outline obj = (UnityEngine.UI.Outline)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Outline>(L, 1);
                UnityEngine.UI.VertexHelper arg0 = (UnityEngine.UI.VertexHelper)LuaInterface.ToLua.ToObject(L, 2);
                ((UnityEngine.UI.BaseMeshEffect)obj).ModifyMesh(arg0);
                return 0;
            }
            // This is reached when the count isn't 2 or slot 2 holds neither a Mesh nor a
            // VertexHelper, and luaL_throw raises a Lua error with this message.
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.UI.Outline.ModifyMesh");
        } catch (System.Exception ex) {
            return LuaInterface.LuaDLL.toluaL_exception(L, ex);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int op_Equality(System.IntPtr L) {
        try {
            // Raises an error unless exactly two values are on the stack, which matches the two
            // operands Lua passes to ==.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // If an operand is not a UnityEngine.Object, the cast above throws, and the catch
            // turns that into a Lua error.
            bool result = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, result);
            return 1;
        } catch (System.Exception ex) {
            return LuaInterface.LuaDLL.toluaL_exception(L, ex);
        }
    }
}
