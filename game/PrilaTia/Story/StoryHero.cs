/*
 * The player hero as a story actor: it starts with InitAsSceneState off, so PrePlay applies the
 * story's start transform, and in Game mode it gets its Lua handler from CreateHeroLHandler
 * instead of the base handler.
 */
using System;
using MUEngine;
using PelvaVio;
using UnityEngine;

namespace PrilaTia.Story
{

    /// <summary>
    /// Hero actor, using in Hall, Explore
    /// </summary>
    public class StoryHero : StorySceneActor
    {
        public StoryHero()
        {
            InitAsSceneState = false;
        }

        public override string DefaultName
        {
            get { return "游戏主角"; }
        }

        protected override LuaInterface.LuaTable OnCreateLuaTable()
        {
            if (IsUsingSceneActor)
            {
                return PelvaVio.Story.StoryCS2Lua.CreateHeroLHandler();
            }

            return base.OnCreateLuaTable();
        }

        protected override Type JsonType
        {
            get { return typeof(JsonHero); }
        }
    }

}
