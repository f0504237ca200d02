/*
 * A scene actor bound to a scene NPC by NpcID. When IsUsingSceneActor holds, it requests a Lua
 * handler for that NPC and keeps it only if CheckIsValid returns true. If the check fails, NpcID
 * is set to -1, so IsUsingSceneActor is false from then on and the base handler is used. NpcID is
 * copied to and from the JSON component.
 */
using System;
using MUEngine;
using UnityEngine;

namespace PrilaTia.Story
{

    /// <summary>
    /// NPC actor, using in Hall, Explore
    /// </summary>
    public class StoryNPC : StorySceneActor
    {
        public int NpcID = -1;

        public override string DefaultName
        {
            get { return "NPC"; }
        }

        /// <summary>
        /// Uses the real scene NPC only in Game mode with a positive NpcID; the default of -1
        /// never qualifies.
        /// </summary>
        protected override bool IsUsingSceneActor
        {
            get
            {
                // An actor not yet attached to a story never counts as a scene actor.
                if (this.OwnerStory == null)
                    return false;

                if (this.OwnerStory.Mode == EStoryMode.Game && 
                    NpcID > 0)
                {
                    return true;
                }

                return false;
            }
        }

        protected override LuaInterface.LuaTable OnCreateLuaTable()
        {
            if (IsUsingSceneActor)
            {
                var handler = PelvaVio.Story.StoryCS2Lua.CreateNpcLHandler(NpcID);
                var checkIsValid = handler.GetLuaFunction("CheckIsValid");
                bool valid = (bool)checkIsValid.LazyCall(handler)[0];
                if (valid)
                {
                    return handler;
                }
                // The reset also reaches JSON. For example, an NpcID of 7 whose check fails is
                // saved as -1.
                NpcID = -1;
            }

            return base.OnCreateLuaTable();
        }

        protected override Type JsonType
        {
            get { return typeof(JsonNPC); }
        }

        protected override void OnSetValueToJsonComponent(JsonStoryComponent target)
        {
            base.OnSetValueToJsonComponent(target);

            var jsonTarget = target as JsonNPC;
            jsonTarget.NpcID = NpcID;
        }

        protected override void OnGetValueFromJsonEvent(JsonStoryComponent source)
        {
            base.OnGetValueFromJsonEvent(source);

            var jsonSource = source as JsonNPC;
            NpcID = jsonSource.NpcID;
        }
    }

}
