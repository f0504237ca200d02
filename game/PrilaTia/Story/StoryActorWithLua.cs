/*
 * A story actor whose behaviour lives in a Lua table. On initialization it creates the table
 * through a virtual factory, caches the Lua functions named by a virtual list and asks Lua for the
 * actor entity, which then backs OnGetActorEntity. ShowPopDialog, HidePopDialog and SetHeadName go
 * through CallFunc, which passes the table as the first argument. CallFunc does nothing before the
 * table exists or when the function was not found. HeadName is carried through JSON and sent to
 * Lua on PrePlay. Destroy notifies Lua first, then drops the entity, the table and the cached
 * functions.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using MUEngine;
using UnityEngine;

namespace PrilaTia.Story
{

    public class StoryActorWithLua : StoryActor
    {
        /// <summary>
        /// Makes InitializeLua run only once. Destroy does not reset it, so a destroyed actor does
        /// not rebuild its table.
        /// </summary>
        private bool hasLuaInitialized;

        // Properties

        public string HeadName = string.Empty;

        public void ShowPopDialog(string dialogText)
        {
            CallFunc("ShowPopDialog", dialogText);
        }

        public void HidePopDialog()
        {
            CallFunc("HidePopDialog");
        }

        public void SetHeadName(string headName)
        {
            CallFunc("SetHeadName", headName);
        }

        // ------ Lua ------

        protected LuaTable LTable { get; private set; }
        protected Dictionary<string, LuaFunction> LuaFunctions { get; private set; }
        protected PelvaVio.LuaMUActorEntity LuaActor { get; private set; }

        /// <summary>
        /// Initializes the Lua Table and all LuaFunctions
        /// </summary>
        private void InitializeLua()
        {
            if (hasLuaInitialized)
                return;

            // Subclasses override OnCreateLuaTable to supply a handler table for their kind of
            // scene actor.
            LTable = OnCreateLuaTable();
            LuaFunctions = new Dictionary<string, LuaFunction>();
            var funcNames = OnGetLuaFunctionNames();

            if (funcNames != null)
            {
                for (int i = 0; i < funcNames.Count; i++)
                {
                    var fn = funcNames[i];
                    var luaFunc = LTable.GetLuaFunction(fn);
                    // Names missing from the table are skipped, so a later CallFunc with that name
                    // does nothing.
                    if (luaFunc == null)
                        continue;

                    LuaFunctions[fn] = luaFunc;
                }
            }

            hasLuaInitialized = true;
        }

        protected virtual LuaTable OnCreateLuaTable()
        {
            return PelvaVio.Story.StoryCS2Lua.CreateActorLHandler();
        }

        /// <summary>
        /// Builds a new list on each call. Overrides can return a different list to cache other Lua
        /// functions.
        /// </summary>
        protected virtual List<string> OnGetLuaFunctionNames()
        {
            List<string> rst = new List<string>();
            rst.Add("GetActorEntity");
            rst.Add("Destroy");
            rst.Add("SetHeadName");
            rst.Add("ShowPopDialog");
            rst.Add("HidePopDialog");
            return rst;
        }

        /// <summary>
        /// Do a bunch of Lua with no Return value call work
        /// </summary>
        /// <param name="functionName">Function name.</param>
        /// <param name="args">Arguments.</param>
        protected void CallFunc(string functionName, params object[] args)
        {
            // LTable is null before initialization and after destroy, and in both cases the call
            // does nothing.
            if (LTable == null)
                return;

            if (!LuaFunctions.ContainsKey(functionName))
                return;

            var func = LuaFunctions[functionName];

            // The table is pushed before the arguments, so the Lua function receives it as its
            // first parameter, like a method's self. For example, ShowPopDialog("Hi") calls the
            // Lua function with (table, "Hi").
            func.BeginPCall();
            func.Push(LTable);

            for (int i = 0; i < args.Length; i++)
            {
                func.Push(args[i]);
            }

            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// Do a bunch of Lua call work with Return value
        /// </summary>
        /// <returns>Return values.</returns>
        /// <param name="functionName">Function name.</param>
        /// <param name="args">Arguments.</param>
        protected object[] CallWithReturn(string functionName, params object[] args)
        {
            if (LTable == null)
                return null;

            if (!LuaFunctions.ContainsKey(functionName))
                return null;

            var func = LuaFunctions[functionName];

            // The table goes at index 0, followed by the arguments in order. With two arguments,
            // the array has three entries.
            var objs = new object[args.Length + 1];
            objs[0] = LTable;

            for (int i = 0; i < args.Length; i++)
                objs[i + 1] = args[i];

            // Returns the Lua function's results as an array.
            return func.LazyCall(objs);
        }

        #region Inherited virtual methods from StoryComponent

        protected override void OnInitialize()
        {
            InitializeLua();

            // The first result is taken as the Lua wrapper of the entity. If it is any other type,
            // the as cast gives null and OnGetActorEntity falls back to the base.
            object[] rsts = CallWithReturn("GetActorEntity");
            LuaActor = rsts[0] as PelvaVio.LuaMUActorEntity;
        }

        protected override MUActorEntity OnGetActorEntity()
        {
            if (LuaActor == null)
                return base.OnGetActorEntity();

            // Unwraps the C# entity held by the Lua wrapper.
            return LuaActor.CSEntity as MUActorEntity;
        }

        protected override void OnDestroyStoryComponent()
        {
            // Lua's Destroy must run before the references are cleared, because CallFunc needs
            // LTable.
            CallFunc("Destroy");

            actorEntity = null;
            LuaActor = null;
            LTable = null;
            if (LuaFunctions != null)
            {
                LuaFunctions.Clear();
            }
        }

        public override void PrePlay()
        {
            base.PrePlay();

            // An empty HeadName leaves the head name on the Lua side untouched.
            if (!string.IsNullOrEmpty(HeadName))
                SetHeadName(HeadName);
        }

        protected override Type JsonType
        {
            get { return typeof(JsonActorWithLua); }
        }

        protected override void OnSetValueToJsonComponent(JsonStoryComponent target)
        {
            base.OnSetValueToJsonComponent(target);

            var jsonTarget = target as JsonActorWithLua;
            jsonTarget.HeadName = HeadName;
        }

        protected override void OnGetValueFromJsonEvent(JsonStoryComponent source)
        {
            base.OnGetValueFromJsonEvent(source);

            var jsonSource = source as JsonActorWithLua;
            HeadName = jsonSource.HeadName;
        }

        #endregion
    }

}
