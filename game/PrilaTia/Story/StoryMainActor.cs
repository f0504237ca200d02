/*
 * A scene actor that, in Game mode, builds a Lua handler from the owning story's config and uses
 * it only when its CheckIsValid function returns true; otherwise it falls back to the base
 * handler.
 */
using System;
using MUEngine;
using UnityEngine;

namespace PrilaTia.Story
{

    public class StoryMainActor : StorySceneActor
    {
        public override string DefaultName
        {
            get { return "主演员"; }
        }

        protected override LuaInterface.LuaTable OnCreateLuaTable()
        {
            if (IsUsingSceneActor)
            {
                var handler = PelvaVio.Story.StoryCS2Lua.CreateMainActorLHandler(this.OwnerStory.Config);
                var checkIsValid = handler.GetLuaFunction("CheckIsValid");
                // The first Lua result is cast directly to bool, so CheckIsValid has to return a
                // boolean.
                bool valid = (bool)checkIsValid.LazyCall(handler)[0];
                if (valid)
                {
                    return handler;
                }
            }

            return base.OnCreateLuaTable();
        }

        protected override Type JsonType
        {
            get { return typeof(JsonMainActor); }
        }
    }

}
