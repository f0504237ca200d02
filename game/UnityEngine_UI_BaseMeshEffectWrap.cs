/// <summary>
/// Exposes the UI BaseMeshEffect type to Lua through the tolua binding. Register adds a class entry
/// with UIBehaviour as its base and binds three Lua names to static callbacks. ModifyMesh picks one
/// of the two C# overloads from the type of the second stack value. __eq compares two Unity
/// objects, and __tostring reuses the shared ToLua formatter. Each callback reads its arguments
/// from the Lua stack, returns how many results it pushed, and turns managed exceptions into Lua
/// errors.
/// </summary>
public class UnityEngine_UI_BaseMeshEffectWrap {
    public UnityEngine_UI_BaseMeshEffectWrap() {
    }
    public static void Register(LuaInterface.LuaState L) {
        // BeginClass opens the registration scope that the EndClass call below closes, so every
        // RegFunction between them attaches to this class.
        L.BeginClass(typeof(UnityEngine.UI.BaseMeshEffect), typeof(UnityEngine.EventSystems.UIBehaviour), null);
        L.RegFunction("ModifyMesh", (LuaInterface.LuaCSFunction)ModifyMesh);
        L.RegFunction("__eq", (LuaInterface.LuaCSFunction)op_Equality);
        L.RegFunction("__tostring", (LuaInterface.LuaCSFunction)LuaInterface.ToLua.op_ToString);
        L.EndClass();
    }
    /// <summary>
    /// The attribute marks the method as a callback entered from native Lua code, which
    /// ahead-of-time compiled builds need in order to keep a callable entry point.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int ModifyMesh(System.IntPtr L) {
        try {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // A count of 2 means the object plus one argument, as in a colon call
            // obj:ModifyMesh(vh).
            if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.UI.VertexHelper>(L, 2)) {
                UnityEngine.UI.BaseMeshEffect obj = (UnityEngine.UI.BaseMeshEffect)LuaInterface.ToLua.CheckObject<UnityEngine.UI.BaseMeshEffect>(L, 1);
                UnityEngine.UI.VertexHelper arg0 = (UnityEngine.UI.VertexHelper)LuaInterface.ToLua.ToObject(L, 2);
                obj.ModifyMesh(arg0);
                // Returning 0 tells Lua that the call pushed no results.
                return 0;
            }
            if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Mesh>(L, 2)) {
                UnityEngine.UI.BaseMeshEffect obj = (UnityEngine.UI.BaseMeshEffect)LuaInterface.ToLua.CheckObject<UnityEngine.UI.BaseMeshEffect>(L, 1);
                UnityEngine.Mesh arg0 = (UnityEngine.Mesh)LuaInterface.ToLua.ToObject(L, 2);
                obj.ModifyMesh(arg0);
                return 0;
            }
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.UI.BaseMeshEffect.ModifyMesh");
        } catch (System.Exception ex) {
            // Catching here keeps managed exceptions from unwinding through native Lua frames and
            // re-raises them as Lua errors.
            return LuaInterface.LuaDLL.toluaL_exception(L, ex);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int op_Equality(System.IntPtr L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // This uses UnityEngine.Object's == operator, so a destroyed object compares equal to
            // null rather than by raw reference.
            bool result = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, result);
            return 1;
        } catch (System.Exception ex) {
            return LuaInterface.LuaDLL.toluaL_exception(L, ex);
        }
    }
}
