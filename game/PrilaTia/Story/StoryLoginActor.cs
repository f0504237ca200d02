/*
 * A scene actor for the login screen that takes its Lua handler from CreateLoginActorLHandler in
 * Game mode, and whose empty AfterPlay skips both the base after-play steps and the restore of the
 * cached scene state.
 */
using System;
using MUEngine;
using UnityEngine;

namespace PrilaTia.Story
{

    /// <summary>
    /// The actor used in login scene
    /// </summary>
    public class StoryLoginActor : StorySceneActor
    {
        public override string DefaultName
        {
            get { return "登录界面角色"; }
        }

        protected override LuaInterface.LuaTable OnCreateLuaTable()
        {
            if (IsUsingSceneActor)
            {
                return PelvaVio.Story.StoryCS2Lua.CreateLoginActorLHandler();
            }

            return base.OnCreateLuaTable();
        }

        public override void AfterPlay()
        {
            //// Nothing here
        }

        protected override Type JsonType
        {
            get { return typeof(JsonLoginActor); }
        }
    }

}
