/*
 * A scene actor bound to a scene monster by MonsterSN. When IsUsingSceneActor holds, it requests a
 * Lua handler for that monster and keeps it only if CheckIsValid returns true. If the check fails,
 * MonsterSN is set to -1, so IsUsingSceneActor is false from then on and the actor is treated as a
 * story-only actor. MonsterSN is copied to and from the JSON component.
 */
using System;
using MUEngine;
using UnityEngine;

namespace PrilaTia.Story
{

    /// <summary>
    /// Monster actor, using in Battle, Explore, Challenge Boss, Honor
    /// </summary>
    public class StoryMonster : StorySceneActor
    {
        public int MonsterSN = -1;

        public override string DefaultName
        {
            get { return "怪物"; }
        }

        /// <summary>
        /// Uses the real scene monster only in Game mode with a positive MonsterSN; the default of
        /// -1 never qualifies.
        /// </summary>
        protected override bool IsUsingSceneActor
        {
            get
            {
                // An actor not yet attached to a story never counts as a scene actor.
                if (this.OwnerStory == null)
                    return false;

                if (this.OwnerStory.Mode == EStoryMode.Game && 
                    MonsterSN > 0)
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
                var handler = PelvaVio.Story.StoryCS2Lua.CreateMonsterLHandler(MonsterSN);
                var checkIsValid = handler.GetLuaFunction("CheckIsValid");
                bool valid = (bool)checkIsValid.LazyCall(handler)[0];
                if (valid)
                {
                    return handler;
                }

                // The reset also changes what is written back to JSON. For example, a MonsterSN of
                // 12 whose check fails is saved as -1.
                MonsterSN = -1;
            }

            return base.OnCreateLuaTable();
        }

        protected override Type JsonType
        {
            get { return typeof(JsonMonster); }
        }

        protected override void OnSetValueToJsonComponent(JsonStoryComponent target)
        {
            base.OnSetValueToJsonComponent(target);

            var jsonTarget = target as JsonMonster;
            jsonTarget.MonsterSN = MonsterSN;
        }

        protected override void OnGetValueFromJsonEvent(JsonStoryComponent source)
        {
            base.OnGetValueFromJsonEvent(source);

            var jsonSource = source as JsonMonster;
            MonsterSN = jsonSource.MonsterSN;
        }
    }

}
